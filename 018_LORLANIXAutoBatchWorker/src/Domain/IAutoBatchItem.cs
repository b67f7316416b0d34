/*
 * A schedulable job that adds the batch folder, the layout type and the layout ID.
 */
using LORLANIX.ClientInterfaces;

namespace LORLANIX.AutoBatchWorker.Domain
{
    public interface IAutoBatchItem : IAutoBatchJob
    {
        string BatchFolder { get; }
        LayoutType LayoutType { get; }
        int LayoutID { get; }
    }
}
