/*
 * NewRow is this table's factory override, turning each raw value array into a typed
 * LookUpICDSNOMEDCTDiagnosisHospitalLinkRow through that row's positional constructor.
 */
using LORLANIX.Utils;

namespace LORLANIX.DataAccess.Cache.LookUps
{
	/// <summary>
	/// Caches a LookUpICDSNOMEDCTDiagnosisHospitalLink table.
	/// </summary>
	public class LookUpICDSNOMEDCTDiagnosisHospitalLinkTable : LookUpHospitalLinkTable<LookUpICDSNOMEDCTDiagnosisHospitalLinkRow>, ICachedLookUpHospitalLinkTable
	{
		public override LookUpICDSNOMEDCTDiagnosisHospitalLinkRow NewRow(object[] values)
		{
			return new LookUpICDSNOMEDCTDiagnosisHospitalLinkRow(values);
		}
	}
}
