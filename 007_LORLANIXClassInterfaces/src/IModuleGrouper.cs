/*
 * A grouper that receives the module on each call to fill, calculate, run an optimized
 * calculation, check for change or return commands. Two events report progress of the optimized
 * calculation.
 */
namespace LORLANIX.ClassInterfaces
{
    public interface IModuleGrouper
    {
        event UpdateOptimizeProgressCountEvent UpdateOptimizeProgressCount;
        event UpdateOptimizeProgressEvent UpdateOptimizeProgress;

        void Fill(IModule module);
        void Calculate(IModule module);
        void OptimizeCalculate(IModule module);
        bool CheckChange(IModule module);
        ICommands Commands(IModule module);
    }
}
