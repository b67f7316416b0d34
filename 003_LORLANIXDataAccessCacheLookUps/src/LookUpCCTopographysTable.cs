/*
 * Maps each 12-slot value array to a read-only LookUpCCTopographysRow and serves the rows as a
 * cached lookup keyed by record id. NewRow is the factory the base table calls for each row, while
 * LookUpRows and FindByKey route the inherited Rows and FindByRecordId through ICachedLookUpRow.
 */
using System;
using System.Collections.Generic;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.DataAccess.Cache.LookUps
{
    public class LookUpCCTopographysRow : RecordIdRow, ICachedLookUpRow
    {
        /// <summary>
        /// Slots 0 to 10 hold the common lookup columns and slot 11 holds InterfaceOut. If GetValue
        /// yields null, the value becomes 0, an empty string or DateTime.MinValue, depending on the
        /// property's type.
        /// </summary>
        public LookUpCCTopographysRow(Object[] values)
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
            InterfaceOut =  Convert.ToString(GetValue(values, 11));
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

        public class LookUpCCTopographysTable : RecordIdTable<LookUpCCTopographysRow>, ICachedLookUpTable
        {
            public override LookUpCCTopographysRow NewRow(object[] values)
            {
                return new LookUpCCTopographysRow(values);
            }

            /// <summary>
            /// Hands back Rows through IEnumerable covariance, with no copy made.
            /// </summary>
            public IEnumerable<ICachedLookUpRow> LookUpRows
            {
                get { return Rows; }
            }

            /// <summary>
            /// Looks up by RecordId, read from slot 0, and passes whatever FindByRecordId returns
            /// straight through.
            /// </summary>
            public ICachedLookUpRow FindByKey(int key)
            {
                return FindByRecordId(key);
            }
        }
}
