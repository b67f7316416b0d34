/*
 * Hands edit 18 05 05b to the year-specific rule object, passing both the MedicaidNumber and
 * MSIS_ID settings plus fields FK11906 and FK11902 through FK11905.
 */
using System.Runtime.CompilerServices;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using LORLANIX.Utility;

namespace LORLANIX.EditsRules
{
	public class DAD_PreviousLiveBirths_18_05_05_B : cEdit
	{
		public DAD_PreviousLiveBirths_18_05_05_B(IModule module, bool externalOccurrence)
			: base(module, "18 05 05b", externalOccurrence)
		{
		}

		public override void Validate(int occurrenceNumber, IMessages messages)
		{
			// The arguments bind by position: MedicaidNumber goes before MSIS_ID, and the checked
			// field FK11906 leads the other four in ascending key order. A null from Create skips
			// every lookup.
			DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement
				.FiscalYear)?.PreviousLiveBirths_18_05_05_B(messages, Module.ModuleElement.RecordElement[eRecordSettingKey.MedicaidNumber],
				Module.ModuleElement.RecordElement[eRecordSettingKey.MSIS_ID], Module.Fields["FK11906"].FieldEdit(), Module.Fields["FK11902"].FieldEdit(),
				Module.Fields["FK11903"].FieldEdit(), Module.Fields["FK11904"].FieldEdit(), Module.Fields["FK11905"].FieldEdit());
		}
	}
}
