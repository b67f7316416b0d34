/*
 * Holds the FK2040108 state rule, which gets from the fiscal-year state methods a result keeping
 * that field enabled at occurrence 1, together with the set VOL_StatesFactory returns for it.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.EditsRules;

namespace LORLANIX.EditsRules
{
    public class VOL_VolumeNumber : cState
    {
        public VOL_VolumeNumber(IModule module, bool externalOccurrence)
            : base(module, "FK2040108", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            // The fiscal year is read from the record on every validation.
            VOL_StateMethodsBase stateMethods = VOL_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(stateMethods?.VOL_Volume());
        }
    }

    public class VOL_VolumeNumber_States : cStates
    {
        public VOL_VolumeNumber_States(IModule module)
        {
            Include(new VOL_VolumeNumber(module, false));
        }
    }
}
