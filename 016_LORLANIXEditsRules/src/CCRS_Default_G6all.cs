/*
 * When the occurrence is positive and the trigger field holds "Y", writes one Default value into
 * two fields for every record type. It writes three more only for "FA" records, all with checks
 * disabled.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
	/// <summary>
	/// Default - G6 - all
	/// </summary>
	public class CCRS_Default_G6all : cFunction
	{
		#region Constructor
		public CCRS_Default_G6all(IModule module): base(module, "CCRS_Default_G6all")
		{
		}
		#endregion

		#region Public Methods
		public override void Execute(int occurrenceNumber)
		{
			if (occurrenceNumber > 0 && Module.Fields["FK201172"].FieldElements[1][eFieldValueKey.System] == "Y")
			{
				// The record type is read only after the trigger passes. An "FA" record gets five
				// fields set; any other type gets two.
				string record = Module.ModuleElement.RecordElement[eRecordSettingKey.RecordType];

				Module.Fields.SuspendChecks(eSuspendLevel.Disable);
				Module.Fields["FK201173"].FieldElements[1][eFieldValueKey.Default] = "26643";
				Module.Fields["FK201174"].FieldElements[1][eFieldValueKey.Default] = "26643";
				if (record == "FA")
				{
					Module.Fields["FK201175"].FieldElements[1][eFieldValueKey.Default] = "26643";
					Module.Fields["FK201176"].FieldElements[1][eFieldValueKey.Default] = "26643";
					Module.Fields["FK201177"].FieldElements[1][eFieldValueKey.Default] = "26643";
				}
				Module.Fields.SuspendChecks(eSuspendLevel.Off);

			}
		}
		#endregion
	}
}
