/*
 * Builds seventeen-column rows from value arrays and keeps them in a record-id table that also
 * implements ICachedLookUpTable. The common lookup layout fills positions 0 to 11, and positions
 * 12 to 16 add five NHPIP_ fields, one of them an integer. NewRow serves as the generic base's
 * factory. LookUpRows and FindByKey forward to Rows and FindByRecordId for callers that work only
 * through the interface.
 */
using System;
using System.Collections.Generic;

namespace LORLANIX.DataAccess.Cache.LookUps
{
    public class LookUpCCNHPIPCodesRow : RecordIdRow, ICachedLookUpRow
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

        public string NHPIP_ACT_TYPE { get; }

        public int NHPIP_DURATION_UNIT { get; }

        public string NHPIP_MAX_DOES_PF { get; }

        public string NHPIP_USAGE_CD { get; }

        public string NHPIP_ACTIVE_STATUS { get; }

        #endregion
        #region Constructors

        public LookUpCCNHPIPCodesRow(object[] values)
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
            // The NHPIP_ columns are read in order from positions 12 to 16, so the source must
            // supply them right after InterfaceOut and in this sequence.
            NHPIP_ACT_TYPE = Convert.ToString(GetValue(values, 12));
            // NHPIP_DURATION_UNIT is the only integer among the extra columns. Under
            // Convert.ToInt32's round-half-to-even rule a decimal 2.5 becomes 2, while text such
            // as "abc" throws FormatException.
            NHPIP_DURATION_UNIT = Convert.ToInt32(GetValue(values, 13));
            NHPIP_MAX_DOES_PF = Convert.ToString(GetValue(values, 14));
            NHPIP_USAGE_CD = Convert.ToString(GetValue(values, 15));
            NHPIP_ACTIVE_STATUS = Convert.ToString(GetValue(values, 16));
        }
        #endregion
    }
    public class LookUpCCNHPIPCodesTable : RecordIdTable<LookUpCCNHPIPCodesRow>, ICachedLookUpTable
    {
        #region Constructors

        public override LookUpCCNHPIPCodesRow NewRow(object[] values)
        {
            return (new LookUpCCNHPIPCodesRow(values));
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
