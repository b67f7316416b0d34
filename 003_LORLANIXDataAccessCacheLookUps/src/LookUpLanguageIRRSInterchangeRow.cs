/*
 * Maps a two-value array to an interface row: index 0 becomes the integer record id and index 1
 * the InterfaceCode string.
 */
using System;

namespace LORLANIX.DataAccess.Cache.LookUps
{
    public class LookUpLanguageIRRSInterchangeRow : LookUpInterfaceRow, ICachedLookUpInterfaceRow
    {
        public LookUpLanguageIRRSInterchangeRow(object[] values)
        {
            this.RecordId = Convert.ToInt32(GetValue(values, 0));
            this.InterfaceCode = Convert.ToString(GetValue(values, 1));
        }


    }
}
