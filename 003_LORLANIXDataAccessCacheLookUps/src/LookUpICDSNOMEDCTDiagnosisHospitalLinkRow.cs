/*
 * Turns one raw value array into a cached hospital-link row: slot 0 is converted to the integer
 * RecordId and slot 1 to the integer HospitalLink.
 */
using System;
using LORLANIX.Utils;

namespace LORLANIX.DataAccess.Cache.LookUps
{
	/// <summary>
	/// Caches a LookUpICDSNOMEDCTDiagnosisHospitalLinkRow.
	/// </summary>
	public class LookUpICDSNOMEDCTDiagnosisHospitalLinkRow : LookUpHospitalLinkRow, ICachedLookUpHospitalLinkRow
	{
		public LookUpICDSNOMEDCTDiagnosisHospitalLinkRow(object[] values)
		{
			RecordId = Convert.ToInt32(GetValue(values, 0));
			HospitalLink = Convert.ToInt32(GetValue(values, 1));
		}
	}
}
