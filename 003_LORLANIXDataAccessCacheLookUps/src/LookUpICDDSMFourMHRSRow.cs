/*
 * Cached lookup row read from twelve positional values, with get-only properties fixed at
 * construction. Indices 9 and 10 supply ValidFrom and ValidTo, which WhereDateIsValid tests
 * inclusively. UserCode and UserDescription, at indices 4 and 6, are the values read by the
 * ordering helpers and by MapToElement. Through Convert, a null from GetValue becomes 0, an empty
 * string or DateTime.MinValue. A value that cannot convert throws, and no row is made.
 */
using System;

namespace LORLANIX.DataAccess.Cache.LookUps
{
    public class LookUpICDDSMFourMHRSRow : RecordIdRow, ICachedLookUpRow
    {
        public LookUpICDDSMFourMHRSRow(object[] values)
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

        public int RegionId { get; }

        public int HospitalId { get; }

        public string FilterLink { get; }

        public string UserCode { get; }

        public string ValidateCode { get; }

        public string UserDescription { get; }

        public string ValidateDescription { get; }

        public string LookUpNote { get; }

        public DateTime ValidFrom { get; }

        public DateTime ValidTo { get; }

        public string InterfaceOut { get; }

    }
}
