/*
 * Turns a thirteen-value array into a request-priority row with get-only properties, and stores
 * such rows in a table keyed by record id. The first eleven columns follow the same layout as the
 * other lookups here: the id, region and hospital, filter link, codes, descriptions, note, and
 * ValidFrom and ValidTo. Index 11 is the integer PriorityRate and index 12 is InterfaceOut. The
 * table offers the ICachedLookUpTable view of its rows and a lookup by record id.
 */
using System;
using System.Collections.Generic;

namespace LORLANIX.DataAccess.Cache.LookUps
{
    public class LookUpLOCRequestPriorityRow : RecordIdRow, ICachedLookUpRow
    {
        /// <summary>
        /// Positional mapping: a value array in a different order would put text into PriorityRate,
        /// which throws, or set dates from the wrong columns.
        /// </summary>
        public LookUpLOCRequestPriorityRow(object[] values)
        {
            this.RecordId = Convert.ToInt32(GetValue(values, 0));
            this.RegionId = Convert.ToInt32(GetValue(values, 1));
            this.HospitalId = Convert.ToInt32(GetValue(values, 2));
            this.FilterLink = Convert.ToString(GetValue(values, 3));
            this.UserCode = Convert.ToString(GetValue(values, 4));
            this.ValidateCode = Convert.ToString(GetValue(values, 5));
            this.UserDescription = Convert.ToString(GetValue(values, 6));
            this.ValidateDescription = Convert.ToString(GetValue(values, 7));
            this.LookUpNote = Convert.ToString(GetValue(values, 8));
            this.ValidFrom = Convert.ToDateTime(GetValue(values, 9));
            this.ValidTo = Convert.ToDateTime(GetValue(values, 10));
            // Read with Convert.ToInt32, so a null value gives a rate of 0 rather than an error.
            this.PriorityRate = Convert.ToInt32(GetValue(values, 11));
            this.InterfaceOut = Convert.ToString(GetValue(values, 12));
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

        public int PriorityRate { get; }

        public string InterfaceOut { get; }
    }

    public class LookUpLOCRequestPriorityTable : RecordIdTable<LookUpLOCRequestPriorityRow>, ICachedLookUpTable
    {
        public override LookUpLOCRequestPriorityRow NewRow(object[] values)
        {
            return new LookUpLOCRequestPriorityRow(values);
        }


        /// <summary>
        /// Returns the base Rows typed as ICachedLookUpRow for callers that handle any cached
        /// lookup.
        /// </summary>
        public IEnumerable<ICachedLookUpRow> LookUpRows
        {
            get
            {
                return Rows;
            }
        }

        /// <summary>
        /// Looks the key up as a RecordId, the value read from index 0.
        /// </summary>
        public ICachedLookUpRow FindByKey(int key)
        {
            return FindByRecordId(key);
        }
    }

}
