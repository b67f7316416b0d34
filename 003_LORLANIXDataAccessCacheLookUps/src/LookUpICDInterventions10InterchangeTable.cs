/*
 * NewRow is this table's factory override, turning each raw value array into a typed
 * LookUpICDInterventions10InterchangeRow through that row's positional constructor.
 */
using LORLANIX.Utils;

namespace LORLANIX.DataAccess.Cache.LookUps
{
	/// <summary>
	/// Caches a LookUpICDInterventions10Interchange table.
	/// </summary>
	public class LookUpICDInterventions10InterchangeTable : LookUpInterfaceTable<LookUpICDInterventions10InterchangeRow>, ICachedLookUpInterfaceTable
	{
		public override LookUpICDInterventions10InterchangeRow NewRow(object[] values)
		{
			return new LookUpICDInterventions10InterchangeRow(values);
		}
	}
}
