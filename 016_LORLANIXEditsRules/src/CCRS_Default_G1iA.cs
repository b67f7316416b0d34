/*
 * When the occurrence is positive and FK201119's System element equals "8", sets FK201120's
 * Default value. Checks are disabled only for that one assignment.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
	/// <summary>
	/// Default - G1iA
	/// </summary>
	public class CCRS_Default_G1iA : cFunction
	{
		#region Constructor
		public CCRS_Default_G1iA(IModule module): base(module, "CCRS_Default_G1iA")
		{
		}
		#endregion

		#region Public Methods
		public override void Execute(int occurrenceNumber)
		{
			// The match is exact string equality on element 1 of the trigger field.
			if (occurrenceNumber > 0 && Module.Fields["FK201119"].FieldElements[1][eFieldValueKey.System] == "8")
			{
				Module.Fields.SuspendChecks(eSuspendLevel.Disable);
				Module.Fields["FK201120"].FieldElements[1][eFieldValueKey.Default] = "26599";
				Module.Fields.SuspendChecks(eSuspendLevel.Off);

			}
		}
		#endregion
	}
}
