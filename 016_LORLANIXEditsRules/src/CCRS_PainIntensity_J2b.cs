/*
 * Runs the J2b state check with the module ID and the FieldEdit(1) value of FK201432, the field
 * that the J2a rule is keyed on.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class CCRS_PainIntensity_J2b : cState
    {
        public CCRS_PainIntensity_J2b(IModule module, bool externalOccurrence) : base(module, "FK201433", externalOccurrence) { }
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            // stateResult is null when Create returns null for this fiscal year.
            IStateResult stateResult = CCRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.CCRS_PainIntensity_J2b(Module.ModuleElement.ModuleID, Module.Fields["FK201432"].FieldEdit(1));
            stateResults.Include(stateResult);
        }
    }
}
