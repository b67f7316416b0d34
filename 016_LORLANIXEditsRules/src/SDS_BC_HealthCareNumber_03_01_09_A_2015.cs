/*
 * Runs edit 03 01 09a BC on SDS records through the same fiscal-year factory as the DAD edit,
 * passing FK20xxx field edits where that edit passes FK10xxx.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
	public class SDS_BC_HealthCareNumber_03_01_09_A_2015 : cEdit
	{
        public SDS_BC_HealthCareNumber_03_01_09_A_2015(IModule module, bool externalOccurrence)
            : base(module, "03 01 09a BC", externalOccurrence)
        {
        }

		/// <summary>
		/// If the factory returns null for a fiscal year, the call is skipped and no message is
		/// added.
		/// </summary>
		public override void Validate(int occurrenceNumber, IMessages messages)
        {
			// edit applies to SDS 2015 Onwards
			DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?
					.BC_HealthCareNumber_03_01_09_A_2015(messages, Module.Fields["FK20014"].FieldEdit(), Module.ModuleElement.RecordElement[eRecordSettingKey.Client_Health_Registration_Number], Module.Fields["FK20102"].FieldEdit(),
						Module.Fields["FK20103"].FieldEdit(), Module.Fields["FK20107"].FieldEdit(), Module.Fields["FK20306"].FieldEdit());
		}
    }
}
