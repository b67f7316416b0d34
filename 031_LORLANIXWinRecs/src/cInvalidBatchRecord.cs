namespace LORLANIX.WinRecs
{
    using LORLANIX.ClassInterfaces;

    /// <summary>
    /// Windows Client Class
    /// </summary>
    /// <remarks>
    /// Methods detailed within
    /// <see cref="cInvalidBatchRecord.Execute"/>
    /// </remarks>
    internal static class cInvalidBatchRecord
    {
        /// <summary>
        /// Only shows the error; it does not check which records are in use or clear their locks.
        /// </summary>
        public static void Execute(IModule module, IFileSettings fileSettings)
        {
            cShowMessageWindow.Execute(eMessageType.Error, "The process can not proceed because there are records from this period that are currently being accessed.");
        }
    }
}
