/*
 * Builds immutable client group rows from a 12-value positional array and keeps them in a
 * RecordId-keyed table. It adds nothing beyond the common lookup layout: ids, FilterLink, code and
 * description pairs, a note, validity dates and InterfaceOut. LookUpRows and FindByKey adapt the
 * table to the generic lookup interface, and FindByKey searches on RecordId.
 */
using System.Collections.Generic;
using System;

namespace LORLANIX.DataAccess.Cache.LookUps
{
    public class LookUpRehabClientGroupRow : RecordIdRow, ICachedLookUpRow
    {
        /// <summary>
        /// Needs at least 12 values, indices 0 to 11. Null ints become 0, null strings become empty
        /// and null dates become DateTime.MinValue.
        /// </summary>
        public LookUpRehabClientGroupRow(object[] values)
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
            // Date text is parsed with the current culture by Convert.ToDateTime.
            ValidFrom = Convert.ToDateTime(GetValue(values, 9));
            ValidTo = Convert.ToDateTime(GetValue(values, 10));
            // The final column, 11. Compared with the longer lookup rows, InterfaceOut sits at a
            // lower index here.
            InterfaceOut = Convert.ToString(GetValue(values, 11));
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

    public class LookUpRehabClientGroupTable : RecordIdTable<LookUpRehabClientGroupRow>, ICachedLookUpTable
    {
        public override LookUpRehabClientGroupRow NewRow(object[] values)
        {
            return new LookUpRehabClientGroupRow(values);
        }

        /// <summary>
        /// Exposes the stored rows as ICachedLookUpRow so generic lookup code can enumerate them.
        /// </summary>
        public IEnumerable<ICachedLookUpRow> LookUpRows => Rows;

        /// <summary>
        /// The int key is matched against RecordId, read from column 0.
        /// </summary>
        public ICachedLookUpRow FindByKey(int key)
        {
            return FindByRecordId(key);
        }
    }

}
