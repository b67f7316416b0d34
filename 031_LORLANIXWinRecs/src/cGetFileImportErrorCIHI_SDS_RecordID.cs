/*
 * Matches one imported error row back to a stored abstract. Subqueries translate the facility
 * number and fiscal period codes into internal IDs. Visits joined to abstracts are then filtered
 * by institution, batch year, period, batch number and abstract number. Execute returns the first
 * column of the first row as a long, or 0 when nothing matches.
 */
namespace LORLANIX.WinRecs
{
    using System;
    using System.Data;
    using System.Text;

    using LORLANIX.ClassInterfaces;
    using LORLANIX.Common;
    using LORLANIX.DataAccess;

    /// <summary>
    /// Windows Client Class
    /// </summary>
    /// <remarks>
    /// Methods detailed within
    /// <see cref="cGetFileImportErrorCIHI_SDS_RecordID.Execute"/>
    /// <see cref="cGetFileImportErrorCIHI_SDS_RecordID.Command"/>
    /// </remarks>
    internal static class cGetFileImportErrorCIHI_SDS_RecordID
    {
        public static Int64 Execute(cFileImportErrorCIHI_SDS fileImportErrorCIHI)
        {
            DataSet ds;

            using (ds = cDataAccess.GetInstance().RetrieveStatement(Command(fileImportErrorCIHI)))
            {
                if (ds == null || ds.Tables[0].Rows.Count == 0)
                {
                    return 0;
                }

                // The query selects * across the join, so the value read is whichever column comes
                // first in the combined row.
                return Common.cCommonMethods.ParseLong(ds.Tables[0].Rows[0][0].ToString());
            }
        }

        private static ICommand Command(cFileImportErrorCIHI_SDS fileImportErrorCIHI)
        {
            StringBuilder builder = new();

            builder.Append(" select * from VH_Visit v  with(nolock) inner join SDS_Abstract a  with(nolock) on v.RecordID = a.RecordID ");
            // A scalar subquery compared with = must return at most one row. SQL Server raises an
            // error if INST_LookUp holds several rows with this ValidateCode.
            builder.Append("where v.InstitutionNumber = (select RecordID from INST_LookUp  with(nolock) where ValidateCode = ");
            builder.Append(Common.cCommonMethods.FormatVarchar(fileImportErrorCIHI.FacilityNumber));
            builder.Append(") and a.BatchYear = ");
            // FiscalYear, BatchNumber and AbstractNumber are parsed to numbers here, so they enter
            // the SQL unquoted.
            builder.Append(Common.cCommonMethods.ParseInteger(fileImportErrorCIHI.FiscalYear));
            // BatchPeriod holds a lookup record ID, so the text period code is mapped through the
            // LU_LookUps rows with LookUpID 20016.
            builder.Append(" and a.BatchPeriod = (select RecordID from LU_LookUps  with(nolock) where LookUpID = 20016 and ValidateCode = ");
            builder.Append(Common.cCommonMethods.FormatVarchar(fileImportErrorCIHI.FiscalPeriod));
            builder.Append(") and a.BatchNumber = ");
            builder.Append(Common.cCommonMethods.ParseLong(fileImportErrorCIHI.BatchNumber));
            builder.Append(" and a.AbstractNumber = ");
            builder.Append(Common.cCommonMethods.ParseLong(fileImportErrorCIHI.AbstractNumber));

            return new cCommand(eCommandType.TextStatement, builder.ToString());
        }
    }
}
