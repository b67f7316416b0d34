using System;

namespace LORLANIX.DataAccess.Cache.LookUps
{
    /// <summary>
    /// Interface row for VALREFEN assessment types: a record id plus its exchange code.
    /// </summary>
    public class LookUpAssessmentTypeVALREFENInterchangeRow : LookUpInterfaceRow, ICachedLookUpInterfaceRow
    {
        #region Constructors

        public LookUpAssessmentTypeVALREFENInterchangeRow(object[] values)
        {
            // Column 0 must be the record id and column 1 the interface code.
            RecordId = Convert.ToInt32(GetValue(values, 0));
            InterfaceCode = Convert.ToString(GetValue(values, 1));
        }
        #endregion
    }
    /// <summary>
    /// Cache table of VALREFEN interface codes.
    /// </summary>
    public class LookUpAssessmentTypeVALREFENInterchangeTable : LookUpInterfaceTable<LookUpAssessmentTypeVALREFENInterchangeRow>, ICachedLookUpInterfaceTable
    {
        #region Constructors

        public override LookUpAssessmentTypeVALREFENInterchangeRow NewRow(object[] values)
        {
            return (new LookUpAssessmentTypeVALREFENInterchangeRow(values));
        }
        #endregion
    }
}
