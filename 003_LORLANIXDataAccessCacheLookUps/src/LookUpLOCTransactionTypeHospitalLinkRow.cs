/*
 * Maps a two-value array to a hospital-link row for transaction types: index 0 becomes the record
 * id and index 1 the integer HospitalLink.
 */
using System;

namespace LORLANIX.DataAccess.Cache.LookUps
{
    public class LookUpLOCTransactionTypeHospitalLinkRow : LookUpHospitalLinkRow, ICachedLookUpHospitalLinkRow
    {
        public LookUpLOCTransactionTypeHospitalLinkRow(object[] values)
        {
            this.RecordId = Convert.ToInt32(GetValue(values, 0));
            this.HospitalLink = Convert.ToInt32(GetValue(values, 1));
        }


    }
}
