/*
 * Holds rows keyed by RecordId: NewRow builds each from a value array, LookUpRows exposes Rows as
 * ICachedLookUpRow, and FindByKey hands its int key unchanged to FindByRecordId for the lookup.
 */
using System.Collections.Generic;
using LORLANIX.Utils;

namespace LORLANIX.DataAccess.Cache.LookUps
{
	/// <summary>
	/// Caches a LookUpICDSNOMEDCTDischargeDiagnosis table.
	/// </summary>
	public class LookUpICDSNOMEDCTDischargeDiagnosisTable : RecordIdTable<LookUpICDSNOMEDCTDischargeDiagnosisRow>, ICachedLookUpTable
	{
		public override LookUpICDSNOMEDCTDischargeDiagnosisRow NewRow(object[] values)
		{
			return new LookUpICDSNOMEDCTDischargeDiagnosisRow(values);
		}

		public IEnumerable<ICachedLookUpRow> LookUpRows => Rows;

		public ICachedLookUpRow FindByKey(int key)
		{
			return FindByRecordId(key);
		}
	}
}
