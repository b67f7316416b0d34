/*
 * Keeps SensitvityLevel lookup rows with region and hospital scope, a filter link, codes,
 * descriptions, a note, validity dates and an outbound interface value. Rows come from raw arrays
 * through NewRow, and the table also serves as an ICachedLookUpTable whose LookUpRows and
 * FindByKey wrap the base Rows and FindByRecordId.
 */
using System;
using System.Collections.Generic;

namespace LORLANIX.DataAccess.Cache.LookUps
{
    public class LookUpSensitvityLevelRow : RecordIdRow, ICachedLookUpRow
    {
        /// <summary>
        /// Reads twelve positions in the same layout as the other region-and-hospital lookups. For
        /// instance, if GetValue returns null for position 1, Convert.ToInt32 turns it into
        /// RegionId 0, the same as an actual 0.
        /// </summary>
        public LookUpSensitvityLevelRow(object[] values)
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
    public class LookUpSensitvityLevelTable : RecordIdTable<LookUpSensitvityLevelRow>, ICachedLookUpTable
    {
        public override LookUpSensitvityLevelRow NewRow(object[] values)
        {
            return new LookUpSensitvityLevelRow(values);
        }
        /// <summary>
        /// Typed as the interface so that shared lookup code can walk these rows without knowing
        /// the concrete class.
        /// </summary>
        public IEnumerable<ICachedLookUpRow> LookUpRows => Rows;
        public ICachedLookUpRow FindByKey(int key)
        {
            return FindByRecordId(key);
        }
    }

}
