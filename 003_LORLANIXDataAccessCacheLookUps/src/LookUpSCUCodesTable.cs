/*
 * Caches code lookup rows scoped by region and hospital, each with a filter link, user and
 * validate codes and descriptions, a note, a validity window and an outbound interface value. The
 * table makes rows through NewRow and, as an ICachedLookUpTable, offers them as interface rows and
 * finds one by record id.
 */
using System;
using System.Collections.Generic;

namespace LORLANIX.DataAccess.Cache.LookUps
{
    public class LookUpSCUCodesRow : RecordIdRow, ICachedLookUpRow
    {
        /// <summary>
        /// Positions 0 through 11 map in declaration order, so a source that drops or reorders a
        /// column shifts every later field, and a value that Convert cannot handle throws and stops
        /// the row from being built.
        /// </summary>
        public LookUpSCUCodesRow(object[] values)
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

            // Both validity bounds go through Convert.ToDateTime, so they must already be dates or
            // text that parses as a date.
            ValidFrom = Convert.ToDateTime(GetValue(values, 9));

            ValidTo = Convert.ToDateTime(GetValue(values, 10));

            InterfaceOut = Convert.ToString(GetValue(values, 11));

        }
        public int RegionId
        {
            get;
        }
        public int HospitalId
        {
            get;
        }
        public string FilterLink
        {
            get;
        }
        public string UserCode
        {
            get;
        }
        public string ValidateCode
        {
            get;
        }
        public string UserDescription
        {
            get;
        }
        public string ValidateDescription
        {
            get;
        }
        public string LookUpNote
        {
            get;
        }
        public DateTime ValidFrom
        {
            get;
        }
        public DateTime ValidTo
        {
            get;
        }
        public string InterfaceOut
        {
            get;
        }
    }
    public class LookUpSCUCodesTable : RecordIdTable<LookUpSCUCodesRow>, ICachedLookUpTable
    {
        public override LookUpSCUCodesRow NewRow(object[] values)
        {
            return new LookUpSCUCodesRow(values);
        }
        public IEnumerable<ICachedLookUpRow> LookUpRows => Rows;
        /// <summary>
        /// The key is taken as a record id.
        /// </summary>
        public ICachedLookUpRow FindByKey(int key)
        {
            return FindByRecordId(key);
        }
    }

}
