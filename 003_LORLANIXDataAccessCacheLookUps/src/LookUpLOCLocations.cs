/*
 * Turns a seventeen-value array into a location row with get-only properties, and keeps such rows
 * in a table keyed by record id. The row shares the first twelve columns with location-type rows:
 * the id, region and hospital, the codes, descriptions and note, the validity dates, and LoanDays.
 * It then adds four integer columns, so InterfaceOut sits at index 16 instead of 12. The table
 * exposes its rows and a record-id lookup through ICachedLookUpTable.
 */
using System;
using System.Collections.Generic;

namespace LORLANIX.DataAccess.Cache.LookUps
{
    public class LookUpLOCLocationRow : RecordIdRow, ICachedLookUpRow
    {
        /// <summary>
        /// Each value is taken by position, so the array must match this order exactly. For integer
        /// columns, a null from GetValue becomes 0 through Convert.ToInt32, while DBNull or
        /// non-numeric text makes the constructor throw before the row exists.
        /// </summary>
        public LookUpLOCLocationRow(object[] values)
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
            this.LoanDays = Convert.ToInt32(GetValue(values, 11));
            // Indices 12 to 15 are integer columns found only on locations. Adding or removing one
            // here shifts InterfaceOut, so its index must change with it.
            this.LoanHospital = Convert.ToInt32(GetValue(values, 12));
            this.InHospital = Convert.ToInt32(GetValue(values, 13));
            this.RequestPriority = Convert.ToInt32(GetValue(values, 14));
            this.Type = Convert.ToInt32(GetValue(values, 15));
            this.InterfaceOut = Convert.ToString(GetValue(values, 16));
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

        public int LoanDays { get; }

        public int LoanHospital { get; }

        public int InHospital { get; }

        public int RequestPriority { get; }

        public int Type { get; }

        public string InterfaceOut { get; }


    }

    /// <summary>
    /// Factory and interface members match the other record-id lookup tables. NewRow delegates to
    /// the constructor, LookUpRows returns the base Rows, and FindByKey searches by RecordId.
    /// </summary>
    public class LookUpLOCLocationTable : RecordIdTable<LookUpLOCLocationRow>, ICachedLookUpTable
    {
        public override LookUpLOCLocationRow NewRow(object[] values)
        {
            return new LookUpLOCLocationRow(values);
        }


        /// <summary>
        /// Exposes the base table's rows as ICachedLookUpRow so that generic cache code can
        /// enumerate them.
        /// </summary>
        public IEnumerable<ICachedLookUpRow> LookUpRows
        {
            get
            {
                return Rows;
            }
        }

        /// <summary>
        /// The key is treated as a RecordId, the value taken from index 0 of the row's source
        /// array.
        /// </summary>
        public ICachedLookUpRow FindByKey(int key)
        {
            return FindByRecordId(key);
        }
    }
}
