/*
 * Adds the batch folder and layout to a job's scheduling fields.
 */
using LORLANIX.ClientInterfaces;

namespace LORLANIX.AutoBatchWorker
{
  public interface IAutoBatchItem : IAutoBatchJob
  {
    string BatchFolder { get; }
    LayoutType LayoutType { get; }
    int LayoutID { get; }
  }
}
