/*
 * Carries the outcome of core initialization. The status starts as Fail with an empty message
 * until initialization code sets them, and only this assembly can create instances.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.ModuleManagement
{
    public class cCoreInitializeResult : ICoreInitializeResult
    {
        internal cCoreInitializeResult()
        {
            CoreInitializeStatus = eCoreInitializeStatus.Fail;
            CoreInitializeMessage = "";
        }

        public eCoreInitializeStatus CoreInitializeStatus { get; set; }

        public string CoreInitializeMessage { get; set; }
    }
}
