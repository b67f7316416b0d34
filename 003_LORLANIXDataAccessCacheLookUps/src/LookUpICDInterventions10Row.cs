/*
 * Turns a 24-slot value array into an immutable cached lookup row, one typed property per slot in
 * fixed order. Slots 0 to 10 follow the same layout as the other RecordId lookup rows; slots 11 to
 * 23 add sector, short description, flag, gender, an age range, notes, two older codes, three
 * integer links and interface output.
 */
using System;
using LORLANIX.Utils;

namespace LORLANIX.DataAccess.Cache.LookUps
{
	/// <summary>
	/// Caches a LookUpICDInterventions10Row.
	/// </summary>
	public class LookUpICDInterventions10Row : RecordIdRow, ICachedLookUpRow
	{
		public LookUpICDInterventions10Row(object[] values)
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
			// Sector is read as a string in this row, whereas the attribute lookup rows read it as
			// an int.
			Sector = Convert.ToString(GetValue(values, 11));
			ShortDescription = Convert.ToString(GetValue(values, 12));
			CIHIFlag = Convert.ToString(GetValue(values, 13));
			Gender = Convert.ToString(GetValue(values, 14));
			// AgeLow and AgeHigh go through Convert.ToInt32, so a stored 65 or the string "65"
			// both give 65, while a non-numeric string throws FormatException.
			AgeLow = Convert.ToInt32(GetValue(values, 15));
			AgeHigh = Convert.ToInt32(GetValue(values, 16));
			ICDNotes = Convert.ToString(GetValue(values, 17));
			ICD9 = Convert.ToString(GetValue(values, 18));
			ICD9cm = Convert.ToString(GetValue(values, 19));
			// ICDLink, SurgicalCode and ProjectLink are stored as ints taken from slots 20 to 22.
			ICDLink = Convert.ToInt32(GetValue(values, 20));
			SurgicalCode = Convert.ToInt32(GetValue(values, 21));
			ProjectLink = Convert.ToInt32(GetValue(values, 22));
			InterfaceOut = Convert.ToString(GetValue(values, 23));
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
		public string Sector {get; }
		public string ShortDescription {get; }
		public string CIHIFlag {get; }
		public string Gender {get; }
		public int AgeLow {get; }
		public int AgeHigh {get; }
		public string ICDNotes {get; }
		public string ICD9 {get; }
		public string ICD9cm {get; }
		public int ICDLink {get; }
		public int SurgicalCode {get; }
		public int ProjectLink {get; }
		public string InterfaceOut {get; }
	}
}
