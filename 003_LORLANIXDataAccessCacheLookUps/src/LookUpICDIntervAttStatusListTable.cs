/*
 * From construction the table holds a one-to-many index, built by IndexFactory over this table and
 * keyed by each row's InterventionID; NewRow makes the typed rows from value arrays.
 */
using LORLANIX.Utils;

namespace LORLANIX.DataAccess.Cache.LookUps
{
	/// <summary>
	/// Caches a LookUpICDIntervAttStatusList table.
	/// </summary>
	public class LookUpICDIntervAttStatusListTable : LookUpListFilterTable<LookUpICDIntervAttStatusListRow>, ICachedLookUpListFilterTable
	{
		public LookUpICDIntervAttStatusListTable()
		{
			listFilterIndex = IndexFactory.OneToMany<int, LookUpICDIntervAttStatusListRow>(
			this,
			r => r.InterventionID);
		}

		public override LookUpICDIntervAttStatusListRow NewRow(object[] values)
		{
			return new LookUpICDIntervAttStatusListRow(values);
		}
	}
}
