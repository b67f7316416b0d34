/*
 * Immutable HOSP lookup record built from ten positional values, starting with the record id and
 * ending with InterfaceOut. Its get-only properties are set only in the constructor. Each property
 * reads a fixed index, so the value array must follow this column order exactly. Through Convert,
 * a null from GetValue becomes 0, an empty string or DateTime.MinValue.
 */
using System;

namespace LORLANIX.DataAccess.Cache.LookUps
{
    public class LookUpHOSPLookUpRow : RecordIdRow
    {
        public LookUpHOSPLookUpRow(object[] values)
        {
            RecordId = Convert.ToInt32(GetValue(values, 0));
            RegionId = Convert.ToInt32(GetValue(values, 1));
            UserCode = Convert.ToString(GetValue(values, 2));
            ValidateCode = Convert.ToString(GetValue(values, 3));
            UserDescription = Convert.ToString(GetValue(values, 4));
            ValidateDescription = Convert.ToString(GetValue(values, 5));
            LookUpNote = Convert.ToString(GetValue(values, 6));
            ValidFrom = Convert.ToDateTime(GetValue(values, 7));
            ValidTo = Convert.ToDateTime(GetValue(values, 8));
            InterfaceOut = Convert.ToString(GetValue(values, 9));
        }

        public int RegionId { get; }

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
