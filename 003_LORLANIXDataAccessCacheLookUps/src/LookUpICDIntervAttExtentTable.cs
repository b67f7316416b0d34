/*
 * Holds rows keyed by RecordId: NewRow builds each from a value array, LookUpRows exposes Rows as
 * ICachedLookUpRow, and FindByKey hands its int key unchanged to FindByRecordId.
 */
using System.Collections.Generic;
using LORLANIX.Utils;

namespace LORLANIX.DataAccess.Cache.LookUps
{
	/// <summary>
	/// Caches a LookUpICDIntervAttExtent table.
	/// </summary>
	public class LookUpICDIntervAttExtentTable : RecordIdTable<LookUpICDIntervAttExtentRow>, ICachedLookUpTable
	{
		public override LookUpICDIntervAttExtentRow NewRow(object[] values)
		{
			return new LookUpICDIntervAttExtentRow(values);
		}

		public IEnumerable<ICachedLookUpRow> LookUpRows => Rows;

		public ICachedLookUpRow FindByKey(int key)
		{
			return FindByRecordId(key);
		}
	}
}
