/*
 * Builds fifteen-column stage chapter rows from value arrays and stores them in a record-id table
 * that also implements ICachedLookUpTable. Positions 0 to 11 follow the same layout as the other
 * lookup rows here, and positions 12 to 14 add the chapter fields. NewRow supplies the
 * construction step the generic base cannot perform itself. LookUpRows and FindByKey pass straight
 * through to Rows and FindByRecordId for callers that work only with the interface.
 */
using System;
using System.Collections.Generic;

namespace LORLANIX.DataAccess.Cache.LookUps
{
    public class LookUpCCAJCCStageChapterRow : RecordIdRow, ICachedLookUpRow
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

        public string ChapterNumber { get; }

        public string StageVersion { get; }

        public string ChapterKey { get; }

        #endregion
        #region Constructors

        public LookUpCCAJCCStageChapterRow(object[] values)
        {
            // Convert.ToInt32 accepts any IConvertible source: a long of 42 gives 42, but a long
            // of 3000000000 exceeds Int32.MaxValue and throws OverflowException, so the whole row
            // fails.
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
            // ChapterKey is read from index 14 here, while the stage value row reads its
            // ChapterKey from index 12, so the two layouts cannot share position constants.
            ChapterNumber = Convert.ToString(GetValue(values, 12));
            StageVersion = Convert.ToString(GetValue(values, 13));
            ChapterKey = Convert.ToString(GetValue(values, 14));
        }
        #endregion
    }
    public class LookUpCCAJCCStageChapterTable : RecordIdTable<LookUpCCAJCCStageChapterRow>, ICachedLookUpTable
    {
        #region Constructors

        public override LookUpCCAJCCStageChapterRow NewRow(object[] values)
        {
            return (new LookUpCCAJCCStageChapterRow(values));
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
