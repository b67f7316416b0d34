/*
 * Builds thirteen-column body region rows and stores them in a record-id table that also
 * implements ICachedLookUpTable. The common lookup layout fills positions 0 to 11, and BodyGroup
 * takes position 12. NewRow is the factory the generic base uses to create rows. LookUpRows and
 * FindByKey forward to Rows and FindByRecordId, so callers that see only the interface can list
 * rows or look one up by id.
 */
using System;
using System.Collections.Generic;

namespace LORLANIX.DataAccess.Cache.LookUps
{
    public class LookUpCCBodyRegionRow : RecordIdRow, ICachedLookUpRow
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

        public string BodyGroup { get; }

        #endregion
        #region Constructors

        public LookUpCCBodyRegionRow(object[] values)
        {
            // The integer columns go through Convert.ToInt32, which rounds fractional sources to
            // the nearest even number: a double of 2.5 becomes 2 and 3.5 becomes 4, with no error.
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
            // BodyGroup is the only column beyond the shared layout, so adding another column
            // means continuing this index sequence at 13.
            BodyGroup = Convert.ToString(GetValue(values, 12));
        }
        #endregion
    }
    public class LookUpCCBodyRegionTable : RecordIdTable<LookUpCCBodyRegionRow>, ICachedLookUpTable
    {
        #region Constructors

        public override LookUpCCBodyRegionRow NewRow(object[] values)
        {
            return (new LookUpCCBodyRegionRow(values));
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
