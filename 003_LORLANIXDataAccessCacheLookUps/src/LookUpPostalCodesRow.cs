/*
 * Turns one positional value array of thirteen entries into an immutable lookup row: the common
 * lookup columns and validity range, then DefaultResidenceCode and InterfaceOut, all set once in
 * the constructor.
 */
using System;

namespace LORLANIX.DataAccess.Cache.LookUps
{
    public class LookUpPostalCodesRow : RecordIdRow, ICachedLookUpRow
    {
        /// <summary>
        /// Fields are read by fixed index 0 to 12, so the source column order must match exactly.
        /// </summary>
        public LookUpPostalCodesRow(object[] values)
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
            DefaultResidenceCode = Convert.ToString(GetValue(values, 11));
            // InterfaceOut sits at position 12 here, one past DefaultResidenceCode, not at 11 as
            // in the plainer lookup rows.
            InterfaceOut = Convert.ToString(GetValue(values, 12));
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

        public String DefaultResidenceCode { get; }

        public String InterfaceOut { get; }
    }
}
