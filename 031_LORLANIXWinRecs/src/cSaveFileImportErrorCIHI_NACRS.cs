/*
 * Stores one CIHI import error as a row in NACRS_ImportErrorCIHI. Command builds a single insert
 * statement from the error object, and Execute runs it through the shared cDataAccess instance.
 */
using System.Text;
using LORLANIX.Common;
using LORLANIX.DataAccess;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.WinRecs
{
    internal static class cSaveFileImportErrorCIHI_NACRS
    {
        /// <summary>
        /// Writes one row per call; calling it twice with the same error object inserts two rows.
        /// </summary>
        public static void Execute(cFileImportErrorCIHI_NACRS fileImportErrorCIHI)
        {
            cDataAccess.GetInstance().ExecuteStatement(Command(fileImportErrorCIHI));
        }

        /// <summary>
        /// Fills nineteen columns by position. ImportDate comes from the server's getdate() rather
        /// than from the error object.
        /// </summary>
        private static ICommand Command(cFileImportErrorCIHI_NACRS fileImportErrorCIHI)
        {
            StringBuilder commandString = new StringBuilder();
            commandString.Append("insert into NACRS_ImportErrorCIHI ([RecordID],[ProcessID],[ImportDate],[FileName],[FacilityNumber],[FiscalYear],[FiscalPeriod],[AbstractNumber],[ErrorNumber],[ErrorMessage],[OriginalData],[CIHIData],[CoderNumber],[MISCode],[ChartNumber],[Gender],[BirthDate],[RegisterDate],[RegisterTime]) values ( ");
            // RecordID and ProcessID are appended as bare values, while every other field goes
            // through FormatVarchar. Adding a column means adding its name to the list above and
            // its value at the same position here.
            commandString.Append(fileImportErrorCIHI.RecordID + "," + fileImportErrorCIHI.ProcessID + ", getdate(), " + cCommonMethods.FormatVarchar(fileImportErrorCIHI.FileName) + "," + cCommonMethods.FormatVarchar(fileImportErrorCIHI.FacilityNumber) + "," + cCommonMethods.FormatVarchar(fileImportErrorCIHI.FiscalYear) + "," + cCommonMethods.FormatVarchar(fileImportErrorCIHI.FiscalPeriod) + "," + cCommonMethods.FormatVarchar(fileImportErrorCIHI.AbstractNumber) + "," + cCommonMethods.FormatVarchar(fileImportErrorCIHI.ErrorNumber) + "," + cCommonMethods.FormatVarchar(fileImportErrorCIHI.ErrorMessage) + "," + cCommonMethods.FormatVarchar(fileImportErrorCIHI.OriginalData) + "," + cCommonMethods.FormatVarchar(fileImportErrorCIHI.CIHIData) + "," + cCommonMethods.FormatVarchar(fileImportErrorCIHI.CoderNumber) + "," + cCommonMethods.FormatVarchar(fileImportErrorCIHI.MISCode) + "," + cCommonMethods.FormatVarchar(fileImportErrorCIHI.ChartNumber) + "," + cCommonMethods.FormatVarchar(fileImportErrorCIHI.Gender) + "," + cCommonMethods.FormatVarchar(fileImportErrorCIHI.BirthDate) + "," + cCommonMethods.FormatVarchar(fileImportErrorCIHI.RegisterDate) + "," + cCommonMethods.FormatVarchar(fileImportErrorCIHI.RegisterTime) + ")");

            return new cCommand(eCommandType.TextStatement, commandString.ToString(), "");
        }
    }
}
