/*
 * Turns a fourteen-slot value array into an immutable cached lookup row, one typed property per
 * slot in fixed order. Slot 0 is RecordId, slots 1 and 2 region and hospital, 3 to 8 the filter
 * link, codes, descriptions and note, 9 and 10 the validity window, and 11 to 13 attribute, sector
 * and interface output.
 */
using System;
using LORLANIX.Utils;

namespace LORLANIX.DataAccess.Cache.LookUps
{
	/// <summary>
	/// Caches a LookUpICDIntervAttStatusRow.
	/// </summary>
	public class LookUpICDIntervAttStatusRow : RecordIdRow, ICachedLookUpRow
	{
		public LookUpICDIntervAttStatusRow(object[] values)
		{
			RecordId = Convert.ToInt32(GetValue(values, 0));
			RegionId = Convert.ToInt32(GetValue(values, 1));
			HospitalId = Convert.ToInt32(GetValue(values, 2));
			FilterLink = Convert.ToString(GetValue(values, 3));
			UserCode = Convert.ToString(GetValue(values, 4));
			ValidateCode = Convert.ToString(GetValue(values, 5));
			UserDescription = Convert.ToString(GetValue(values, 6));
			ValidateDescription = Convert.ToString(GetValue(values, 7));
			LookUpNote = Convert.ToString(GetValue(values, 8));
			ValidFrom = Convert.ToDateTime(GetValue(values, 9));
			ValidTo = Convert.ToDateTime(GetValue(values, 10));
			// AttributeID is kept as a string in this row, whereas the matching list row reads it
			// as an int.
			AttributeID = Convert.ToString(GetValue(values, 11));
			Sector = Convert.ToInt32(GetValue(values, 12));
			InterfaceOut = Convert.ToString(GetValue(values, 13));
		}

		public int RegionId {get; }
		public int HospitalId {get; }
		public string FilterLink {get; }
		public string UserCode {get; }
		public string ValidateCode {get; }
		public string UserDescription {get; }
		public string ValidateDescription {get; }
		public string LookUpNote {get; }
		public DateTime ValidFrom {get; }
		public DateTime ValidTo {get; }
		public string AttributeID {get; }
		public int Sector {get; }
		public string InterfaceOut {get; }
	}
}
