/*
 * Maps 13-slot value arrays to read-only LookUpEDPresentingComplaintsRow objects and exposes them
 * as a cached lookup keyed by record id. NewRow is the factory for the base table, while
 * LookUpRows and FindByKey adapt the inherited Rows and FindByRecordId to ICachedLookUpRow.
 */
using System;
using System.Collections.Generic;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.DataAccess.Cache.LookUps
{
    public class LookUpEDPresentingComplaintsRow : RecordIdRow, ICachedLookUpRow
    {
        /// <summary>
        /// Slots 0 to 10 are the shared lookup columns, slot 11 is GroupCode and slot 12 is
        /// InterfaceOut. If GetValue yields null, the value becomes 0, an empty string or
        /// DateTime.MinValue, depending on the property's type.
        /// </summary>
        public LookUpEDPresentingComplaintsRow(Object[] values)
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
            GroupCode =  Convert.ToString(GetValue(values, 11));
            InterfaceOut =  Convert.ToString(GetValue(values, 12));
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

        public string GroupCode { get; }

        public string InterfaceOut { get; }

    }

        public class LookUpEDPresentingComplaintsTable : RecordIdTable<LookUpEDPresentingComplaintsRow>, ICachedLookUpTable
        {
            public override LookUpEDPresentingComplaintsRow NewRow(object[] values)
            {
                return new LookUpEDPresentingComplaintsRow(values);
            }

            /// <summary>
            /// Returns Rows through IEnumerable covariance, so no copy of the rows is made.
            /// </summary>
            public IEnumerable<ICachedLookUpRow> LookUpRows
            {
                get { return Rows; }
            }

            /// <summary>
            /// Treats the key as RecordId, read from slot 0, and passes whatever FindByRecordId
            /// returns straight through.
            /// </summary>
            public ICachedLookUpRow FindByKey(int key)
            {
                return FindByRecordId(key);
            }
        }
}
