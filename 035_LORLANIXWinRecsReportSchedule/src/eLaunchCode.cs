namespace LORLANIX.WinRecs.ReportSchedule
{
    /// <summary>
    /// Launch command line params. Used by all components to verify correct params supplied for launch.
    /// All have a range of 100 so new ones can be added later as appropriate and have to start with 100 to 200 .. 300
    /// </summary>
    public enum eLaunchCode
    {
        /// <summary>
        /// Normal launch
        /// </summary>
        NORMAL = 0
    }
}
