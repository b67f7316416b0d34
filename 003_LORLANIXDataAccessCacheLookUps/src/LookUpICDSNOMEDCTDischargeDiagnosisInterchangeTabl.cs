/*
 * NewRow is this table's factory override, turning each raw value array into a typed
 * LookUpICDSNOMEDCTDischargeDiagnosisInterchangeRow through that row's positional constructor for
 * this table.
 */
using LORLANIX.Utils;

namespace LORLANIX.DataAccess.Cache.LookUps
{
	/// <summary>
	/// Caches a LookUpICDSNOMEDCTDischargeDiagnosisInterchange table.
	/// </summary>
	public class LookUpICDSNOMEDCTDischargeDiagnosisInterchangeTabl : LookUpInterfaceTable<LookUpICDSNOMEDCTDischargeDiagnosisInterchangeRow>, ICachedLookUpInterfaceTable
	{
		public override LookUpICDSNOMEDCTDischargeDiagnosisInterchangeRow NewRow(object[] values)
		{
			return new LookUpICDSNOMEDCTDischargeDiagnosisInterchangeRow(values);
		}
	}
}
