/*
 * From construction the table holds a one-to-many index, built by IndexFactory over this table and
 * keyed by each row's InterventionID; NewRow makes the typed rows from value arrays.
 */
using LORLANIX.Utils;

namespace LORLANIX.DataAccess.Cache.LookUps
{
	/// <summary>
	/// Caches a LookUpICDIntervAttExtentList table.
	/// </summary>
	public class LookUpICDIntervAttExtentListTable : LookUpListFilterTable<LookUpICDIntervAttExtentListRow>, ICachedLookUpListFilterTable
	{
		public LookUpICDIntervAttExtentListTable()
		{
			listFilterIndex = IndexFactory.OneToMany<int, LookUpICDIntervAttExtentListRow>(
			this,
			r => r.InterventionID);
		}

		public override LookUpICDIntervAttExtentListRow NewRow(object[] values)
		{
			return new LookUpICDIntervAttExtentListRow(values);
		}
	}
}
