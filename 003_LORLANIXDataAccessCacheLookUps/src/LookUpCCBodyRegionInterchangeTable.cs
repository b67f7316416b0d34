/*
 * Maps a two-value array, record id at position 0 and interface code string at position 1, into a
 * row. It gives the generic interface table the NewRow factory it cannot supply for its own type
 * parameter.
 */
using System;

namespace LORLANIX.DataAccess.Cache.LookUps
{
    public class LookUpCCBodyRegionInterchangeRow : LookUpInterfaceRow, ICachedLookUpInterfaceRow
    {
        #region Constructors

        public LookUpCCBodyRegionInterchangeRow(object[] values)
        {
            RecordId = Convert.ToInt32(GetValue(values, 0));
            InterfaceCode = Convert.ToString(GetValue(values, 1));
        }
        #endregion
    }
    public class LookUpCCBodyRegionInterchangeTable : LookUpInterfaceTable<LookUpCCBodyRegionInterchangeRow>, ICachedLookUpInterfaceTable
    {
        #region Constructors

        public override LookUpCCBodyRegionInterchangeRow NewRow(object[] values)
        {
            return (new LookUpCCBodyRegionInterchangeRow(values));
        }
        #endregion
    }
}
