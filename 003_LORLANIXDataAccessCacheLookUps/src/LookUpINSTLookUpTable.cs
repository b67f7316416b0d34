/*
 * Converts the common twelve-column lookup layout into typed rows held in a record-id table that
 * also serves as an ICachedLookUpTable. NewRow is the factory through which the generic base turns
 * a value array into a row. LookUpRows and FindByKey forward to Rows and FindByRecordId, so
 * callers that hold only the interface can list the rows or look one up by integer id.
 */
using System;
using System.Collections.Generic;

namespace LORLANIX.DataAccess.Cache.LookUps
{
    public class LookUpINSTLookUpRow : RecordIdRow, ICachedLookUpRow
    {
        #region Accessors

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

        #endregion
        #region Constructors

        public LookUpINSTLookUpRow(object[] values)
        {
            // Position 0 becomes RecordId, the value FindByKey later matches through
            // FindByRecordId. A wrong index here makes lookups by key find the wrong row or none
            // at all.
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
        #endregion
    }
    public class LookUpINSTLookUpTable : RecordIdTable<LookUpINSTLookUpRow>, ICachedLookUpTable
    {
        #region Constructors

        public override LookUpINSTLookUpRow NewRow(object[] values)
        {
            return (new LookUpINSTLookUpRow(values));
        }
        #endregion
        #region Accessors

        public IEnumerable<ICachedLookUpRow> LookUpRows
        {
            get
            {
                return Rows;
            }
        }

        #endregion
        #region Methods

        public ICachedLookUpRow FindByKey(int key)
        {
            return FindByRecordId(key);
        }
        #endregion
    }
}
