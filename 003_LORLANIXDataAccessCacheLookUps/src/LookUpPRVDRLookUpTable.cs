/*
 * Holds lookup rows of twelve columns covering region, hospital, filter link, user and validate
 * codes and descriptions, a note, validity dates and an outbound interface value. The table
 * creates each row through NewRow and also presents itself as a generic cached lookup table,
 * listing its rows and finding one by record id.
 */
using System;
using System.Collections.Generic;

namespace LORLANIX.DataAccess.Cache.LookUps
{
    public class LookUpPRVDRLookUpRow : RecordIdRow, ICachedLookUpRow
    {
        /// <summary>
        /// Columns are read by fixed position, so the source must return them in this order; for
        /// example, values {5, 2, 7, ...} give RecordId 5, RegionId 2 and HospitalId 7.
        /// </summary>
        public LookUpPRVDRLookUpRow(object[] values)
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
    public class LookUpPRVDRLookUpTable : RecordIdTable<LookUpPRVDRLookUpRow>, ICachedLookUpTable
    {
        public override LookUpPRVDRLookUpRow NewRow(object[] values)
        {
            return new LookUpPRVDRLookUpRow(values);
        }
        /// <summary>
        /// Reads Rows again on every access and types the result as the interface, so callers need
        /// not know the concrete row class.
        /// </summary>
        public IEnumerable<ICachedLookUpRow> LookUpRows => Rows;
        /// <summary>
        /// Treats the key as a record id and hands it to FindByRecordId.
        /// </summary>
        public ICachedLookUpRow FindByKey(int key)
        {
            return FindByRecordId(key);
        }
    }

}
