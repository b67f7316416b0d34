/*
 * Turns one positional value array of seventeen entries into an immutable lookup row. It carries
 * the common lookup columns and validity dates plus the AmCare fields, InterfaceOut, ClinicLite
 * and IntervLocationNACRS, all set once in the constructor.
 */
using System;

namespace LORLANIX.DataAccess.Cache.LookUps
{
    public class LookUpMISCodesRow : RecordIdRow, ICachedLookUpRow
    {
        /// <summary>
        /// Indexes run 0 to 16 in a fixed order; any change to the source column list must be
        /// mirrored here position by position.
        /// </summary>
        public LookUpMISCodesRow(object[] values)
        {
            RecordId = Convert.ToInt32(GetValue(values, 0));
            RegionId = Convert.ToInt32(GetValue(values, 1));
            HospitalId = Convert.ToInt32(GetValue(values, 2));
            FilterLink = Convert.ToString(GetValue(values, 3));
            UserCode = Convert.ToString(GetValue(values, 4));
            ValidateCode = Convert.ToString(GetValue(values, 5));
            UserDescription = Convert.ToString(GetValue(values, 6));
            ValidateDescription = Convert.ToString(GetValue(values, 7));
            LookUpNote = Convert.ToString(GetValue(values, 8));
            // A DBNull at position 9 or 10 makes Convert.ToDateTime throw InvalidCastException.
            ValidFrom = Convert.ToDateTime(GetValue(values, 9));
            ValidTo = Convert.ToDateTime(GetValue(values, 10));
            AmCareTypeCode = Convert.ToString(GetValue(values, 11));
            AmCareGroup = Convert.ToString(GetValue(values, 12));
            // Convert.ToInt32 rounds a fractional number half to even, so 2.5 at position 13 gives
            // 2 and 3.5 gives 4; a non-numeric string throws FormatException.
            AmCareType = Convert.ToInt32(GetValue(values, 13));
            // InterfaceOut sits at position 14 here, after the AmCare columns, not at position 11
            // as in the plainer lookup rows.
            InterfaceOut = Convert.ToString(GetValue(values, 14));
            ClinicLite = Convert.ToInt32(GetValue(values, 15));
            IntervLocationNACRS = Convert.ToInt32(GetValue(values, 16));
        }

        public Int32 RegionId { get; }

        public Int32 HospitalId { get; }

        public String FilterLink { get; }

        public String UserCode { get; }

        public String ValidateCode { get; }

        public String UserDescription { get; }

        public String ValidateDescription { get; }

        public String LookUpNote { get; }

        public DateTime ValidFrom { get; }

        public DateTime ValidTo { get; }

        public String AmCareTypeCode { get; }

        public String AmCareGroup { get; }

        public Int32 AmCareType { get; }

        public String InterfaceOut { get; }

        public Int32 ClinicLite { get; }

        public Int32 IntervLocationNACRS { get; }
    }
}
