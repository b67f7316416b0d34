/*
 * Cached diagnosis lookup row read from twenty-seven positional values. Indices 0 to 10 follow the
 * shared lookup layout. Indices 11 to 25 carry the diagnosis-specific fields, and InterfaceOut
 * moves to the last index, 26. Every property is get-only and set once in the constructor.
 */
using System;

namespace LORLANIX.DataAccess.Cache.LookUps
{
    public class LookUpICDDiagnosis10Row : RecordIdRow, ICachedLookUpRow
    {
        public LookUpICDDiagnosis10Row(object[] values)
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
            // From here the layout differs from the twelve-value rows. Index 11 holds Sector, not
            // InterfaceOut, so a value array built for that shorter layout would put every later
            // field in the wrong place.
            Sector = Convert.ToString(GetValue(values, 11));
            ShortDescription = Convert.ToString(GetValue(values, 12));
            CIHIFlag = Convert.ToString(GetValue(values, 13));
            MRDxFlag = Convert.ToString(GetValue(values, 14));
            NewbornFlag = Convert.ToString(GetValue(values, 15));
            DxTypeFlag = Convert.ToString(GetValue(values, 16));
            Gender = Convert.ToString(GetValue(values, 17));
            // Convert.ToInt32 rounds a fractional double to the nearest even number: 2.5 becomes 2
            // and 3.5 becomes 4. A null from GetValue becomes 0.
            AgeLow = Convert.ToInt32(GetValue(values, 18));
            AgeHigh = Convert.ToInt32(GetValue(values, 19));
            ICDNotes = Convert.ToString(GetValue(values, 20));
            ICD9 = Convert.ToString(GetValue(values, 21));
            ICD9cm = Convert.ToString(GetValue(values, 22));
            ICDLink = Convert.ToInt32(GetValue(values, 23));
            // IsDischarge is held as an int rather than a bool; Convert.ToInt32 turns a boolean
            // true into 1.
            IsDischarge = Convert.ToInt32(GetValue(values, 24));
            ProjectLink = Convert.ToInt32(GetValue(values, 25));
            InterfaceOut = Convert.ToString(GetValue(values, 26));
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

        public string Sector { get; }

        public string ShortDescription { get; }

        public string CIHIFlag { get; }

        public string MRDxFlag { get; }

        public string NewbornFlag { get; }

        public string DxTypeFlag { get; }

        public string Gender { get; }

        public int AgeLow { get; }

        public int AgeHigh { get; }

        public string ICDNotes { get; }

        public string ICD9 { get; }

        public string ICD9cm { get; }

        public int ICDLink { get; }

        public int IsDischarge { get; }

        public int ProjectLink { get; }

        public string InterfaceOut { get; }
    }
}
