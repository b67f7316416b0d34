/*
 * NewRow is this table's factory override, turning each raw value array into a typed
 * LookUpICDSNOMEDCTDischargeDiagnosisHospitalLinkRow through that row's positional constructor, as
 * the base expects.
 */
using LORLANIX.Utils;

namespace LORLANIX.DataAccess.Cache.LookUps
{
	/// <summary>
	/// Caches a LookUpICDSNOMEDCTDischargeDiagnosisHospitalLink table.
	/// </summary>
	public class LookUpICDSNOMEDCTDischargeDiagnosisHospitalLinkTab : LookUpHospitalLinkTable<LookUpICDSNOMEDCTDischargeDiagnosisHospitalLinkRow>, ICachedLookUpHospitalLinkTable
	{
		public override LookUpICDSNOMEDCTDischargeDiagnosisHospitalLinkRow NewRow(object[] values)
		{
			return new LookUpICDSNOMEDCTDischargeDiagnosisHospitalLinkRow(values);
		}
	}
}
