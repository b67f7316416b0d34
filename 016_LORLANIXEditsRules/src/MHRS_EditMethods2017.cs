using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
	/// <summary>
	/// Edit methods for both MHRS 2017-2018 and TAD 2018-2019 fiscal years.
	/// </summary>
	public class MHRS_EditMethods2017 : MHRS_EditMethods2016
	{
		#region Constructor...

		/// <summary>
		/// Adds no edits of its own; all checks come from MHRS_EditMethods2016 and its bases.
		/// </summary>
		internal MHRS_EditMethods2017() : base()
		{

		}

		#endregion
	}
}
