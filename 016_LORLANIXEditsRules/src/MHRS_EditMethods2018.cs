/*
 * Adds a 2018 MHRS edit-method level that inherits every 2017 check unchanged.
 */
namespace LORLANIX.EditsRules
{
	public class MHRS_EditMethods2018 : MHRS_EditMethods2017
	{
		#region Constructor...

		/// <summary>
		/// Internal, so only code in this assembly can create instances.
		/// </summary>
		internal MHRS_EditMethods2018() : base()
		{

		}

		#endregion
	}
}
