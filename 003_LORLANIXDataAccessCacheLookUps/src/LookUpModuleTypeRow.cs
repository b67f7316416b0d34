/*
 * Turns one positional value array of twelve entries into an immutable lookup row: record id,
 * region and hospital ids, filter link, user and validate codes and descriptions, note, validity
 * range and InterfaceOut.
 */
using System;

namespace LORLANIX.DataAccess.Cache.LookUps
{
    public class LookUpModuleTypeRow : RecordIdRow, ICachedLookUpRow
    {
        /// <summary>
        /// Fields are read by fixed index 0 to 11, so the source column order must match exactly; a
        /// DBNull at position 9 or 10 makes Convert.ToDateTime throw.
        /// </summary>
        public LookUpModuleTypeRow(object[] values)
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
            ValidFrom = Convert.ToDateTime(GetValue(values, 9));
            ValidTo = Convert.ToDateTime(GetValue(values, 10));
            InterfaceOut = Convert.ToString(GetValue(values, 11));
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

        public String InterfaceOut { get; }
    }
}
