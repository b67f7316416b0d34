/*
 * Describes a worker that can check its connection and run once.
 */
namespace LORLANIX.AutoBatchWorker
{
  public interface IAutoBatchWorker
  {
    bool CheckConnect();
    void Execute();
  }
}
