/*
 * Turns a thirteen-value array into a location-type row with get-only properties, and keeps such
 * rows in a table keyed by record id. The constructor reads each column by fixed position, from
 * the id at index 0 to InterfaceOut at index 12. The table adds the ICachedLookUpTable view:
 * LookUpRows exposes the stored rows as ICachedLookUpRow, and FindByKey looks a key up by record
 * id.
 */
using System;
using System.Collections.Generic;

namespace LORLANIX.DataAccess.Cache.LookUps
{
    public class LookUpLOCLocationTypeRow : RecordIdRow, ICachedLookUpRow
    {
        /// <summary>
        /// Order is the contract: shifting one column moves every later value into the wrong
        /// property, or makes a conversion throw, for example text that is not a date reaching
        /// Convert.ToDateTime at index 9.
        /// </summary>
        public LookUpLOCLocationTypeRow(object[] values)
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
            // A null here gives DateTime.MinValue through Convert.ToDateTime, so a missing end
            // date does not throw.
            this.ValidTo = Convert.ToDateTime(GetValue(values, 10));
            this.LoanDays = Convert.ToInt32(GetValue(values, 11));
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

        public int LoanDays { get; }

        public string InterfaceOut { get; }

    }

    public class LookUpLOCLocationTypeTable : RecordIdTable<LookUpLOCLocationTypeRow>, ICachedLookUpTable
    {
        /// <summary>
        /// Factory override; all column mapping happens in the row constructor.
        /// </summary>
        public override LookUpLOCLocationTypeRow NewRow(object[] values)
        {
            return new LookUpLOCLocationTypeRow(values);
        }


        /// <summary>
        /// Lets code that works with any cached lookup table enumerate these rows without knowing
        /// the concrete row type.
        /// </summary>
        public IEnumerable<ICachedLookUpRow> LookUpRows
        {
            get
            {
                return Rows;
            }
        }

        /// <summary>
        /// The key is matched against RecordId, which is the value read from index 0.
        /// </summary>
        public ICachedLookUpRow FindByKey(int key)
        {
            return FindByRecordId(key);
        }

    }
}
