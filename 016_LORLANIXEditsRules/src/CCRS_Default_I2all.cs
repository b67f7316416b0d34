/*
 * Sets thirteen consecutive fields, FK201363 to FK201375, to one shared Default value when the
 * occurrence number is positive and the trigger field's System value is "Y". The record type is
 * not consulted, so every type gets all thirteen.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
	/// <summary>
	/// Default - I2 - all
	/// </summary>
	public class CCRS_Default_I2all : cFunction
	{
		#region Constructor
		public CCRS_Default_I2all(IModule module): base(module, "CCRS_Default_I2all")
		{
		}
		#endregion

		#region Public Methods
		public override void Execute(int occurrenceNumber)
		{
			// With occurrenceNumber at 0, the condition fails before FK201362 is read, and none of
			// the thirteen fields change.
			if (occurrenceNumber > 0 && Module.Fields["FK201362"].FieldElements[1][eFieldValueKey.System] == "Y")
			{
				// Checks are set to Disable for the whole run and returned to Off after FK201375.
				// New fields belong between these two calls.
				Module.Fields.SuspendChecks(eSuspendLevel.Disable);
				Module.Fields["FK201363"].FieldElements[1][eFieldValueKey.Default] = "26693";
				Module.Fields["FK201364"].FieldElements[1][eFieldValueKey.Default] = "26693";
				Module.Fields["FK201365"].FieldElements[1][eFieldValueKey.Default] = "26693";
				Module.Fields["FK201366"].FieldElements[1][eFieldValueKey.Default] = "26693";
				Module.Fields["FK201367"].FieldElements[1][eFieldValueKey.Default] = "26693";
				Module.Fields["FK201368"].FieldElements[1][eFieldValueKey.Default] = "26693";
				Module.Fields["FK201369"].FieldElements[1][eFieldValueKey.Default] = "26693";
				Module.Fields["FK201370"].FieldElements[1][eFieldValueKey.Default] = "26693";
				Module.Fields["FK201371"].FieldElements[1][eFieldValueKey.Default] = "26693";
				Module.Fields["FK201372"].FieldElements[1][eFieldValueKey.Default] = "26693";
				Module.Fields["FK201373"].FieldElements[1][eFieldValueKey.Default] = "26693";
				Module.Fields["FK201374"].FieldElements[1][eFieldValueKey.Default] = "26693";
				Module.Fields["FK201375"].FieldElements[1][eFieldValueKey.Default] = "26693";
				Module.Fields.SuspendChecks(eSuspendLevel.Off);

			}
		}
		#endregion
	}
}
