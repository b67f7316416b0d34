/*
 * NewRow is this table's factory override, turning each raw value array into a typed
 * LookUpICDSNOMEDCTDiagnosisInterchangeRow through that row's positional constructor.
 */
using LORLANIX.Utils;

namespace LORLANIX.DataAccess.Cache.LookUps
{
	/// <summary>
	/// Caches a LookUpICDSNOMEDCTDiagnosisInterchange table.
	/// </summary>
	public class LookUpICDSNOMEDCTDiagnosisInterchangeTable : LookUpInterfaceTable<LookUpICDSNOMEDCTDiagnosisInterchangeRow>, ICachedLookUpInterfaceTable
	{
		public override LookUpICDSNOMEDCTDiagnosisInterchangeRow NewRow(object[] values)
		{
			return new LookUpICDSNOMEDCTDiagnosisInterchangeRow(values);
		}
	}
}
