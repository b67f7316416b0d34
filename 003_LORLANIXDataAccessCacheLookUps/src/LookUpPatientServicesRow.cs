/*
 * Turns one positional value array of fourteen entries into an immutable lookup row: the common
 * lookup columns and validity range, then Department, DefaultProject and InterfaceOut, all set
 * once in the constructor.
 */
using System;

namespace LORLANIX.DataAccess.Cache.LookUps
{
    public class LookUpPatientServicesRow : RecordIdRow, ICachedLookUpRow
    {
        /// <summary>
        /// Fields are read by fixed index 0 to 13; the source must list columns in exactly this
        /// order.
        /// </summary>
        public LookUpPatientServicesRow(object[] values)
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
            Department = Convert.ToString(GetValue(values, 11));
            // Convert.ToInt32 rounds a fractional value half to even, so 2.5 becomes 2; a
            // non-numeric string throws FormatException.
            DefaultProject = Convert.ToInt32(GetValue(values, 12));
            // InterfaceOut is last here, at position 13, after Department and DefaultProject.
            InterfaceOut = Convert.ToString(GetValue(values, 13));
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

        public String Department { get; }

        public Int32 DefaultProject { get; }

        public String InterfaceOut { get; }
    }
}
