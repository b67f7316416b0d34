using System;

namespace LORLANIX.DataAccess.Cache.LookUps
{
    /// <summary>
    /// Institution hospital-link row. The base LookUpHospitalLinkRow constructor reads every
    /// column.
    /// </summary>
    public class LookUpInstitutionHospitalLinkRow : LookUpHospitalLinkRow
    {
        public LookUpInstitutionHospitalLinkRow(Object[] values)
        : base(values)
        {
        }
    }

    /// <summary>
    /// Separate hospital-link table type for institutions. NewRow supplies the concrete row.
    /// </summary>
    public class  LookUpInstitutionHospitalLinkTable : LookUpHospitalLinkTable<LookUpInstitutionHospitalLinkRow>
    {
        public override LookUpInstitutionHospitalLinkRow NewRow(object[] values)
        {
            return new LookUpInstitutionHospitalLinkRow(values);
        }
    }
}
