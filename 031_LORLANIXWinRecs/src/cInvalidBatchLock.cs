namespace LORLANIX.WinRecs
{
    using LORLANIX.ClassInterfaces;

    /// <summary>
    /// Windows Client Class
    /// </summary>
    /// <remarks>
    /// Methods detailed within
    /// <see cref="cInvalidBatchLock.Execute"/>
    /// </remarks>
    internal static class cInvalidBatchLock
    {
        /// <summary>
        /// Only shows the error; it does not check or release the batch period lock.
        /// </summary>
        public static void Execute(IModule module, IFileSettings fileSettings)
        {
            cShowMessageWindow.Execute(eMessageType.Error, "The process can not proceed because this batch period is already being accessed.");
        }
    }
}
