/*
 * Holds rows keyed by RecordId: NewRow builds each from a value array, LookUpRows exposes Rows as
 * ICachedLookUpRow, and FindByKey hands its int key unchanged to FindByRecordId.
 */
using System.Collections.Generic;
using LORLANIX.Utils;

namespace LORLANIX.DataAccess.Cache.LookUps
{
	/// <summary>
	/// Caches a LookUpICDInterventionsVALREFEN table.
	/// </summary>
	public class LookUpICDInterventionsVALREFENTable : RecordIdTable<LookUpICDInterventionsVALREFENRow>, ICachedLookUpTable
	{
		public override LookUpICDInterventionsVALREFENRow NewRow(object[] values)
		{
			return new LookUpICDInterventionsVALREFENRow(values);
		}

		public IEnumerable<ICachedLookUpRow> LookUpRows => Rows;

		public ICachedLookUpRow FindByKey(int key)
		{
			return FindByRecordId(key);
		}
	}
}
