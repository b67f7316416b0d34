using System;

namespace LORLANIX.DataAccess.Cache.LookUps
{
    /// <summary>
    /// Topography hospital-link row. The base LookUpHospitalLinkRow constructor reads every column.
    /// </summary>
    public class LookUpCCTopographysHospitalLinkRow : LookUpHospitalLinkRow
    {
        public LookUpCCTopographysHospitalLinkRow(Object[] values)
        : base(values)
        {
        }
    }

    /// <summary>
    /// Separate hospital-link table type for topographies. NewRow supplies the concrete row.
    /// </summary>
    public class  LookUpCCTopographysHospitalLinkTable : LookUpHospitalLinkTable<LookUpCCTopographysHospitalLinkRow>
    {
        public override LookUpCCTopographysHospitalLinkRow NewRow(object[] values)
        {
            return new LookUpCCTopographysHospitalLinkRow(values);
        }
    }
}
