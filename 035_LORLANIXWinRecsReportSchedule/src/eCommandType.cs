namespace LORLANIX.WinRecs.ReportSchedule
{


    /// <summary>
    /// The type of command to be executed.
    /// </summary>
    public enum eCommandType
    {
        /// <summary>
        /// A text adhoc query (SELECT)
        /// </summary>
        TextAdHocQuery,

        /// <summary>
        /// A text statement (DDL or DML).
        /// </summary>
        TextStatement,

        /// <summary>
        /// A text parameterized query
        /// </summary>
        ParameterizedQuery,

        /// <summary>
        /// A stored procedure (navite)
        /// </summary>
        StoredProcedure
    }
}
