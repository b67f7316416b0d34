/*
 * NewRow is this table's factory override, turning each raw value array into a typed
 * LookUpICDSNOMEDCTDiagnosisRegionLinkRow through that row's positional constructor.
 */
using LORLANIX.Utils;

namespace LORLANIX.DataAccess.Cache.LookUps
{
	/// <summary>
	/// Caches a LookUpICDSNOMEDCTDiagnosisRegionLink table.
	/// </summary>
	public class LookUpICDSNOMEDCTDiagnosisRegionLinkTable : LookUpRegionLinkTable<LookUpICDSNOMEDCTDiagnosisRegionLinkRow>, ICachedLookUpRegionLinkTable
	{
		public override LookUpICDSNOMEDCTDiagnosisRegionLinkRow NewRow(object[] values)
		{
			return new LookUpICDSNOMEDCTDiagnosisRegionLinkRow(values);
		}
	}
}
