/*
 * Runs edit 03 01 09a BC by passing the client health registration number and five field edits to
 * an edit method chosen by the record's fiscal year.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.EditsRules
{
	public class DAD_BC_HealthCareNumber_03_01_09_A_2015 : cEdit
	{
        public DAD_BC_HealthCareNumber_03_01_09_A_2015(IModule module, bool externalOccurrence)
            : base(module, "03 01 09a BC", externalOccurrence)
        {
        }

		public override void Validate(int occurrenceNumber, IMessages messages)
        {
			// If the factory returns null for this fiscal year, the ?. skips the call and no
			// message is added.
			DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?
				.BC_HealthCareNumber_03_01_09_A_2015(messages, Module.Fields["FK10014"].FieldEdit(), Module.ModuleElement.RecordElement[eRecordSettingKey.Client_Health_Registration_Number], Module.Fields["FK10102"].FieldEdit(), Module.Fields["FK10103"].FieldEdit(), Module.Fields["FK10107"].FieldEdit(), Module.Fields["FK10306"].FieldEdit());
        }
    }
}
