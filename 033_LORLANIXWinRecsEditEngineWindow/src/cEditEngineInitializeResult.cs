/*
 * Carries the outcome of cEditEngineController.Initialize. It starts as Fail with an empty
 * message, so only an explicit Pass marks success.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.WinRecs.EditEngineWindow
{
    public class cEditEngineInitializeResult : ICoreInitializeResult
    {
        internal cEditEngineInitializeResult()
        {
            CoreInitializeStatus = eCoreInitializeStatus.Fail;
            CoreInitializeMessage = "";
        }

        public eCoreInitializeStatus CoreInitializeStatus { get; set; }

        public string CoreInitializeMessage { get; set; }
    }
}
