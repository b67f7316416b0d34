/*
 * Writes one Default value into up to nine fields when the occurrence is positive and the trigger
 * field's System value is "Y", choosing the set by record type. Checks are disabled before the
 * first write and set back to Off after the last.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
	/// <summary>
	/// Default - H3 - all
	/// </summary>
	public class CCRS_Default_H3all : cFunction
	{
		#region Constructor
		public CCRS_Default_H3all(IModule module): base(module, "CCRS_Default_H3all")
		{
		}
		#endregion

		#region Public Methods
		public override void Execute(int occurrenceNumber)
		{
			if (occurrenceNumber > 0 && Module.Fields["FK201222"].FieldElements[1][eFieldValueKey.System] == "Y")
			{
				string record = Module.ModuleElement.RecordElement[eRecordSettingKey.RecordType];

				Module.Fields.SuspendChecks(eSuspendLevel.Disable);
				Module.Fields["FK201223"].FieldElements[1][eFieldValueKey.Default] = "26678";
				Module.Fields["FK201224"].FieldElements[1][eFieldValueKey.Default] = "26678";
				Module.Fields["FK201225"].FieldElements[1][eFieldValueKey.Default] = "26678";
				Module.Fields["FK201226"].FieldElements[1][eFieldValueKey.Default] = "26678";
				// FK201227 to FK201230 are written only for "FA" records, while the other five
				// fields are set for every type. An FA record therefore gets nine values and any
				// other record five.
				if (record == "FA")
				{
					Module.Fields["FK201227"].FieldElements[1][eFieldValueKey.Default] = "26678";
					Module.Fields["FK201228"].FieldElements[1][eFieldValueKey.Default] = "26678";
					Module.Fields["FK201229"].FieldElements[1][eFieldValueKey.Default] = "26678";
					Module.Fields["FK201230"].FieldElements[1][eFieldValueKey.Default] = "26678";
				}
				Module.Fields["FK201231"].FieldElements[1][eFieldValueKey.Default] = "26678";
				Module.Fields.SuspendChecks(eSuspendLevel.Off);

			}
		}
		#endregion
	}
}
