/*
 * Fills fifteen consecutive fields, FK201404 to FK201418, with a single Default value once the
 * occurrence number is above zero and FK201403 holds "Y" in its System element. This applies to
 * every record type.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
	/// <summary>
	/// Default - J1 - all
	/// </summary>
	public class CCRS_Default_J1all : cFunction
	{
		#region Constructor
		public CCRS_Default_J1all(IModule module): base(module, "CCRS_Default_J1all")
		{
		}
		#endregion

		#region Public Methods
		public override void Execute(int occurrenceNumber)
		{
			// Both parts must hold. Element 1 of the trigger is the only one read, and an exact
			// "Y" is required.
			if (occurrenceNumber > 0 && Module.Fields["FK201403"].FieldElements[1][eFieldValueKey.System] == "Y")
			{
				// Disable precedes the fifteen writes and Off follows the last, so the level
				// changes once for the entire block rather than once per field.
				Module.Fields.SuspendChecks(eSuspendLevel.Disable);
				Module.Fields["FK201404"].FieldElements[1][eFieldValueKey.Default] = "26698";
				Module.Fields["FK201405"].FieldElements[1][eFieldValueKey.Default] = "26698";
				Module.Fields["FK201406"].FieldElements[1][eFieldValueKey.Default] = "26698";
				Module.Fields["FK201407"].FieldElements[1][eFieldValueKey.Default] = "26698";
				Module.Fields["FK201408"].FieldElements[1][eFieldValueKey.Default] = "26698";
				Module.Fields["FK201409"].FieldElements[1][eFieldValueKey.Default] = "26698";
				Module.Fields["FK201410"].FieldElements[1][eFieldValueKey.Default] = "26698";
				Module.Fields["FK201411"].FieldElements[1][eFieldValueKey.Default] = "26698";
				Module.Fields["FK201412"].FieldElements[1][eFieldValueKey.Default] = "26698";
				Module.Fields["FK201413"].FieldElements[1][eFieldValueKey.Default] = "26698";
				Module.Fields["FK201414"].FieldElements[1][eFieldValueKey.Default] = "26698";
				Module.Fields["FK201415"].FieldElements[1][eFieldValueKey.Default] = "26698";
				Module.Fields["FK201416"].FieldElements[1][eFieldValueKey.Default] = "26698";
				Module.Fields["FK201417"].FieldElements[1][eFieldValueKey.Default] = "26698";
				Module.Fields["FK201418"].FieldElements[1][eFieldValueKey.Default] = "26698";
				Module.Fields.SuspendChecks(eSuspendLevel.Off);

			}
		}
		#endregion
	}
}
