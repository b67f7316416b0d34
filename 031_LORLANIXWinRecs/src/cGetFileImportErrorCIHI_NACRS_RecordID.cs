/*
 * Finds the visit that an imported error row refers to. It matches the row's facility, fiscal
 * year, fiscal period and abstract number against the institution lookup, the abstract's batch
 * year and period lookup, and the abstract number. It returns column 0 of the first match, or 0
 * when nothing matches.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;
using System.Data;
using System.Text;

namespace LORLANIX.WinRecs
{
    internal static class cGetFileImportErrorCIHI_NACRS_RecordID
    {
        /// <summary>
        /// A null DataSet or an empty result gives 0, so callers can use 0 to mean "no matching
        /// visit".
        /// </summary>
        public static long Execute(cFileImportErrorCIHI_NACRS fileImportErrorCIHI)
        {
            DataSet dataSet = cDataAccess.GetInstance().RetrieveStatement(Command(fileImportErrorCIHI));

            using (dataSet)
            {
                if (dataSet == null || dataSet.Tables[0].Rows.Count == 0)
                {
                    return 0;
                }
                else
                {
                    // With select *, column 0 is the first column of VH_Visit in table order,
                    // because v is first in the FROM clause. Reordering the joins would change
                    // what is returned.
                    return cCommonMethods.ParseLong(dataSet.Tables[0].Rows[0][0].ToString());
                }
            }
        }

        private static ICommand Command(cFileImportErrorCIHI_NACRS fileImportErrorCIHI)
        {
            StringBuilder sql = new();

            // The left joins to INST_LookUp and LU_LookUps behave as inner joins here, because the
            // WHERE tests on i.ValidateCode and l.ValidateCode are not true for unmatched rows.
            sql.Append(" select * from VH_Visit v  with(nolock) inner join NACRS_Abstract a  with(nolock) on v.RecordID = a.RecordID " +
                 " left join INST_LookUp i with(nolock) on i.RecordID = v.InstitutionNumber " +
                 " left join LU_LookUps l with(nolock) on l.RecordID = a.BatchPeriod " +
                 " where i.ValidateCode = ");

            sql.Append(cCommonMethods.FormatVarchar(fileImportErrorCIHI.FacilityNumber));
            sql.Append(" and a.BatchYear = ");
            // FiscalYear is spliced as an integer and AbstractNumber as a long, while
            // FacilityNumber and FiscalPeriod go through FormatVarchar.
            sql.Append(cCommonMethods.ParseInteger(fileImportErrorCIHI.FiscalYear));
            sql.Append(" and l.ValidateCode = ");
            sql.Append(cCommonMethods.FormatVarchar(fileImportErrorCIHI.FiscalPeriod));
            sql.Append(" and a.AbstractNumber = ");        
            sql.Append(cCommonMethods.ParseLong(fileImportErrorCIHI.AbstractNumber));

            return new cCommand(eCommandType.TextStatement, sql.ToString(), "");
        }
    }
}
