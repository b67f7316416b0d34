/*
 * Finds the RecordID of the visit/abstract that matches one error-import row. The match uses the
 * row's facility, fiscal year, fiscal period and abstract number, joining visits, abstracts and
 * two lookup tables. It returns 0 when nothing matches.
 */
using System.Data;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;

namespace LORLANIX.WinRecs
{
    internal static class cGetFileErrorImportCIHI_NACRS_RecordID
    {
        public static long Execute(cFileErrorImportCIHI_NACRS fileImport)
        {
            using (var table = cDataAccess.GetInstance().RetrieveStatement(Command(fileImport)))
            {
                if (table == null || table.Tables[0].Rows.Count == 0) return 0;

                // Column 0 of a select * is the first column of VH_Visit, the first table listed,
                // and only the first matching row is read.
                return cCommonMethods.ParseLong(table.Tables[0].Rows[0][0].ToString());
            }
        }

        private static ICommand Command(cFileErrorImportCIHI_NACRS fileImport)
        {
            var sql = new System.Text.StringBuilder();

            sql.Append(" select * from VH_Visit v  with(nolock) inner join NACRS_Abstract a  with(nolock) on v.RecordID = a.RecordID ");
            // These joins are left joins, but the where clause tests i.ValidateCode and
            // l.ValidateCode, so rows without a matching lookup entry are dropped.
            sql.Append(" left join INST_LookUp i with(nolock) on i.RecordID = v.InstitutionNumber ");
            sql.Append(" left join LU_LookUps l with(nolock) on l.RecordID = a.BatchPeriod ");
            sql.Append(" where i.ValidateCode = ");
            sql.Append(cCommonMethods.FormatVarchar(fileImport.FacilityNumber));
            sql.Append(" and a.BatchYear = ");
            // FiscalYear and AbstractNumber are parsed into numbers. FacilityNumber and
            // FiscalPeriod go through FormatVarchar as text.
            sql.Append(cCommonMethods.ParseInteger(fileImport.FiscalYear));
            sql.Append(" and l.ValidateCode = ");
            sql.Append(cCommonMethods.FormatVarchar(fileImport.FiscalPeriod));
            sql.Append(" and a.AbstractNumber = ");
            sql.Append(cCommonMethods.ParseLong(fileImport.AbstractNumber));

            return new cCommand(eCommandType.TextAdHocQuery, sql.ToString(), "");
        }
    }
}
