/*
 * NewRow is this table's factory override, turning each raw value array into a typed
 * LookUpICDIntervAttExtentInterchangeRow through that row's positional constructor.
 */
using LORLANIX.Utils;

namespace LORLANIX.DataAccess.Cache.LookUps
{
	/// <summary>
	/// Caches a LookUpICDIntervAttExtentInterchange table.
	/// </summary>
	public class LookUpICDIntervAttExtentInterchangeTable : LookUpInterfaceTable<LookUpICDIntervAttExtentInterchangeRow>, ICachedLookUpInterfaceTable
	{
		public override LookUpICDIntervAttExtentInterchangeRow NewRow(object[] values)
		{
			return new LookUpICDIntervAttExtentInterchangeRow(values);
		}
	}
}
