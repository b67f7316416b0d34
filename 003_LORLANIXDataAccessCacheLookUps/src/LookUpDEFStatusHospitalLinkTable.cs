using System;

namespace LORLANIX.DataAccess.Cache.LookUps
{
    /// <summary>
    /// Status hospital-link row. The LookUpHospitalLinkRow base constructor reads every column.
    /// </summary>
    public class LookUpDEFStatusHospitalLinkRow : LookUpHospitalLinkRow
    {
        public LookUpDEFStatusHospitalLinkRow(Object[] values)
        : base(values)
        {
        }
    }

    /// <summary>
    /// Separate hospital-link table type for statuses. NewRow supplies the concrete row.
    /// </summary>
    public class  LookUpDEFStatusHospitalLinkTable : LookUpHospitalLinkTable<LookUpDEFStatusHospitalLinkRow>
    {
        public override LookUpDEFStatusHospitalLinkRow NewRow(object[] values)
        {
            return new LookUpDEFStatusHospitalLinkRow(values);
        }
    }
}
