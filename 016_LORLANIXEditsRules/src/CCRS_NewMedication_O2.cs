namespace LORLANIX.EditsRules
{
    /// <summary>
    /// New medication administered
    /// </summary>
    public class CCRS_NewMedication_O2 : cState
    {
        public CCRS_NewMedication_O2(LORLANIX.ClassInterfaces.IModule module, bool externalOccurrence) : base(module, "FK201903", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, LORLANIX.ClassInterfaces.IStateResults stateResults)
        {
			// Among the medication rules, this is the only one that returns early for records
			// whose record type is not exactly "FA".
			if (this.Module.ModuleElement.RecordElement[LORLANIX.ClassInterfaces.eRecordSettingKey.RecordType] != "FA")
			{
				return;
			}

			var stateResult = CCRS_StateMethodFactory.Create(this.Module.ModuleElement.RecordElement.FiscalYear)
				?.CCRS_NewMedication_O2(Module.ModuleElement.ModuleID, Module.Fields["FK201902"].FieldEdit(1));
			stateResults.Include(stateResult);
        }
    }
}
