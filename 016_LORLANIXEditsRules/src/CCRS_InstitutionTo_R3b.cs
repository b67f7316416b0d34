/*
 * Keyed to FK202222, this check calls the fiscal-year rule set's CCRS_InstitutionTo_R3b with the
 * module ID and FieldEdit(1) of FK202221, the field CCRS_DischargeFacilityLevelCare_R3a is keyed
 * to. It passes the result to stateResults.Include.
 */
namespace LORLANIX.EditsRules
{
    public class CCRS_InstitutionTo_R3b : cState
    {
        public CCRS_InstitutionTo_R3b(LORLANIX.ClassInterfaces.IModule module, bool externalOccurrence) : base(module, "FK202222", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, LORLANIX.ClassInterfaces.IStateResults stateResults)
        {
            LORLANIX.ClassInterfaces.IStateResult stateResult = LORLANIX.EditsRules.CCRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.CCRS_InstitutionTo_R3b(Module.ModuleElement.ModuleID, Module.Fields["FK202221"].FieldEdit(1));
            stateResults.Include(stateResult);
        }
    }
}
