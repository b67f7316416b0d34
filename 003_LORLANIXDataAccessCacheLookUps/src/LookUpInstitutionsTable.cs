/*
 * Builds read-only LookUpInstitutionsRow objects from 23-slot value arrays and serves them as a
 * cached lookup keyed by record id. The table's NewRow is the single factory for these rows.
 * LookUpRows and FindByKey route the inherited Rows and FindByRecordId through ICachedLookUpRow,
 * so generic lookup code can enumerate the rows or fetch one by id without knowing this row type.
 */
using System;
using System.Collections.Generic;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.DataAccess.Cache.LookUps
{
    public class LookUpInstitutionsRow : RecordIdRow, ICachedLookUpRow
    {
        /// <summary>
        /// Slots 0 to 10 are the shared lookup columns and slots 11 to 22 are the institution
        /// columns, read by fixed index. Adding or removing a source column before slot 22 shifts
        /// every later property.
        /// </summary>
        public LookUpInstitutionsRow(Object[] values)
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
            // Slots 11 to 17 are all read as strings, so a null from GetValue becomes an empty
            // string rather than null.
            InstCareType = Convert.ToString(GetValue(values, 11));
            HospitalType = Convert.ToString(GetValue(values, 12));
            LHIN = Convert.ToString(GetValue(values, 13));
            Location = Convert.ToString(GetValue(values, 14));
            Type = Convert.ToString(GetValue(values, 15));
            Province = Convert.ToString(GetValue(values, 16));
            Level = Convert.ToString(GetValue(values, 17));
            // IsAcute, DefeaultInstToDAD and DefeaultInstToNACRS go through Convert.ToInt32, so an
            // absent value and a stored zero both read as 0, and a decimal 0.5 rounds to 0.
            IsAcute = Convert.ToInt32(GetValue(values, 18));
            // Here InterfaceOut sits at slot 19, between IsAcute and InstitutionType, rather than
            // right after the shared columns.
            InterfaceOut =  Convert.ToString(GetValue(values, 19));
            InstitutionType =  Convert.ToString(GetValue(values, 20));
            DefeaultInstToDAD = Convert.ToInt32(GetValue(values, 21));
            DefeaultInstToNACRS = Convert.ToInt32(GetValue(values, 22));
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

        public string InstCareType { get; }

        public string HospitalType { get; }

        public string LHIN { get; }

        public string Location { get; }

        public string Type { get; }

        public string Province { get; }

        public string Level { get; }

        public int IsAcute { get; }

        public string InterfaceOut { get; }

        public string InstitutionType { get; }

        public int DefeaultInstToDAD { get; }

        public int DefeaultInstToNACRS { get; }

    }

        public class LookUpInstitutionsTable : RecordIdTable<LookUpInstitutionsRow>, ICachedLookUpTable
        {
            public override LookUpInstitutionsRow NewRow(object[] values)
            {
                return new LookUpInstitutionsRow(values);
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
