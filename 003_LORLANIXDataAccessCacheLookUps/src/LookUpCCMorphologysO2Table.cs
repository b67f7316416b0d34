/*
 * Maps the common twelve-column lookup layout into typed rows and holds them in a record-id table
 * that also implements ICachedLookUpTable. NewRow is how the generic base gets a row from a value
 * array. LookUpRows and FindByKey forward to Rows and FindByRecordId, so callers that see only the
 * interface can enumerate the rows or look one up by integer key.
 */
using System;
using System.Collections.Generic;

namespace LORLANIX.DataAccess.Cache.LookUps
{
    public class LookUpCCMorphologysO2Row : RecordIdRow, ICachedLookUpRow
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

        public LookUpCCMorphologysO2Row(object[] values)
        {
            // Only RecordId, RegionId and HospitalId are integers. A string source such as "17" is
            // parsed with the current culture, while non-numeric text throws FormatException and
            // the row is not created.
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
            // InterfaceOut ends the layout at index 11, and this row reads no position past it.
            InterfaceOut = Convert.ToString(GetValue(values, 11));
        }
        #endregion
    }
    public class LookUpCCMorphologysO2Table : RecordIdTable<LookUpCCMorphologysO2Row>, ICachedLookUpTable
    {
        #region Constructors

        public override LookUpCCMorphologysO2Row NewRow(object[] values)
        {
            return (new LookUpCCMorphologysO2Row(values));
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
