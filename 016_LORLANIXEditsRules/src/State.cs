/*
 * Runs a state's validation through a method set that a factory builds for the module, calling the
 * method a getter delegate picks.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class OCANState : cState
    {
        public OCANState(IModule module, string stateKey, OCANStateMethodGetterDelegate StateMethodGetter, bool externalOccurrence) : base(module, stateKey, externalOccurrence)
        {
            this.StateMethodGetter = StateMethodGetter;
        }

        private OCANStateMethodGetterDelegate StateMethodGetter { get; }

        /// <summary>
        /// A null method set skips validation; occurrenceNumber is not passed to the chosen method.
        /// </summary>
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            var stateMethods = OCAN_StateMethodFactory.Create(this.Module);
            if (stateMethods == null)
                return;

            StateMethodGetter(stateMethods)(
                stateResults,
                this.Module
            );
        }
    }

    internal class OCAN_States
    {    
        public OCAN_States()
        {
        }
    }
}
