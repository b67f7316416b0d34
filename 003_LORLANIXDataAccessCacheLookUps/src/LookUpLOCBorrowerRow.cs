/*
 * Holds one cached LOC borrower lookup record as read-only, typed properties built from a
 * positional array of column values. The constructor pulls each column through the inherited
 * GetValue helper and converts it with System.Convert. The array's order, not any column name,
 * decides which value lands in which property.
 */
using System;

namespace LORLANIX.DataAccess.Cache.LookUps
{
    public class LookUpLOCBorrowerRow : RecordIdRow, ICachedLookUpRow
    {
        public LookUpLOCBorrowerRow(object[] values)
        {
            // Indexes 0 to 19 map to RecordId and then to the properties below in their declared
            // order, so a reordered source array shifts every later value into the wrong property.
            RecordId = Convert.ToInt32(GetValue(values, 0));
            RegionId = Convert.ToInt32(GetValue(values, 1));
            HospitalId = Convert.ToInt32(GetValue(values, 2));
            FilterLink = Convert.ToString(GetValue(values, 3));
            UserCode = Convert.ToString(GetValue(values, 4));
            ValidateCode = Convert.ToString(GetValue(values, 5));
            UserDescription = Convert.ToString(GetValue(values, 6));
            ValidateDescription = Convert.ToString(GetValue(values, 7));
            LookUpNote = Convert.ToString(GetValue(values, 8));
            // Convert.ToDateTime turns null into DateTime.MinValue and parses strings with the
            // current culture.
            ValidFrom = Convert.ToDateTime(GetValue(values, 9));
            ValidTo = Convert.ToDateTime(GetValue(values, 10));
            Address = Convert.ToString(GetValue(values, 11));
            City = Convert.ToString(GetValue(values, 12));
            Province = Convert.ToString(GetValue(values, 13));
            Postal = Convert.ToString(GetValue(values, 14));
            Contact = Convert.ToString(GetValue(values, 15));
            Phone = Convert.ToString(GetValue(values, 16));
            Location = Convert.ToInt32(GetValue(values, 17));
            RequestPriority = Convert.ToInt32(GetValue(values, 18));
            InterfaceOut = Convert.ToString(GetValue(values, 19));
        }
        /// <summary>
        /// These properties have only getters, so their values are fixed once the constructor has
        /// run.
        /// </summary>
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
        public string Address { get; }
        public string City { get; }
        public string Province { get; }
        public string Postal { get; }
        public string Contact { get; }
        public string Phone { get; }
        public int Location { get; }
        public int RequestPriority { get; }
        public string InterfaceOut { get; }

    }
}
