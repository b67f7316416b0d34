/*
 * Registers under its own class name with the cFunction base. Its Execute reads and writes no
 * fields for any occurrence number.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
	/// <summary>
	/// Default - G3
	/// </summary>
	public class CCRS_Default_G3a : cFunction
	{
		#region Constructor
		public CCRS_Default_G3a(IModule module): base(module, "CCRS_Default_G3a")
		{
		}
		#endregion

		#region Public Methods
		public override void Execute(int occurrenceNumber)
		{
		}
		#endregion
	}
}
