/*
 * NewRow is this table's factory override, turning each raw value array into a typed
 * LookUpICDIntervAttLocationInterchangeRow through that row's positional constructor.
 */
using LORLANIX.Utils;

namespace LORLANIX.DataAccess.Cache.LookUps
{
	/// <summary>
	/// Caches a LookUpICDIntervAttLocationInterchange table.
	/// </summary>
	public class LookUpICDIntervAttLocationInterchangeTable : LookUpInterfaceTable<LookUpICDIntervAttLocationInterchangeRow>, ICachedLookUpInterfaceTable
	{
		public override LookUpICDIntervAttLocationInterchangeRow NewRow(object[] values)
		{
			return new LookUpICDIntervAttLocationInterchangeRow(values);
		}
	}
}
