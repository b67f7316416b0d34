/*
 * From construction the table holds a one-to-many index, built by IndexFactory over this table and
 * keyed by each row's InterventionID, so rows sharing an intervention share a key; NewRow makes
 * the typed rows.
 */
using LORLANIX.Utils;

namespace LORLANIX.DataAccess.Cache.LookUps
{
	/// <summary>
	/// Caches a LookUpICDIntervAttLocationList table.
	/// </summary>
	public class LookUpICDIntervAttLocationListTable : LookUpListFilterTable<LookUpICDIntervAttLocationListRow>, ICachedLookUpListFilterTable
	{
		public LookUpICDIntervAttLocationListTable()
		{
			listFilterIndex = IndexFactory.OneToMany<int, LookUpICDIntervAttLocationListRow>(
			this,
			r => r.InterventionID);
		}

		public override LookUpICDIntervAttLocationListRow NewRow(object[] values)
		{
			return new LookUpICDIntervAttLocationListRow(values);
		}
	}
}
