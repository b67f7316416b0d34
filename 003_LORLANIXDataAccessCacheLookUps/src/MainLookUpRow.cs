/*
 * Builds a full lookup row from a positional value array, as used by the table's NewRow, and
 * exposes every field read-only. Values are converted with Convert, so integer and date fields
 * accept any convertible source type.
 */
using System;

namespace LORLANIX.DataAccess.Cache.LookUps
{
    public class MainLookUpRow : LookUpIdRow, ICachedLookUpRow
    {
        public MainLookUpRow()
        {
        }

        /// <summary>
        /// The array order is fixed: record id, region, hospital, filter link, user code, validate
        /// code, user and validate descriptions, note, valid from, valid to, interface out, and
        /// lookup id at index 12. Moving a column in the source shifts every field that follows it.
        /// </summary>
        public MainLookUpRow(object[] values)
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
            LookUpId = Convert.ToInt32(GetValue(values, 12));
        }

        public int RegionId { get; private set; }

        public int HospitalId { get; private set; }

        public string FilterLink { get; private set; }

        public string UserCode { get; private set; }

        public string ValidateCode { get; private set; }
        
        public string InterfaceOut { get; private set; }

        public string UserDescription { get; private set; }

        public string ValidateDescription { get; private set; }

        public string LookUpNote { get; private set; }

        public DateTime ValidFrom { get; private set; }

        public DateTime ValidTo { get; private set; }

        public int? LORLANIX{ get; private set; }

        public int? W2Code { get; private set; }
        /// <summary>
        /// Builds a short debug label; for example, lookup id 7, user code ABC and record id 42
        /// give "LookUpID7;UserCode:ABC;RecordID:42".
        /// </summary>
        public override string ToString()
        {
            return $"LookUpID{LookUpId};UserCode:{UserCode};RecordID:{RecordId}";
        }
    }
}
