/*
 * NewRow is this table's factory override, turning each raw value array into a typed
 * LookUpICDInterventionsVALREFENInterchangeRow through that row's positional constructor.
 */
using LORLANIX.Utils;

namespace LORLANIX.DataAccess.Cache.LookUps
{
	/// <summary>
	/// Caches a LookUpICDInterventionsVALREFENInterchange table.
	/// </summary>
	public class LookUpICDInterventionsVALREFENInterchangeTable : LookUpInterfaceTable<LookUpICDInterventionsVALREFENInterchangeRow>, ICachedLookUpInterfaceTable
	{
		public override LookUpICDInterventionsVALREFENInterchangeRow NewRow(object[] values)
		{
			return new LookUpICDInterventionsVALREFENInterchangeRow(values);
		}
	}
}
