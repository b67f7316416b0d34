using System.Diagnostics;

namespace LORLANIX.DynamicLoad
{
    /// <summary>
    /// Responsible for knowing whether or not we are in debug mode.
    /// </summary>
    public static class DebugMode
    {
        private static bool _isEnabled;

        public static bool IsEnabled
        {
            get { return _isEnabled; }
        }

        public static bool IsCommandLineMode { get; set; }

        [Conditional("DEBUG")]
        private static void SetDebugState()
        {
        }
    }
}
