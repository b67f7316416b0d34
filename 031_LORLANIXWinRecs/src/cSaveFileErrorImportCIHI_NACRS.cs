/*
 * Inserts one CIHI error-import row into NACRS_ImportErrorCIHI. RecordID and ProcessID are written
 * as numbers, and ImportDate comes from the database server's getdate(). The remaining sixteen
 * fields go through FormatVarchar. The fetch and ProcessID lookups in this program read these
 * stored rows back by ProcessID and FileName.
 */
using System.Data;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;

namespace LORLANIX.WinRecs
{
    internal static class cSaveFileErrorImportCIHI_NACRS
    {
        public static void Execute(cFileErrorImportCIHI_NACRS fileImport)
        {
            // ExecuteStatement runs the insert and returns nothing, so the caller gets no
            // confirmation of the new row.
            cDataAccess.GetInstance().ExecuteStatement(Command(fileImport));
        }

        private static ICommand Command(cFileErrorImportCIHI_NACRS fileImport)
        {
            var sql = new System.Text.StringBuilder();

            // The values appended below follow these 19 columns one by one. A column added or
            // moved here needs its value appended at the same position.
            sql.Append("insert into NACRS_ImportErrorCIHI ([RecordID],[ProcessID],[ImportDate],[FileName],[FacilityNumber],[FiscalYear],[FiscalPeriod],[AbstractNumber],[ErrorNumber],[ErrorMessage],[OriginalData],[CIHIData],[CoderNumber],[MISCode],[ChartNumber],[Gender],[BirthDate],[RegisterDate],[RegisterTime]) values ( ");
            // RecordID and ProcessID are appended unquoted. This RecordID is the key the flag
            // reset loads into RecordKey.
            sql.Append(fileImport.RecordID);
            sql.Append(",");
            sql.Append(fileImport.ProcessID);
            // getdate() fills ImportDate on the server, so the stamp comes from the database
            // clock, not the client's.
            sql.Append(", getdate(), ");
            sql.Append(Common.cCommonMethods.FormatVarchar(fileImport.FileName));
            sql.Append(",");
            sql.Append(Common.cCommonMethods.FormatVarchar(fileImport.FacilityNumber));
            sql.Append(",");
            // FiscalYear and AbstractNumber are stored here as text, while the RecordID lookup
            // parses them into numbers.
            sql.Append(Common.cCommonMethods.FormatVarchar(fileImport.FiscalYear));
            sql.Append(",");
            sql.Append(Common.cCommonMethods.FormatVarchar(fileImport.FiscalPeriod));
            sql.Append(",");
            sql.Append(Common.cCommonMethods.FormatVarchar(fileImport.AbstractNumber));
            sql.Append(",");
            sql.Append(Common.cCommonMethods.FormatVarchar(fileImport.ErrorNumber));
            sql.Append(",");
            sql.Append(Common.cCommonMethods.FormatVarchar(fileImport.ErrorMessage));
            sql.Append(",");
            sql.Append(Common.cCommonMethods.FormatVarchar(fileImport.OriginalData));
            sql.Append(",");
            sql.Append(Common.cCommonMethods.FormatVarchar(fileImport.CIHIData));
            sql.Append(",");
            sql.Append(Common.cCommonMethods.FormatVarchar(fileImport.CoderNumber));
            sql.Append(",");
            sql.Append(Common.cCommonMethods.FormatVarchar(fileImport.MISCode));
            sql.Append(",");
            sql.Append(Common.cCommonMethods.FormatVarchar(fileImport.ChartNumber));
            sql.Append(",");
            sql.Append(Common.cCommonMethods.FormatVarchar(fileImport.Gender));
            sql.Append(",");
            sql.Append(Common.cCommonMethods.FormatVarchar(fileImport.BirthDate));
            sql.Append(",");
            sql.Append(Common.cCommonMethods.FormatVarchar(fileImport.RegisterDate));
            sql.Append(",");
            sql.Append(Common.cCommonMethods.FormatVarchar(fileImport.RegisterTime));
            // This parenthesis closes the values list opened after the column list.
            sql.Append(")");

            return new cCommand(eCommandType.TextAdHocQuery, sql.ToString(), "");
        }
    }
}
