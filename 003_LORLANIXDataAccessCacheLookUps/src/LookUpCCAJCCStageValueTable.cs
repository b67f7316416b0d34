/*
 * Builds seventeen-column stage value rows and keeps them in a record-id table that also acts as
 * an ICachedLookUpTable. Positions 0 to 11 follow the common lookup layout, 12 and 13 hold
 * ChapterKey and StageVersion, and 14 to 16 fill T, N and M as strings. NewRow gives the generic
 * base its row factory. The two interface members forward to Rows and FindByRecordId, so callers
 * need not know this concrete row type.
 */
using System;
using System.Collections.Generic;

namespace LORLANIX.DataAccess.Cache.LookUps
{
    public class LookUpCCAJCCStageValueRow : RecordIdRow, ICachedLookUpRow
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

        public string ChapterKey { get; }

        public string StageVersion { get; }

        public string T { get; }

        public string N { get; }

        public string M { get; }

        #endregion
        #region Constructors

        public LookUpCCAJCCStageValueRow(object[] values)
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
            // If GetValue yields null, Convert.ToDateTime returns DateTime.MinValue instead of
            // throwing. A string is parsed with the current culture, and a numeric value throws
            // InvalidCastException.
            ValidFrom = Convert.ToDateTime(GetValue(values, 9));
            ValidTo = Convert.ToDateTime(GetValue(values, 10));
            InterfaceOut = Convert.ToString(GetValue(values, 11));
            ChapterKey = Convert.ToString(GetValue(values, 12));
            StageVersion = Convert.ToString(GetValue(values, 13));
            // T, N and M are kept as strings, so a numeric source value is stored in its ToString
            // form rather than as a number.
            T = Convert.ToString(GetValue(values, 14));
            N = Convert.ToString(GetValue(values, 15));
            M = Convert.ToString(GetValue(values, 16));
        }
        #endregion
    }
    public class LookUpCCAJCCStageValueTable : RecordIdTable<LookUpCCAJCCStageValueRow>, ICachedLookUpTable
    {
        #region Constructors

        public override LookUpCCAJCCStageValueRow NewRow(object[] values)
        {
            return (new LookUpCCAJCCStageValueRow(values));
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
