/*
 * Finds the stored abstract that an imported error line refers to. It matches the line's facility,
 * fiscal year, fiscal period, batch number and abstract number against the visit and abstract
 * tables. The first column of the first row is returned, or 0 when nothing matches;
 * cFileErrorImportCIHI_DAD skips the line on 0.
 */
using System.Data;
using System.Text;

using LORLANIX.Common;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.WinRecs
{
    internal static class cGetFileErrorImportCIHI_DAD_RecordID
    {
        public static long Execute(cFileErrorImportCIHI_DAD fileImport)
        {
            DataSet ds = cDataAccess.GetInstance().RetrieveStatement(Command(fileImport));

            using (ds)
            {
                if (ds == null || ds.Tables[0].Rows.Count == 0)
                {
                    return 0;
                }
                else
                {
                    return cCommonMethods.ParseLong(ds.Tables[0].Rows[0][0].ToString());
                }
            }
        }

        private static ICommand Command(cFileErrorImportCIHI_DAD fileImport)
        {
            StringBuilder sql = new StringBuilder();

            sql.Append(" select * from VH_Visit v  with(nolock) inner join DAD_Abstract a  with(nolock) on v.RecordID = a.RecordID ");
            sql.Append(" left join INST_LookUp i with(nolock) on i.RecordID = v.InstitutionNumber ");
            sql.Append(" left join LU_LookUps l with(nolock) on l.RecordID = a.BatchPeriod ");
            // Facility and fiscal period are compared with the ValidateCode columns of the lookup
            // tables. Because this where clause filters on i and l, rows with no lookup match are
            // excluded, just as with inner joins.
            sql.Append(" where i.ValidateCode = ");
            sql.Append(cCommonMethods.FormatVarchar(fileImport.FacilityNumber));
            sql.Append(" and a.BatchYear = ");
            // Year, batch number and abstract number are appended as parsed numbers rather than
            // quoted text.
            sql.Append(cCommonMethods.ParseInteger(fileImport.FiscalYear));
            sql.Append(" and l.ValidateCode = ");
            sql.Append(cCommonMethods.FormatVarchar(fileImport.FiscalPeriod));
            sql.Append(" and a.BatchNumber = ");
            sql.Append(cCommonMethods.ParseLong(fileImport.BatchNumber));
            sql.Append(" and a.AbstractNumber = ");
            sql.Append(cCommonMethods.ParseLong(fileImport.AbstractNumber));

            return new cCommand(eCommandType.TextAdHocQuery, sql.ToString(), "");
        }
    }
}
