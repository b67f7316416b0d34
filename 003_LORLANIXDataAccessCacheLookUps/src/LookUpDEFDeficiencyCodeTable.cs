/*
 * Builds read-only LookUpDEFDeficiencyCodeRow objects from 15-slot value arrays and exposes them
 * as a cached lookup keyed by record id. NewRow is the row factory, while LookUpRows and FindByKey
 * adapt the inherited Rows and FindByRecordId to ICachedLookUpRow so generic lookup code can use
 * this table.
 */
using System;
using System.Collections.Generic;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.DataAccess.Cache.LookUps
{
    public class LookUpDEFDeficiencyCodeRow : RecordIdRow, ICachedLookUpRow
    {
        /// <summary>
        /// Slots 0 to 10 are the common lookup columns. Here InterfaceOut sits at slot 14, after
        /// Type, LinkCode and CountDays at slots 11 to 13, unlike the tables in this namespace that
        /// read it from slot 11.
        /// </summary>
        public LookUpDEFDeficiencyCodeRow(Object[] values)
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
            // Type, LinkCode and CountDays go through Convert.ToInt32, so a null from GetValue
            // gives 0 and a decimal 3.5 rounds to the even value 4.
            Type = Convert.ToInt32(GetValue(values, 11));
            LinkCode = Convert.ToInt32(GetValue(values, 12));
            CountDays = Convert.ToInt32(GetValue(values, 13));
            InterfaceOut =  Convert.ToString(GetValue(values, 14));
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

        public int Type { get; }

        public int LinkCode { get; }

        public int CountDays { get; }

        public string InterfaceOut { get; }

    }

        public class LookUpDEFDeficiencyCodeTable : RecordIdTable<LookUpDEFDeficiencyCodeRow>, ICachedLookUpTable
        {
            public override LookUpDEFDeficiencyCodeRow NewRow(object[] values)
            {
                return new LookUpDEFDeficiencyCodeRow(values);
            }

            /// <summary>
            /// Returns Rows through IEnumerable covariance without copying it.
            /// </summary>
            public IEnumerable<ICachedLookUpRow> LookUpRows
            {
                get { return Rows; }
            }

            /// <summary>
            /// Treats the key as RecordId, read from slot 0, and passes the result of
            /// FindByRecordId straight through.
            /// </summary>
            public ICachedLookUpRow FindByKey(int key)
            {
                return FindByRecordId(key);
            }
        }
}
