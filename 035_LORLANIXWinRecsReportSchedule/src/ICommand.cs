namespace LORLANIX.WinRecs.ReportSchedule
{
    using System;

    /// <summary>
    /// Standard implementation of a agnostic on Microsoft's <see cref="System.Data.IDbCommand"/>.
    /// </summary>
    public interface ICommand : IDisposable
    {
        #region Properties

        /// <summary>
        /// Gets the command type.
        /// </summary>
        eCommandType CommandType { get; }

        /// <summary>
        /// Gets or sets the time out for command execution.
        /// </summary>
        /// <returns>The command time out.</returns>
        int CommandTimeout { get; set; }

        /// <summary>
        /// Gets or sets the text for command execution.
        /// </summary>
        /// <returns>The command text.</returns>
        string CommandText { get; set; }

        /// <summary>
        /// Gets the table name for command execution.
        /// </summary>
        /// <returns>The command table name.</returns>
        string TableName { get; }

        /// <summary>
        /// ICommand parameters.
        /// </summary>
        IParameters Parameters { get; set; }

        #endregion
    }
}
