/*
 * NewRow is this table's factory override, turning each raw value array into a typed
 * LookUpICDIntervAttStatusInterchangeRow through that row's positional constructor.
 */
using LORLANIX.Utils;

namespace LORLANIX.DataAccess.Cache.LookUps
{
	/// <summary>
	/// Caches a LookUpICDIntervAttStatusInterchange table.
	/// </summary>
	public class LookUpICDIntervAttStatusInterchangeTable : LookUpInterfaceTable<LookUpICDIntervAttStatusInterchangeRow>, ICachedLookUpInterfaceTable
	{
		public override LookUpICDIntervAttStatusInterchangeRow NewRow(object[] values)
		{
			return new LookUpICDIntervAttStatusInterchangeRow(values);
		}
	}
}
