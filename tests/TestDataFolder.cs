using System;
using System.IO;
using System.Runtime.CompilerServices;

namespace SmartDimensions.Tests
{
    /// <summary>Every test run keeps the add-in's data folder in a temp folder of its own, not in the user's.</summary>
    static class TestDataFolder
    {
        [ModuleInitializer]
        internal static void Isolate()
        {
            string folder = Path.Combine(Path.GetTempPath(), "SmartDimensionsTests-" + Guid.NewGuid().ToString("N"));
            Environment.SetEnvironmentVariable("IXNEVIO_APPDATA", folder);
            AppDomain.CurrentDomain.ProcessExit += (s, e) => { if (Directory.Exists(folder)) Directory.Delete(folder, true); };
        }
    }
}

namespace System.Runtime.CompilerServices
{
    [AttributeUsage(AttributeTargets.Method)]
    sealed class ModuleInitializerAttribute : Attribute { }
}
