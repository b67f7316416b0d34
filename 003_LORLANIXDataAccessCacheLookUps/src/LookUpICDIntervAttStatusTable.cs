/*
 * Holds rows keyed by RecordId: NewRow builds each from a value array, LookUpRows exposes Rows as
 * ICachedLookUpRow, and FindByKey hands its int key unchanged to FindByRecordId.
 */
using System.Collections.Generic;
using LORLANIX.Utils;

namespace LORLANIX.DataAccess.Cache.LookUps
{
	/// <summary>
	/// Caches a LookUpICDIntervAttStatus table.
	/// </summary>
	public class LookUpICDIntervAttStatusTable : RecordIdTable<LookUpICDIntervAttStatusRow>, ICachedLookUpTable
	{
		public override LookUpICDIntervAttStatusRow NewRow(object[] values)
		{
			return new LookUpICDIntervAttStatusRow(values);
		}

		public IEnumerable<ICachedLookUpRow> LookUpRows => Rows;

		public ICachedLookUpRow FindByKey(int key)
		{
			return FindByRecordId(key);
		}
	}
}
