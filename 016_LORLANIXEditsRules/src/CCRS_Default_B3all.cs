/*
 * Writes one shared Default value into four fields when the occurrence number is positive and a
 * trigger field's System value is "Y". It does this directly, without calling SuspendChecks.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
	/// <summary>
	/// Default - B3 - all
	/// </summary>
	public class CCRS_Default_B3all : cFunction
	{
		#region Constructor
		public CCRS_Default_B3all(IModule module): base(module, "CCRS_Default_B3all")
		{
		}
		#endregion

		#region Public Methods
		public override void Execute(int occurrenceNumber)
		{
			// The occurrence test runs first, so at zero or below the trigger field is never read.
			// The "Y" match is exact and case-sensitive.
			if (occurrenceNumber > 0 && Module.Fields["FK200606"].FieldElements[1][eFieldValueKey.System] == "Y")
			{
				Module.Fields["FK200607"].FieldElements[1][eFieldValueKey.Default] = "26471";
				Module.Fields["FK200608"].FieldElements[1][eFieldValueKey.Default] = "26471";
				Module.Fields["FK200609"].FieldElements[1][eFieldValueKey.Default] = "26471";
				Module.Fields["FK200610"].FieldElements[1][eFieldValueKey.Default] = "26471";
			}
		}
		#endregion
	}
}
