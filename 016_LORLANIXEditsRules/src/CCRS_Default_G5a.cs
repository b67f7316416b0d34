/*
 * Passes the module and its class name to cFunction. Execute leaves every field unchanged whatever
 * occurrence it receives.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
	/// <summary>
	/// defaultG5a1
	/// </summary>
	public class CCRS_Default_G5a : cFunction
	{
		#region Constructor
		public CCRS_Default_G5a(IModule module): base(module, "CCRS_Default_G5a")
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
