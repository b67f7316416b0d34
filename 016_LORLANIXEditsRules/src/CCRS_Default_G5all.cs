/*
 * For "FA" records at a positive occurrence, sets four fields to the same Default value when the
 * trigger field's System value is "Y". Checks are disabled for the duration of the writes.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
	/// <summary>
	/// Default - G5 - all
	/// </summary>
	public class CCRS_Default_G5all : cFunction
	{
		#region Constructor
		public CCRS_Default_G5all(IModule module): base(module, "CCRS_Default_G5all")
		{
		}
		#endregion

		#region Public Methods
		public override void Execute(int occurrenceNumber)
		{
			// Any other record type returns immediately, before the occurrence test.
			if (Module.ModuleElement.RecordElement[eRecordSettingKey.RecordType] != "FA")
			{
				return;
			}

			if (occurrenceNumber > 0 && Module.Fields["FK201162"].FieldElements[1][eFieldValueKey.System] == "Y")
			{
				Module.Fields.SuspendChecks(eSuspendLevel.Disable);
				Module.Fields["FK201163"].FieldElements[1][eFieldValueKey.Default] = "26638";
				Module.Fields["FK201164"].FieldElements[1][eFieldValueKey.Default] = "26638";
				Module.Fields["FK201165"].FieldElements[1][eFieldValueKey.Default] = "26638";
				Module.Fields["FK201166"].FieldElements[1][eFieldValueKey.Default] = "26638";
				Module.Fields.SuspendChecks(eSuspendLevel.Off);

			}
		}
		#endregion
	}
}
