/*
 * Holds rows keyed by RecordId: NewRow builds each from a value array, LookUpRows exposes Rows as
 * ICachedLookUpRow, and FindByKey hands its int key unchanged to FindByRecordId.
 */
using System.Collections.Generic;
using LORLANIX.Utils;

namespace LORLANIX.DataAccess.Cache.LookUps
{
	/// <summary>
	/// Caches a LookUpICDIntervAttLocation table.
	/// </summary>
	public class LookUpICDIntervAttLocationTable : RecordIdTable<LookUpICDIntervAttLocationRow>, ICachedLookUpTable
	{
		public override LookUpICDIntervAttLocationRow NewRow(object[] values)
		{
			return new LookUpICDIntervAttLocationRow(values);
		}

		public IEnumerable<ICachedLookUpRow> LookUpRows => Rows;

		public ICachedLookUpRow FindByKey(int key)
		{
			return FindByRecordId(key);
		}
	}
}
