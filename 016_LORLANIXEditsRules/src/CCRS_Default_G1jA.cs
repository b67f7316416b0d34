/*
 * Assigns a Default value to FK201122 if the occurrence number is above zero and FK201121's System
 * value is "8". Checks are disabled around the single write.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
	/// <summary>
	/// Default - G1jA
	/// </summary>
	public class CCRS_Default_G1jA : cFunction
	{
		#region Constructor
		public CCRS_Default_G1jA(IModule module): base(module, "CCRS_Default_G1jA")
		{
		}
		#endregion

		#region Public Methods
		public override void Execute(int occurrenceNumber)
		{
			// A negative or zero occurrence skips the lookup entirely.
			if (occurrenceNumber > 0 && Module.Fields["FK201121"].FieldElements[1][eFieldValueKey.System] == "8")
			{
				Module.Fields.SuspendChecks(eSuspendLevel.Disable);
				Module.Fields["FK201122"].FieldElements[1][eFieldValueKey.Default] = "26599";
				Module.Fields.SuspendChecks(eSuspendLevel.Off);

			}
		}
		#endregion
	}
}
