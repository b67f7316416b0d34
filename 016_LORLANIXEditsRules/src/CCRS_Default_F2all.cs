/*
 * For "FA" records, writes the same Default value into seven consecutive fields, FK201023 to
 * FK201029. This happens when the occurrence number is positive and a trigger field's System value
 * is "Y", with checks suspended during the writes.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
	/// <summary>
	/// Default - F2 - all
	/// </summary>
	public class CCRS_Default_F2all : cFunction
	{
		#region Constructor
		public CCRS_Default_F2all(IModule module): base(module, "CCRS_Default_F2all")
		{
		}
		#endregion

		#region Public Methods
		public override void Execute(int occurrenceNumber)
		{
			// Non-FA records leave here before the occurrence number or any field is examined.
			if (Module.ModuleElement.RecordElement[eRecordSettingKey.RecordType] != "FA")
			{
				return;
			}

			if (occurrenceNumber > 0 && Module.Fields["FK201022"].FieldElements[1][eFieldValueKey.System] == "Y")
			{
				// Disable precedes the first write and Off follows the seventh, restoring the
				// level on the normal path.
				Module.Fields.SuspendChecks(eSuspendLevel.Disable);
				Module.Fields["FK201023"].FieldElements[1][eFieldValueKey.Default] = "26577";
				Module.Fields["FK201024"].FieldElements[1][eFieldValueKey.Default] = "26577";
				Module.Fields["FK201025"].FieldElements[1][eFieldValueKey.Default] = "26577";
				Module.Fields["FK201026"].FieldElements[1][eFieldValueKey.Default] = "26577";
				Module.Fields["FK201027"].FieldElements[1][eFieldValueKey.Default] = "26577";
				Module.Fields["FK201028"].FieldElements[1][eFieldValueKey.Default] = "26577";
				Module.Fields["FK201029"].FieldElements[1][eFieldValueKey.Default] = "26577";
				Module.Fields.SuspendChecks(eSuspendLevel.Off);

			}
		}
		#endregion
	}
}
