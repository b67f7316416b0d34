/*
 * Applies to "FA" records only. At a positive occurrence with the trigger field set to "Y", four
 * consecutive fields get one shared Default value while checks are switched to Disable.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
	/// <summary>
	/// Default - G8 - all
	/// </summary>
	public class CCRS_Default_G8all : cFunction
	{
		#region Constructor
		public CCRS_Default_G8all(IModule module): base(module, "CCRS_Default_G8all")
		{
		}
		#endregion

		#region Public Methods
		public override void Execute(int occurrenceNumber)
		{
			// Returns before reading any field when the record type differs, so other record types
			// leave all four fields untouched.
			if (Module.ModuleElement.RecordElement[eRecordSettingKey.RecordType] != "FA")
			{
				return;
			}

			if (occurrenceNumber > 0 && Module.Fields["FK201186"].FieldElements[1][eFieldValueKey.System] == "Y")
			{
				Module.Fields.SuspendChecks(eSuspendLevel.Disable);
				Module.Fields["FK201187"].FieldElements[1][eFieldValueKey.Default] = "26653";
				Module.Fields["FK201188"].FieldElements[1][eFieldValueKey.Default] = "26653";
				Module.Fields["FK201189"].FieldElements[1][eFieldValueKey.Default] = "26653";
				Module.Fields["FK201190"].FieldElements[1][eFieldValueKey.Default] = "26653";
				Module.Fields.SuspendChecks(eSuspendLevel.Off);

			}
		}
		#endregion
	}
}
