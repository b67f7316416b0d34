/*
 * Turns a twelve-value array into a transaction-type row with get-only properties, and keeps such
 * rows in a table keyed by record id. The layout matches the other lookups up to ValidTo at index
 * 10. It has no extra numeric column, so InterfaceOut is read from index 11. The table exposes its
 * rows and a record-id lookup through ICachedLookUpTable.
 */
using System;
using System.Collections.Generic;

namespace LORLANIX.DataAccess.Cache.LookUps
{
    public class LookUpLOCTransactionTypeRow : RecordIdRow, ICachedLookUpRow
    {
        /// <summary>
        /// Columns are read by fixed position. A null from GetValue yields 0 for integers and
        /// DateTime.MinValue for dates, while DBNull makes Convert throw.
        /// </summary>
        public LookUpLOCTransactionTypeRow(object[] values)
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
            this.InterfaceOut = Convert.ToString(GetValue(values, 11));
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

    public class LookUpLOCTransactionTypeTable : RecordIdTable<LookUpLOCTransactionTypeRow>, ICachedLookUpTable
    {
        /// <summary>
        /// Factory override; the constructor does all of the column mapping.
        /// </summary>
        public override LookUpLOCTransactionTypeRow NewRow(object[] values)
        {
            return new LookUpLOCTransactionTypeRow(values);
        }


        /// <summary>
        /// Lets generic cache code enumerate these rows as ICachedLookUpRow.
        /// </summary>
        public IEnumerable<ICachedLookUpRow> LookUpRows
        {
            get
            {
                return Rows;
            }
        }

        /// <summary>
        /// The key is matched against RecordId, taken from index 0.
        /// </summary>
        public ICachedLookUpRow FindByKey(int key)
        {
            return FindByRecordId(key);
        }

    }
}
