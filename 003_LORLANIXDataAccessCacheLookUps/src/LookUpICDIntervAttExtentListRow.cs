/*
 * Turns a six-slot value array into a list-filter row holding hospital, attribute and intervention
 * ids, a ValidFrom to ValidTo window and a sector. Each slot goes through Convert, so numeric
 * strings parse and non-numeric ones throw.
 */
using System;
using LORLANIX.Utils;

namespace LORLANIX.DataAccess.Cache.LookUps
{
	/// <summary>
	/// Caches a LookUpICDIntervAttExtentListRow.
	/// </summary>
	public class LookUpICDIntervAttExtentListRow : LookUpListFilterRow, ICachedLookUpListFilterRow
	{
		public LookUpICDIntervAttExtentListRow(object[] values)
		{
			HospitalId = Convert.ToInt32(GetValue(values, 0));
			AttributeID = Convert.ToInt32(GetValue(values, 1));
			InterventionID = Convert.ToInt32(GetValue(values, 2));
			ValidFrom = Convert.ToDateTime(GetValue(values, 3));
			ValidTo = Convert.ToDateTime(GetValue(values, 4));
			Sector = Convert.ToInt32(GetValue(values, 5));
		}

		/// <summary>
		/// The base sees AttributeID as the filter id, while the owning table indexes rows by
		/// InterventionID.
		/// </summary>
		public override int FilterId => AttributeID;

		public int HospitalId {get; }
		public int AttributeID {get; }
		public int InterventionID {get; }
		public override DateTime ValidFrom {get; }
		public override DateTime ValidTo {get; }
		public int Sector {get; }
	}
}
