namespace LORLANIX.BatchInterchange
{
    /// <summary>
    /// Interface contract (API) for a Batch Interchange job.
    /// </summary>
    public interface IBatchJob
    {
        /// <summary>
        /// Executes the job.
        /// </summary>
        LORLANIX.ClassInterfaces.IInterchangeMessages Run(); 
    }
}
