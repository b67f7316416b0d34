using System;

namespace LORLANIX.DataAccess.Cache.LookUps
{
    /// <summary>
    /// Deficiency code hospital-link row. All of its columns are read by the LookUpHospitalLinkRow
    /// base constructor.
    /// </summary>
    public class LookUpDEFDeficiencyCodeHospitalLinkRow : LookUpHospitalLinkRow
    {
        public LookUpDEFDeficiencyCodeHospitalLinkRow(Object[] values)
        : base(values)
        {
        }
    }

    /// <summary>
    /// Separate hospital-link table type for deficiency codes. NewRow supplies the concrete row.
    /// </summary>
    public class  LookUpDEFDeficiencyCodeHospitalLinkTable : LookUpHospitalLinkTable<LookUpDEFDeficiencyCodeHospitalLinkRow>
    {
        public override LookUpDEFDeficiencyCodeHospitalLinkRow NewRow(object[] values)
        {
            return new LookUpDEFDeficiencyCodeHospitalLinkRow(values);
        }
    }
}
