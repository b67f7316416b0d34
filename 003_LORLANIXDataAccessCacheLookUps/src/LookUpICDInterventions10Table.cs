/*
 * Holds rows keyed by RecordId: NewRow builds each from a value array, LookUpRows exposes Rows as
 * ICachedLookUpRow, and FindByKey hands its int key unchanged to FindByRecordId.
 */
using System.Collections.Generic;
using LORLANIX.Utils;

namespace LORLANIX.DataAccess.Cache.LookUps
{
	/// <summary>
	/// Caches a LookUpICDInterventions10 table.
	/// </summary>
	public class LookUpICDInterventions10Table : RecordIdTable<LookUpICDInterventions10Row>, ICachedLookUpTable
	{
		public override LookUpICDInterventions10Row NewRow(object[] values)
		{
			return new LookUpICDInterventions10Row(values);
		}

		public IEnumerable<ICachedLookUpRow> LookUpRows => Rows;

		public ICachedLookUpRow FindByKey(int key)
		{
			return FindByRecordId(key);
		}
	}
}
