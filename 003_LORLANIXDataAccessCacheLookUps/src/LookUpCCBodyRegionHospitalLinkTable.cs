/*
 * Wraps a two-value array, record id then integer hospital link, into a row. It also gives the
 * generic hospital-link table the NewRow factory it needs, because a type parameter cannot be
 * constructed with arguments.
 */
using System;

namespace LORLANIX.DataAccess.Cache.LookUps
{
    public class LookUpCCBodyRegionHospitalLinkRow : LookUpHospitalLinkRow, ICachedLookUpHospitalLinkRow
    {
        #region Constructors

        public LookUpCCBodyRegionHospitalLinkRow(object[] values)
        {
            RecordId = Convert.ToInt32(GetValue(values, 0));
            HospitalLink = Convert.ToInt32(GetValue(values, 1));
        }
        #endregion
    }
    public class LookUpCCBodyRegionHospitalLinkTable : LookUpHospitalLinkTable<LookUpCCBodyRegionHospitalLinkRow>, ICachedLookUpHospitalLinkTable
    {
        #region Constructors

        public override LookUpCCBodyRegionHospitalLinkRow NewRow(object[] values)
        {
            return (new LookUpCCBodyRegionHospitalLinkRow(values));
        }
        #endregion
    }
}
