/*
 * Maps one imported error row back to a stored abstract by matching institution, batch year, batch
 * period, batch number and abstract number, and returns 0 when nothing matches.
 */
using LORLANIX.ClassInterfaces;
using System.Text;
using LORLANIX.DataAccess;
using LORLANIX.Common;
using System.Data;

namespace LORLANIX.WinRecs
{
    internal static class cGetFileImportErrorCIHI_DAD_RecordID
    {
        public static long Execute(cFileImportErrorCIHI_DAD fileImportErrorCIHI)
        {
            using var dataSet = cDataAccess.GetInstance().RetrieveStatement(Command(fileImportErrorCIHI));

            if (dataSet == null || dataSet.Tables[0].Rows.Count == 0)
                return 0;

            // Because the query uses select * over the join, column 0 is the first column of
            // VH_Visit, and only the first matching row is used.
            return cCommonMethods.ParseLong(dataSet.Tables[0].Rows[0][0].ToString());
        }
        #region Commands
        private static ICommand Command(cFileImportErrorCIHI_DAD fileImportErrorCIHI)
        {
            StringBuilder sqlStatement = new();
            sqlStatement.Append(" select * from VH_Visit v  with(nolock) inner join DAD_Abstract a  with(nolock) on v.RecordID = a.RecordID ");
            // FacilityNumber and FiscalPeriod are turned into RecordIDs through lookup subqueries.
            // If a subquery finds no row, the comparison is with null and matches nothing, so
            // Execute returns 0.
            sqlStatement.Append(" where v.InstitutionNumber = (select RecordID from INST_LookUp  with(nolock) where ValidateCode = ");
            sqlStatement.Append(cCommonMethods.FormatVarchar(fileImportErrorCIHI.FacilityNumber));
            sqlStatement.Append(") and a.BatchYear = ");
            // FiscalYear, BatchNumber and AbstractNumber arrive as strings and are converted with
            // ParseInteger or ParseLong before being added to the text as bare numbers.
            sqlStatement.Append(cCommonMethods.ParseInteger(fileImportErrorCIHI.FiscalYear));
            sqlStatement.Append(" and a.BatchPeriod = (select RecordID from LU_LookUps  with(nolock) where LookUpID = 10016 and ValidateCode = ");
            sqlStatement.Append(cCommonMethods.FormatVarchar(fileImportErrorCIHI.FiscalPeriod));
            sqlStatement.Append(") and a.BatchNumber = ");
            sqlStatement.Append(cCommonMethods.ParseLong(fileImportErrorCIHI.BatchNumber));
            sqlStatement.Append(" and a.AbstractNumber = ");
            sqlStatement.Append(cCommonMethods.ParseLong(fileImportErrorCIHI.AbstractNumber));
            return new cCommand(eCommandType.TextAdHocQuery, sqlStatement.ToString());
        }
        #endregion
    }
}
