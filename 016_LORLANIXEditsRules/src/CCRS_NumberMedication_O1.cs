/*
 * The rule registers under FK201902, the field that the O2 and O4 rules read. On Validate it
 * passes only the module ID to the O1 check of the fiscal-year method set, for every record type.
 */
namespace LORLANIX.EditsRules
{
    public class CCRS_NumberMedication_O1 : cState
    {
        public CCRS_NumberMedication_O1(LORLANIX.ClassInterfaces.IModule module, bool externalOccurrence) : base(module, "FK201902", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, LORLANIX.ClassInterfaces.IStateResults stateResults)
        {
			var stateResult = CCRS_StateMethodFactory.Create(this.Module.ModuleElement.RecordElement.FiscalYear)
				?.CCRS_NumberMedication_O1(Module.ModuleElement.ModuleID);
			stateResults.Include(stateResult);
        }
    }
}
