using System;

namespace LORLANIX.DataAccess.Cache.LookUps
{
    /// <summary>
    /// Presenting complaint hospital-link row. Every column is read by the LookUpHospitalLinkRow
    /// base constructor.
    /// </summary>
    public class LookUpEDPresentingComplaintsHospitalLinkRow : LookUpHospitalLinkRow
    {
        public LookUpEDPresentingComplaintsHospitalLinkRow(Object[] values)
        : base(values)
        {
        }
    }

    /// <summary>
    /// Separate hospital-link table type for presenting complaints. NewRow supplies the concrete
    /// row.
    /// </summary>
    public class  LookUpEDPresentingComplaintsHospitalLinkTable : LookUpHospitalLinkTable<LookUpEDPresentingComplaintsHospitalLinkRow>
    {
        public override LookUpEDPresentingComplaintsHospitalLinkRow NewRow(object[] values)
        {
            return new LookUpEDPresentingComplaintsHospitalLinkRow(values);
        }
    }
}
