namespace LORLANIX.WinRecs.ReportSchedule
{
    /// <summary>
    /// Well known data sources.
    /// </summary>
    public enum eDataSource
    {
        /// <summary>
        /// Unknown source.
        /// </summary>
        [StringValue(value: "unknown")]
        Unknown
        ,
        /// <summary>
        /// Microsoft SQL Server 2000 or higher.
        /// </summary>
        [StringValue(value: "mssql")]
        MSSQL
    }
}
