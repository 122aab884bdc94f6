using System;
using System.IO;
using System.Runtime.CompilerServices;

namespace SmartDimensions.Tests
{
    /// <summary>Every test run starts with an empty data folder of the add-in beside the tests, not the user's.</summary>
    static class TestDataFolder
    {
        [ModuleInitializer]
        internal static void Isolate()
        {
            string folder = Path.Combine(Path.GetDirectoryName(new Uri(typeof(TestDataFolder).Assembly.CodeBase).LocalPath), "AppData");
            if (Directory.Exists(folder))
                Directory.Delete(folder, true);
            Environment.SetEnvironmentVariable("IXNEVIO_APPDATA", folder);
        }
    }
}

namespace System.Runtime.CompilerServices
{
    [AttributeUsage(AttributeTargets.Method)]
    sealed class ModuleInitializerAttribute : Attribute { }
}
