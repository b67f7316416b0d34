/*
 * Gives FK201118 its Default value when the occurrence number is positive and FK201117's System
 * element reads "8". The single write is bracketed with SuspendChecks(Disable) and
 * SuspendChecks(Off).
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
	/// <summary>
	/// Default - G1hA
	/// </summary>
	public class CCRS_Default_G1hA : cFunction
	{
		#region Constructor
		public CCRS_Default_G1hA(IModule module): base(module, "CCRS_Default_G1hA")
		{
		}
		#endregion

		#region Public Methods
		public override void Execute(int occurrenceNumber)
		{
			// At occurrence zero or below, FK201117 is never read.
			if (occurrenceNumber > 0 && Module.Fields["FK201117"].FieldElements[1][eFieldValueKey.System] == "8")
			{
				Module.Fields.SuspendChecks(eSuspendLevel.Disable);
				Module.Fields["FK201118"].FieldElements[1][eFieldValueKey.Default] = "26599";
				Module.Fields.SuspendChecks(eSuspendLevel.Off);

			}
		}
		#endregion
	}
}
