/*
 * When the occurrence is positive and the trigger field's System value is "Y", assigns one shared
 * Default value to a run of consecutive fields. Some fields are written for every record type and
 * the rest only for "FA" records. The record type is read once after the trigger passes and reused
 * by each of the seven type checks. All writes sit between SuspendChecks(Disable) and
 * SuspendChecks(Off).
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
	/// <summary>
	/// Default - I1 - all
	/// </summary>
	public class CCRS_Default_I1all : cFunction
	{
		#region Constructor
		public CCRS_Default_I1all(IModule module): base(module, "CCRS_Default_I1all")
		{
		}
		#endregion

		#region Public Methods
		public override void Execute(int occurrenceNumber)
		{
			// The trigger test short-circuits: at occurrence zero or below, FK201302 is never read
			// and nothing is written.
			if (occurrenceNumber > 0 && Module.Fields["FK201302"].FieldElements[1][eFieldValueKey.System] == "Y")
			{
				// Read once and compared by exact string equality in each block. A null or
				// lowercase type counts as non-FA.
				string record = Module.ModuleElement.RecordElement[eRecordSettingKey.RecordType];

				// Disable is applied before any write, so all 47 assignments from FK201303 to
				// FK201349 happen under the same suspended level. Off is set only after the last
				// one.
				Module.Fields.SuspendChecks(eSuspendLevel.Disable);
				Module.Fields["FK201303"].FieldElements[1][eFieldValueKey.Default] = "26688";
				// For a non-FA record, 16 fields are written: FK201303, FK201315, FK201319,
				// FK201321 to FK201327, FK201330, FK201335 to FK201337, FK201347 and FK201348. An
				// FA record adds the 31 fields in the guarded blocks, 47 in all.
				if (record == "FA")
				{
					Module.Fields["FK201304"].FieldElements[1][eFieldValueKey.Default] = "26688";
					Module.Fields["FK201305"].FieldElements[1][eFieldValueKey.Default] = "26688";
					Module.Fields["FK201306"].FieldElements[1][eFieldValueKey.Default] = "26688";
					Module.Fields["FK201307"].FieldElements[1][eFieldValueKey.Default] = "26688";
					Module.Fields["FK201308"].FieldElements[1][eFieldValueKey.Default] = "26688";
					Module.Fields["FK201309"].FieldElements[1][eFieldValueKey.Default] = "26688";
					Module.Fields["FK201310"].FieldElements[1][eFieldValueKey.Default] = "26688";
					Module.Fields["FK201311"].FieldElements[1][eFieldValueKey.Default] = "26688";
					Module.Fields["FK201312"].FieldElements[1][eFieldValueKey.Default] = "26688";
					Module.Fields["FK201313"].FieldElements[1][eFieldValueKey.Default] = "26688";
					Module.Fields["FK201314"].FieldElements[1][eFieldValueKey.Default] = "26688";
				}
				Module.Fields["FK201315"].FieldElements[1][eFieldValueKey.Default] = "26688";
				if (record == "FA")
				{
					Module.Fields["FK201316"].FieldElements[1][eFieldValueKey.Default] = "26688";
					Module.Fields["FK201317"].FieldElements[1][eFieldValueKey.Default] = "26688";
					Module.Fields["FK201318"].FieldElements[1][eFieldValueKey.Default] = "26688";
				}
				Module.Fields["FK201319"].FieldElements[1][eFieldValueKey.Default] = "26688";
				if (record == "FA")
				{
					Module.Fields["FK201320"].FieldElements[1][eFieldValueKey.Default] = "26688";
				}
				// This run of seven fields, FK201321 to FK201327, is written for every record
				// type.
				Module.Fields["FK201321"].FieldElements[1][eFieldValueKey.Default] = "26688";
				Module.Fields["FK201322"].FieldElements[1][eFieldValueKey.Default] = "26688";
				Module.Fields["FK201323"].FieldElements[1][eFieldValueKey.Default] = "26688";
				Module.Fields["FK201324"].FieldElements[1][eFieldValueKey.Default] = "26688";
				Module.Fields["FK201325"].FieldElements[1][eFieldValueKey.Default] = "26688";
				Module.Fields["FK201326"].FieldElements[1][eFieldValueKey.Default] = "26688";
				Module.Fields["FK201327"].FieldElements[1][eFieldValueKey.Default] = "26688";
				if (record == "FA")
				{
					Module.Fields["FK201328"].FieldElements[1][eFieldValueKey.Default] = "26688";
					Module.Fields["FK201329"].FieldElements[1][eFieldValueKey.Default] = "26688";
				}
				Module.Fields["FK201330"].FieldElements[1][eFieldValueKey.Default] = "26688";
				if (record == "FA")
				{
					Module.Fields["FK201331"].FieldElements[1][eFieldValueKey.Default] = "26688";
					Module.Fields["FK201332"].FieldElements[1][eFieldValueKey.Default] = "26688";
					Module.Fields["FK201333"].FieldElements[1][eFieldValueKey.Default] = "26688";
					Module.Fields["FK201334"].FieldElements[1][eFieldValueKey.Default] = "26688";
				}
				Module.Fields["FK201335"].FieldElements[1][eFieldValueKey.Default] = "26688";
				Module.Fields["FK201336"].FieldElements[1][eFieldValueKey.Default] = "26688";
				Module.Fields["FK201337"].FieldElements[1][eFieldValueKey.Default] = "26688";
				// The largest FA-only block: nine fields from FK201338 to FK201346.
				if (record == "FA")
				{
					Module.Fields["FK201338"].FieldElements[1][eFieldValueKey.Default] = "26688";
					Module.Fields["FK201339"].FieldElements[1][eFieldValueKey.Default] = "26688";
					Module.Fields["FK201340"].FieldElements[1][eFieldValueKey.Default] = "26688";
					Module.Fields["FK201341"].FieldElements[1][eFieldValueKey.Default] = "26688";
					Module.Fields["FK201342"].FieldElements[1][eFieldValueKey.Default] = "26688";
					Module.Fields["FK201343"].FieldElements[1][eFieldValueKey.Default] = "26688";
					Module.Fields["FK201344"].FieldElements[1][eFieldValueKey.Default] = "26688";
					Module.Fields["FK201345"].FieldElements[1][eFieldValueKey.Default] = "26688";
					Module.Fields["FK201346"].FieldElements[1][eFieldValueKey.Default] = "26688";
				}
				Module.Fields["FK201347"].FieldElements[1][eFieldValueKey.Default] = "26688";
				Module.Fields["FK201348"].FieldElements[1][eFieldValueKey.Default] = "26688";
				if (record == "FA")
				{
					Module.Fields["FK201349"].FieldElements[1][eFieldValueKey.Default] = "26688";
				}
				// Restores the check level after FK201349, the last FA-only write.
				Module.Fields.SuspendChecks(eSuspendLevel.Off);

			}
		}
		#endregion
	}
}
