/*
 * For any record type, fills six fields with one Default value whenever the occurrence is positive
 * and the trigger field's System value equals "Y". The writes are bracketed by
 * SuspendChecks(Disable) and SuspendChecks(Off).
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
	/// <summary>
	/// Default - F1 - all
	/// </summary>
	public class CCRS_Default_F1all : cFunction
	{
		#region Constructor
		public CCRS_Default_F1all(IModule module): base(module, "CCRS_Default_F1all")
		{
		}
		#endregion

		#region Public Methods
		public override void Execute(int occurrenceNumber)
		{
			// Only element 1 of the trigger field is read. A value of "y" or " Y" does not match,
			// since string == compares exactly.
			if (occurrenceNumber > 0 && Module.Fields["FK201003"].FieldElements[1][eFieldValueKey.System] == "Y")
			{
				Module.Fields.SuspendChecks(eSuspendLevel.Disable);
				Module.Fields["FK201004"].FieldElements[1][eFieldValueKey.Default] = "26572";
				Module.Fields["FK201005"].FieldElements[1][eFieldValueKey.Default] = "26572";
				Module.Fields["FK201006"].FieldElements[1][eFieldValueKey.Default] = "26572";
				Module.Fields["FK201007"].FieldElements[1][eFieldValueKey.Default] = "26572";
				Module.Fields["FK201008"].FieldElements[1][eFieldValueKey.Default] = "26572";
				Module.Fields["FK201009"].FieldElements[1][eFieldValueKey.Default] = "26572";
				Module.Fields.SuspendChecks(eSuspendLevel.Off);

			}
		}
		#endregion
	}
}
