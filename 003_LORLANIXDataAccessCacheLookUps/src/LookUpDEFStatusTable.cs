/*
 * Converts 15-slot value arrays into read-only LookUpDEFStatusRow objects and exposes them as a
 * cached lookup keyed by record id. The table's NewRow creates each row, and LookUpRows and
 * FindByKey present the inherited Rows and FindByRecordId through ICachedLookUpRow.
 */
using System;
using System.Collections.Generic;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.DataAccess.Cache.LookUps
{
    public class LookUpDEFStatusRow : RecordIdRow, ICachedLookUpRow
    {
        /// <summary>
        /// Slots 0 to 10 are the common lookup columns. NumberDays, SuspensionType and LetterName
        /// follow at slots 11 to 13, which pushes InterfaceOut to slot 14, so the source columns
        /// must keep this order.
        /// </summary>
        public LookUpDEFStatusRow(Object[] values)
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
            // NumberDays and SuspensionType go through Convert.ToInt32, so a null becomes 0 and a
            // fractional 1.5 rounds to the even value 2.
            NumberDays = Convert.ToInt32(GetValue(values, 11));
            SuspensionType = Convert.ToInt32(GetValue(values, 12));
            LetterName = Convert.ToString(GetValue(values, 13));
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

        public int NumberDays { get; }

        public int SuspensionType { get; }

        public string LetterName { get; }

        public string InterfaceOut { get; }

    }

        public class LookUpDEFStatusTable : RecordIdTable<LookUpDEFStatusRow>, ICachedLookUpTable
        {
            public override LookUpDEFStatusRow NewRow(object[] values)
            {
                return new LookUpDEFStatusRow(values);
            }

            /// <summary>
            /// Returns Rows through IEnumerable covariance, without copying it.
            /// </summary>
            public IEnumerable<ICachedLookUpRow> LookUpRows
            {
                get { return Rows; }
            }

            /// <summary>
            /// Treats the key as RecordId, read from slot 0, and returns the result of
            /// FindByRecordId unchanged.
            /// </summary>
            public ICachedLookUpRow FindByKey(int key)
            {
                return FindByRecordId(key);
            }
        }
}
