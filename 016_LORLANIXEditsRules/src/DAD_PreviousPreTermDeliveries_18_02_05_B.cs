/*
 * Hands edit 18 02 05b to the year-specific rule object, passing the MedicaidNumber and MSIS_ID
 * settings plus FK11903 and the sibling fields FK11902, FK11904, FK11905 and FK11906.
 */
using System.Runtime.CompilerServices;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using LORLANIX.Utility;

namespace LORLANIX.EditsRules
{
	public class DAD_PreviousPreTermDeliveries_18_02_05_B : cEdit
	{
		public DAD_PreviousPreTermDeliveries_18_02_05_B(IModule module, bool externalOccurrence)
			: base(module, "18 02 05b", externalOccurrence)
		{
		}

		public override void Validate(int occurrenceNumber, IMessages messages)
		{
			// The arguments bind by position: MedicaidNumber precedes MSIS_ID, and the checked
			// field FK11903 comes first, followed by the other four in ascending key order. A null
			// from Create skips every lookup.
			DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement
				.FiscalYear)?.PreviousPreTermDeliveries_18_02_05_B(messages, Module.ModuleElement.RecordElement[eRecordSettingKey.MedicaidNumber],
				Module.ModuleElement.RecordElement[eRecordSettingKey.MSIS_ID], Module.Fields["FK11903"].FieldEdit(), Module.Fields["FK11902"].FieldEdit(),
				Module.Fields["FK11904"].FieldEdit(), Module.Fields["FK11905"].FieldEdit(), Module.Fields["FK11906"].FieldEdit());
		}
	}
}
