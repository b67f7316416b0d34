/*
 * Rules N5a and N5b each check the record type first. They then ask the method set that
 * CCRS_StateMethodFactory returns for the record's fiscal year to check the FK200602 value, and
 * pass the outcome to the results collection. The two classes differ only in the field key they
 * give the cState constructor and in the method they call.
 */
namespace LORLANIX.EditsRules
{
    /// <summary>
    /// Both N5 rules read only FK200602 and apply the same exact "FA" record type gate as the
    /// preferred setting rules.
    /// </summary>
    public class CCRS_ChangeActivity_N5a : cState
    {
        public CCRS_ChangeActivity_N5a(LORLANIX.ClassInterfaces.IModule module, bool externalOccurrence) : base(module, "FK201862", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, LORLANIX.ClassInterfaces.IStateResults stateResults)
        {
			if (this.Module.ModuleElement.RecordElement[LORLANIX.ClassInterfaces.eRecordSettingKey.RecordType] != "FA")
			{
				return;
			}

			// If Create returns null for this fiscal year, the null-conditional call is skipped
			// and stateResult stays null, and that null is still passed to Include.
			var stateResult = CCRS_StateMethodFactory.Create(this.Module.ModuleElement.RecordElement.FiscalYear)
				?.CCRS_ChangeActivity_N5a(Module.ModuleElement.ModuleID, Module.Fields["FK200602"].FieldEdit(1));
			stateResults.Include(stateResult);
        }
    }

    public class CCRS_ChangeActivity_N5b : cState
    {
        public CCRS_ChangeActivity_N5b(LORLANIX.ClassInterfaces.IModule module, bool externalOccurrence) : base(module, "FK201863", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, LORLANIX.ClassInterfaces.IStateResults stateResults)
        {
			if (this.Module.ModuleElement.RecordElement[LORLANIX.ClassInterfaces.eRecordSettingKey.RecordType] != "FA")
			{
				return;
			}

			var stateResult = CCRS_StateMethodFactory.Create(this.Module.ModuleElement.RecordElement.FiscalYear)
				?.CCRS_ChangeActivity_N5b(Module.ModuleElement.ModuleID, Module.Fields["FK200602"].FieldEdit(1));
			stateResults.Include(stateResult);
        }
    }
}
