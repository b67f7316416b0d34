/*
 * Matches one parsed error line to an abstract by joining visits, abstracts, and the institution
 * and period lookups. It returns the first column of the first matching row, or 0 when nothing
 * matches.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;
using System.Data;
using System.Text;

namespace LORLANIX.WinRecs;

internal static class cGetFileErrorImportCIHI_SDS_RecordID
{
    public static long Execute(cFileErrorImportCIHI_SDS fileImport)
    {
        using DataSet ds = cDataAccess.GetInstance().RetrieveStatement(Command(fileImport));
        // A 0 here tells ProcessLine to skip saving the line.
        if (ds == null || ds.Tables[0].Rows.Count == 0)
            return 0;

        return cCommonMethods.ParseLong(ds.Tables[0].Rows[0][0].ToString());
    }

    static ICommand Command(cFileErrorImportCIHI_SDS fileImport)
    {
        var sql = new StringBuilder();
        sql.Append(" select * from VH_Visit v  with(nolock) inner join SDS_Abstract a  with(nolock) on v.RecordID = a.RecordID ");
        sql.Append(" left join INST_LookUp i with(nolock) on i.RecordID = v.InstitutionNumber ");
        sql.Append(" left join LU_LookUps l with(nolock) on l.RecordID = a.BatchPeriod ");
        sql.Append(" where i.ValidateCode = ");
        // The facility and fiscal period are compared as quoted text against lookup codes, while
        // the year, batch and abstract numbers are parsed to numbers first.
        sql.Append(cCommonMethods.FormatVarchar(fileImport.FacilityNumber));
        sql.Append(" and a.BatchYear = ");
        sql.Append(cCommonMethods.ParseInteger(fileImport.FiscalYear));
        sql.Append(" and l.ValidateCode = ");
        sql.Append(cCommonMethods.FormatVarchar(fileImport.FiscalPeriod));
        sql.Append(" and a.BatchNumber = ");
        sql.Append(cCommonMethods.ParseLong(fileImport.BatchNumber));
        sql.Append(" and a.AbstractNumber = ");
        sql.Append(cCommonMethods.ParseLong(fileImport.AbstractNumber));
        return new cCommand(eCommandType.StoredProcedure, sql.ToString(), "");
    }
}
