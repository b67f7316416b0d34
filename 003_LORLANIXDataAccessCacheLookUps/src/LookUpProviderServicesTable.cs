/*
 * Builds immutable provider service rows from a 14-value positional array and stores them in a
 * table keyed by RecordId. The row constructor fills each property by index. The table meets the
 * generic lookup interface by exposing its rows as ICachedLookUpRow and sending FindByKey to the
 * RecordId search. The first eleven columns follow the same layout as the other lookup rows.
 */
using System;
using System.Collections.Generic;

namespace LORLANIX.DataAccess.Cache.LookUps
{

    public class LookUpProviderServicesRow : RecordIdRow, ICachedLookUpRow
    {
        /// <summary>
        /// Needs at least 14 values, indices 0 to 13. A conversion failure in any column aborts the
        /// whole row.
        /// </summary>
        public LookUpProviderServicesRow(object[] values)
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
            // Columns 11 and 12 are read as ints, so a null value gives 0.
            W2CodeI = Convert.ToInt32(GetValue(values, 11));
            W2CodeA = Convert.ToInt32(GetValue(values, 12));
            // Column 13 is the last one read.
            InterfaceOut = Convert.ToString(GetValue(values, 13));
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

        public int W2CodeI { get; }

        public int W2CodeA { get; }

        public string InterfaceOut { get; }
    }

    public class LookUpProviderServicesTable : RecordIdTable<LookUpProviderServicesRow>, ICachedLookUpTable 
    {
        public override LookUpProviderServicesRow NewRow(object[] values)
        {
            return new LookUpProviderServicesRow(values);
        }

        /// <summary>
        /// Hands out the stored rows through the interface type, so generic lookup code can
        /// enumerate them.
        /// </summary>
        public IEnumerable<ICachedLookUpRow> LookUpRows => Rows;

        /// <summary>
        /// The key is the RecordId from column 0.
        /// </summary>
        public ICachedLookUpRow FindByKey(int key)
        {
            return FindByRecordId(key);
        }
    }
    
}
