/*
 * Maps a two-value array to a hospital-link row: index 0 becomes the integer record id and index 1
 * the HospitalLink.
 */
using System;

namespace LORLANIX.DataAccess.Cache.LookUps
{
    public class LookUpLanguagesHospitalLinkRow : LookUpHospitalLinkRow, ICachedLookUpHospitalLinkRow
    {
        public LookUpLanguagesHospitalLinkRow(object[] values)
        {
            this.RecordId = Convert.ToInt32(GetValue(values, 0));
            this.HospitalLink = Convert.ToInt32(GetValue(values, 1));
        }


    }
}
