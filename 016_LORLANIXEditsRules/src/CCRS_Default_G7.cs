/*
 * For records of type "FA" or "QA", writes one Default value into a single field when another
 * field's System value equals "1".
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
	/// <summary>
	/// Default - G7
	/// </summary>
	public class CCRS_Default_G7 : cFunction
	{
		#region Constructor
		public CCRS_Default_G7(IModule module): base(module, "CCRS_Default_G7")
		{
		}
		#endregion

		#region Public Methods
		public override void Execute(int occurrenceNumber)
		{
			// occurrenceNumber is never tested, so the rule acts at zero or negative occurrences
			// too. Only the record type and FK200602 decide.
			string record = Module.ModuleElement.RecordElement[eRecordSettingKey.RecordType];
			if (record != "FA" && record != "QA")
			{
				return;
			}

			if (Module.Fields["FK200602"].FieldElements[1][eFieldValueKey.System] == "1")
			{
				Module.Fields.SuspendChecks(eSuspendLevel.Disable);
				Module.Fields["FK201182"].FieldElements[1][eFieldValueKey.Default] = "26647";
				Module.Fields.SuspendChecks(eSuspendLevel.Off);

			}
		}
		#endregion
	}
}
