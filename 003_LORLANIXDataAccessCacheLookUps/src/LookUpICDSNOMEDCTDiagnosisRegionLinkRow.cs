/*
 * Turns one raw value array into a cached region-link row: slot 0 is converted to the integer
 * RecordId and slot 1 to the integer RegionLink.
 */
using System;
using LORLANIX.Utils;

namespace LORLANIX.DataAccess.Cache.LookUps
{
	/// <summary>
	/// Caches a LookUpICDSNOMEDCTDiagnosisRegionLinkRow.
	/// </summary>
	public class LookUpICDSNOMEDCTDiagnosisRegionLinkRow : LookUpRegionLinkRow, ICachedLookUpRegionLinkRow
	{
		public LookUpICDSNOMEDCTDiagnosisRegionLinkRow(object[] values)
		{
			RecordId = Convert.ToInt32(GetValue(values, 0));
			RegionLink = Convert.ToInt32(GetValue(values, 1));
		}
	}
}
