/*
 * Turns a 21-slot value array into an immutable cached lookup row, one typed property per slot,
 * with the same layout as the diagnosis row. Only RecordId, RegionId and HospitalId are integers
 * and the validity window is DateTime; every other slot, including mapPriority and mapCategoryId,
 * is kept as a string by Convert.ToString.
 */
using System;
using LORLANIX.Utils;

namespace LORLANIX.DataAccess.Cache.LookUps
{
	/// <summary>
	/// Caches a LookUpICDSNOMEDCTDischargeDiagnosisRow.
	/// </summary>
	public class LookUpICDSNOMEDCTDischargeDiagnosisRow : RecordIdRow, ICachedLookUpRow
	{
		public LookUpICDSNOMEDCTDischargeDiagnosisRow(object[] values)
		{
			// Slot positions must match the column order of the incoming array; moving one column
			// shifts every later property onto the wrong value.
			RecordId = Convert.ToInt32(GetValue(values, 0));
			RegionId = Convert.ToInt32(GetValue(values, 1));
			HospitalId = Convert.ToInt32(GetValue(values, 2));
			// Slot 3 holds UserCode here, unlike the intervention rows; FilterLink is read last,
			// from slot 20.
			UserCode = Convert.ToString(GetValue(values, 3));
			ValidateCode = Convert.ToString(GetValue(values, 4));
			UserDescription = Convert.ToString(GetValue(values, 5));
			ValidateDescription = Convert.ToString(GetValue(values, 6));
			LookUpNote = Convert.ToString(GetValue(values, 7));
			ValidFrom = Convert.ToDateTime(GetValue(values, 8));
			ValidTo = Convert.ToDateTime(GetValue(values, 9));
			InterfaceOut = Convert.ToString(GetValue(values, 10));
			// Slots 11 to 19 carry the mapping fields, read in the same order as their properties
			// are declared.
			mapGroup = Convert.ToString(GetValue(values, 11));
			mapPriority = Convert.ToString(GetValue(values, 12));
			mapRule = Convert.ToString(GetValue(values, 13));
			mapAdvice = Convert.ToString(GetValue(values, 14));
			mapTarget = Convert.ToString(GetValue(values, 15));
			mapTargetName = Convert.ToString(GetValue(values, 16));
			correlationId = Convert.ToString(GetValue(values, 17));
			mapCategoryId = Convert.ToString(GetValue(values, 18));
			mapCategoryName = Convert.ToString(GetValue(values, 19));
			FilterLink = Convert.ToString(GetValue(values, 20));
		}

		public int RegionId {get; }
		public int HospitalId {get; }
		public string UserCode {get; }
		public string ValidateCode {get; }
		public string UserDescription {get; }
		public string ValidateDescription {get; }
		public string LookUpNote {get; }
		public DateTime ValidFrom {get; }
		public DateTime ValidTo {get; }
		public string InterfaceOut {get; }
		public string mapGroup {get; }
		public string mapPriority {get; }
		public string mapRule {get; }
		public string mapAdvice {get; }
		public string mapTarget {get; }
		public string mapTargetName {get; }
		public string correlationId {get; }
		public string mapCategoryId {get; }
		public string mapCategoryName {get; }
		public string FilterLink {get; }
	}
}
