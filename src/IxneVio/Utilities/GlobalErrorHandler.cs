using System;
using System.Collections.Generic;

namespace IxneVio.Utilities
{
    /// <summary>Errors met while setting up the app domain; a tool does not start while there are any.</summary>
    public static class GlobalErrorHandler
    {
        public static List<Exception> Errors { get; } = new List<Exception>();

        public static bool HaveGlobalErrors()
        {
            return Errors.Count > 0;
        }
    }
}
