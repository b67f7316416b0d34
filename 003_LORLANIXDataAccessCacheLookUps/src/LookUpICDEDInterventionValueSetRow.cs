/*
 * Cached intervention lookup row read from eighteen positional values, with get-only properties
 * set once in the constructor. Indices 0 to 6 match the shared lookup layout. From index 7 onward,
 * the extra fields push the later shared fields to higher indices. Through Convert, a null from
 * GetValue becomes 0, an empty string or DateTime.MinValue.
 */
using System;

namespace LORLANIX.DataAccess.Cache.LookUps
{
    public class LookUpICDEDInterventionValueSetRow : RecordIdRow, ICachedLookUpRow
    {
        public LookUpICDEDInterventionValueSetRow(object[] values)
        {
            RecordId = Convert.ToInt32(GetValue(values, 0));
            RegionId = Convert.ToInt32(GetValue(values, 1));
            HospitalId = Convert.ToInt32(GetValue(values, 2));
            FilterLink = Convert.ToString(GetValue(values, 3));
            UserCode = Convert.ToString(GetValue(values, 4));
            ValidateCode = Convert.ToString(GetValue(values, 5));
            UserDescription = Convert.ToString(GetValue(values, 6));
            // ShortDescription at index 7 moves ValidateDescription to index 8, one place later
            // than in the twelve-value rows.
            ShortDescription = Convert.ToString(GetValue(values, 7));
            ValidateDescription = Convert.ToString(GetValue(values, 8));
            // InterventionType is converted to an int, so the source column must hold a numeric
            // value; text such as "A" throws when converted.
            InterventionType = Convert.ToInt32(GetValue(values, 9));
            LookUpNote = Convert.ToString(GetValue(values, 10));
            // Because of the inserted fields, the validity range comes from indices 11 and 12
            // rather than 9 and 10.
            ValidFrom = Convert.ToDateTime(GetValue(values, 11));
            ValidTo = Convert.ToDateTime(GetValue(values, 12));
            // InterfaceIn at index 13 comes before InterfaceOut at index 14. The three text fields
            // after InterfaceOut close the layout.
            InterfaceIn = Convert.ToString(GetValue(values, 13));
            InterfaceOut = Convert.ToString(GetValue(values, 14));
            SNOMED_CT_CA_conceptID = Convert.ToString(GetValue(values, 15));
            DescriptionID = Convert.ToString(GetValue(values, 16));
            SCTdescription = Convert.ToString(GetValue(values, 17));
        }

        public int RegionId { get; }

        public int HospitalId { get; }

        public string FilterLink { get; }

        public string UserCode { get; }

        public string ValidateCode { get; }

        public string UserDescription { get; }

        public string ShortDescription { get; }

        public string ValidateDescription { get; }

        public int InterventionType { get; }

        public string LookUpNote { get; }

        public DateTime ValidFrom { get; }

        public DateTime ValidTo { get; }

        public string InterfaceIn { get; }

        public string InterfaceOut { get; }

        public string SNOMED_CT_CA_conceptID { get; }

        public string DescriptionID { get; }

        public string SCTdescription { get; }

    }
}
