    /// <summary>
    /// Holds one shared constant, the WinRecs version string.
    /// </summary>
    internal static class Global
    {
        internal const string WinRecsVersion = "3.26.3.8";
    }
