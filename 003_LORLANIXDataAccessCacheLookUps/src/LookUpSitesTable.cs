/*
 * Stores site lookup rows that carry region and hospital ids, a filter link, user and validate
 * codes and descriptions, a note, validity dates and an outbound interface value. NewRow turns
 * each raw value array into a row, and the ICachedLookUpTable members list the rows and fetch one
 * by record id through the base table.
 */
using System;
using System.Collections.Generic;

namespace LORLANIX.DataAccess.Cache.LookUps
{
    public class LookUpSitesRow : RecordIdRow, ICachedLookUpRow
    {
        /// <summary>
        /// The column order is fixed: record id, region, hospital, filter link, user code, validate
        /// code, their two descriptions, note, valid from, valid to and interface out, at positions
        /// 0 to 11.
        /// </summary>
        public LookUpSitesRow(object[] values)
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
    public class LookUpSitesTable : RecordIdTable<LookUpSitesRow>, ICachedLookUpTable
    {
        public override LookUpSitesRow NewRow(object[] values)
        {
            return new LookUpSitesRow(values);
        }
        /// <summary>
        /// Each read goes back to the base Rows, so it returns whatever that collection holds at
        /// the moment of the call.
        /// </summary>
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
