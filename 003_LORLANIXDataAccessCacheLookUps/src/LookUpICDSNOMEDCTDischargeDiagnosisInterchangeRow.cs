/*
 * Turns one raw value array into a cached interface row: slot 0 is converted to the integer
 * RecordId and slot 1 to the InterfaceCode string value.
 */
using System;
using LORLANIX.Utils;

namespace LORLANIX.DataAccess.Cache.LookUps
{
	/// <summary>
	/// Caches a LookUpICDSNOMEDCTDischargeDiagnosisInterchangeRow.
	/// </summary>
	public class LookUpICDSNOMEDCTDischargeDiagnosisInterchangeRow : LookUpInterfaceRow, ICachedLookUpInterfaceRow
	{
		public LookUpICDSNOMEDCTDischargeDiagnosisInterchangeRow(object[] values)
		{
			RecordId = Convert.ToInt32(GetValue(values, 0));
			InterfaceCode = Convert.ToString(GetValue(values, 1));
		}
	}
}
