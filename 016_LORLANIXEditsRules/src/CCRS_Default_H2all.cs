/*
 * Once a positive occurrence sees the trigger field at "Y", writes a shared Default value into two
 * fields for every record type. Two earlier fields get it only for "FA" records, with checks
 * disabled throughout.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
	/// <summary>
	/// Default - H2 - all
	/// </summary>
	public class CCRS_Default_H2all : cFunction
	{
		#region Constructor
		public CCRS_Default_H2all(IModule module): base(module, "CCRS_Default_H2all")
		{
		}
		#endregion

		#region Public Methods
		public override void Execute(int occurrenceNumber)
		{
			if (occurrenceNumber > 0 && Module.Fields["FK201212"].FieldElements[1][eFieldValueKey.System] == "Y")
			{
				string record = Module.ModuleElement.RecordElement[eRecordSettingKey.RecordType];

				Module.Fields.SuspendChecks(eSuspendLevel.Disable);
				// For a non-FA record, only FK201215 and FK201216 receive the value; FA records
				// get all four.
				if (record == "FA")
				{
					Module.Fields["FK201213"].FieldElements[1][eFieldValueKey.Default] = "26673";
					Module.Fields["FK201214"].FieldElements[1][eFieldValueKey.Default] = "26673";
				}
				Module.Fields["FK201215"].FieldElements[1][eFieldValueKey.Default] = "26673";
				Module.Fields["FK201216"].FieldElements[1][eFieldValueKey.Default] = "26673";
				Module.Fields.SuspendChecks(eSuspendLevel.Off);

			}
		}
		#endregion
	}
}
