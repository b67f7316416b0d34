/*
 * A worker that can check its connection and then execute.
 */
namespace LORLANIX.AutoBatchWorker.Domain
{
    public interface IAutoBatchWorker
    {
        bool CheckConnect();
        void Execute();
    }
}
