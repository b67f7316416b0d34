namespace LORLANIX.EditsRules
{
    /// <summary>
    /// Number of injections
    /// </summary>
    public class CCRS_Injections_O3 : cState
    {
        public CCRS_Injections_O3(LORLANIX.ClassInterfaces.IModule module, bool externalOccurrence) : base(module, "FK201904", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, LORLANIX.ClassInterfaces.IStateResults stateResults)
        {
			// Passes only the module ID. No record type check precedes this call, so it runs for
			// every record type.
			var stateResult = CCRS_StateMethodFactory.Create(this.Module.ModuleElement.RecordElement.FiscalYear)
				?.CCRS_Injections_O3(Module.ModuleElement.ModuleID);
			stateResults.Include(stateResult);
        }
    }
}
