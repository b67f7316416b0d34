/*
 * Keyed to FK202303, this check hands stateResults, the occurrence number, this field's FieldEdits
 * and the module ID to the fiscal-year rule set's CCRS_Signature_R2b. That method does all result
 * recording; a null from Create skips the call.
 */
namespace LORLANIX.EditsRules
{
    public class CCRS_Signature_R2b : cState
    {
        public CCRS_Signature_R2b(LORLANIX.ClassInterfaces.IModule module, bool externalOccurrence) : base(module, "FK202303", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, LORLANIX.ClassInterfaces.IStateResults stateResults)
        {
            LORLANIX.EditsRules.CCRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.CCRS_Signature_R2b(stateResults, occurrenceNumber, Module.Fields["FK202303"].FieldEdits(), Module.ModuleElement.ModuleID);
        }
    }
}
