using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// State counterpart of OCANEdit: runs the state routine picked by the getter from the module's
    /// OCAN state methods.
    /// </summary>
    public class OCANState : cState
    {
        public OCANState(IModule module, string stateKey, OCANStateMethodGetterDelegate stateMethodGetter, bool externalOccurrence) : base(module, stateKey, externalOccurrence)
        {
            this.StateMethodGetter = stateMethodGetter;
        }

        private OCANStateMethodGetterDelegate StateMethodGetter { get; }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            OCAN_StateMethodsBase staticStateMethods = OCAN_StateMethodFactory.Create(Module);
            if (staticStateMethods == null)
                return;
            StateMethodGetter.Invoke(staticStateMethods).Invoke(stateResults, Module);
        }
    }
}
