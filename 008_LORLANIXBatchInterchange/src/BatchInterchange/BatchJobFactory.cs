/*
 * Maps a batch job layout type to the job that runs it: only MIS_Batch_Job gets a working job, and
 * every other type, NotFound included, gets an error-only job.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.ClientInterfaces;

namespace LORLANIX.BatchInterchange
{
    public class BatchJobFactory
    {
        private readonly BatchJobContext context;

        public BatchJobFactory(BatchJobContext context)
        {
            this.context = context;
        }

        public IBatchJob Create(LayoutType layoutType)
        {
            if (layoutType == LayoutType.MIS_Batch_Job)
            {
                return new MIS_BatchJob(context, layoutType);
            }
            
            return new JobDoesNotExistBatchJob(context, layoutType);
        }
    }

    /// <summary>
    /// Does no work; each Run creates fresh messages holding a single error entry.
    /// </summary>
    public class JobDoesNotExistBatchJob : IBatchJob
    {
        private readonly BatchJobContext context;
        private readonly LayoutType layoutType;

        public JobDoesNotExistBatchJob(BatchJobContext context, LayoutType layoutType)
        {
            this.context = context;
            this.layoutType = layoutType;
        }

        public IInterchangeMessages Run()
        {
            var interchangeMessages = context.CreateMessages();
            // The enum prints by name, e.g. "Invalid batch job layout type: NotFound" when the
            // runner could not load a layout.
            interchangeMessages.LogError($"Invalid batch job layout type: {this.layoutType}", 0, "", 0);
            return interchangeMessages;
        }
    }
}
