using System;

namespace LORLANIX.DataAccess.Cache.LookUps
{
    /// <summary>
    /// Institution region-link row. The base LookUpRegionLinkRow constructor reads all columns.
    /// </summary>
    public class LookUpInstitutionRegionLinkRow : LookUpRegionLinkRow
    {
        public LookUpInstitutionRegionLinkRow(Object[] values)
            : base(values)
        {
        }
    }

    /// <summary>
    /// Separate region-link table type for institutions. NewRow supplies the concrete row.
    /// </summary>
    public class LookUpInstitutionRegionLinkTable : LookUpRegionLinkTable<LookUpInstitutionRegionLinkRow>
    {
        public override LookUpInstitutionRegionLinkRow NewRow(object[] values)
        {
            return new LookUpInstitutionRegionLinkRow(values);
        }
    }
}
