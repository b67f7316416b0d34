/*
 * With a positive occurrence and the trigger field's System value equal to "8", writes one Default
 * value into a single field while checks are set to Disable.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
	/// <summary>
	/// Default - G1a
	/// </summary>
	public class CCRS_Default_G1a : cFunction
	{
		#region Constructor
		public CCRS_Default_G1a(IModule module): base(module, "CCRS_Default_G1a")
		{
		}
		#endregion

		#region Public Methods
		public override void Execute(int occurrenceNumber)
		{
			// Compared as a string, so "08" or " 8" would not match.
			if (occurrenceNumber > 0 && Module.Fields["FK201103"].FieldElements[1][eFieldValueKey.System] == "8")
			{
				Module.Fields.SuspendChecks(eSuspendLevel.Disable);
				Module.Fields["FK201104"].FieldElements[1][eFieldValueKey.Default] = "26599";
				Module.Fields.SuspendChecks(eSuspendLevel.Off);

			}
		}
		#endregion
	}
}
