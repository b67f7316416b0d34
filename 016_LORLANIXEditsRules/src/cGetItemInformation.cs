/*
 * Reads the tax type and the five ROI prices for one LU_ROI_SentItemTypes row by RecordID, with
 * each null column returned as 0. Execute returns null for a code of 0 or less and otherwise runs
 * the ad hoc text from Command.
 */
using System.Data;
using LORLANIX.DataAccess;
using LORLANIX.ClassInterfaces;
using System.Text;

namespace LORLANIX.EditsRules
{
    public static class cGetItemInformation
    {
        #region Main
        public static DataSet Execute(long itemCode)
        {
            if (itemCode <= 0L)
            {
                return null;
            }

            return cDataAccess.GetInstance().RetrieveStatement(Command(itemCode));
        }

        private static ICommand Command(long itemCode)
        {
            // SQL STATEMENT
            StringBuilder strSQL = new StringBuilder();

            strSQL.Append("select TaxType = isnull(TaxType, 0), ROIPrice1 = isnull(ROIPrice1, 0), ");
            strSQL.Append("ROIPrice2 = isnull(ROIPrice2, 0), ");
            strSQL.Append("ROIPrice3 = isnull(ROIPrice3, 0), ");
            strSQL.Append("ROIPrice4 = isnull(ROIPrice4, 0), ");
            strSQL.Append("ROIPrice5 = isnull(ROIPrice5, 0) ");
            strSQL.Append("from dbo.[LU_ROI_SentItemTypes] with (nolock) where RecordID = ");
            // The code is written into the text as a literal, so itemCode 42 gives 'where RecordID
            // = 42'. An unknown code yields an empty table rather than a row of zeros.
            strSQL.Append(itemCode);

            // RETURN COMMAND OBJECT
            return new cCommand(eCommandType.TextAdHocQuery, strSQL.ToString(), "");
        }
        #endregion
    }
}
