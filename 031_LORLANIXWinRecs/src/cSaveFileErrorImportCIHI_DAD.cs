/*
 * Records one CIHI DAD import error as a single row in DAD_ImportErrorCIHI. Execute builds one
 * insert text statement from the error object and runs it through the shared data access instance,
 * returning nothing. RecordID and ProcessID are written without FormatVarchar. The import date
 * comes from the database's getdate() at insert time, and every other column goes through
 * FormatVarchar.
 */
using System.Linq;
using System.Text;

using LORLANIX.Common;
using LORLANIX.DataAccess;


namespace LORLANIX.WinRecs
{
    internal static class cSaveFileErrorImportCIHI_DAD
    {
        #region Save File Error

        /// <summary>
        /// Each call inserts one row built from the object's values as they are at the moment of
        /// the call.
        /// </summary>
        public static void Execute(cFileErrorImportCIHI_DAD fileImport)
        {
            cDataAccess.GetInstance().ExecuteStatement(Command(fileImport));
        }

        /// <summary>
        /// The column list and the value list run in parallel and must stay in the same order:
        /// twenty-one columns against RecordID, ProcessID, getdate() and eighteen formatted fields.
        /// A new column has to be added at the same position in both lists, or values land in the
        /// wrong columns.
        /// </summary>
        private static ClassInterfaces.ICommand Command(cFileErrorImportCIHI_DAD fileImport)
        {
            StringBuilder sb = new StringBuilder();

            sb.Append("insert into DAD_ImportErrorCIHI ");
            sb.Append("(");
            sb.Append("[RecordID],");
            sb.Append("[ProcessID],");
            sb.Append("[ImportDate],");
            sb.Append("[FileName],");
            sb.Append("[FacilityNumber],");
            sb.Append("[FiscalYear],");
            sb.Append("[FiscalPeriod],");
            sb.Append("[BatchNumber],");
            sb.Append("[AbstractNumber],");
            sb.Append("[AbstractType],");
            sb.Append("[ErrorType],");
            sb.Append("[GroupCode],");
            sb.Append("[FieldCode],");
            sb.Append("[OccurrenceNumber],");
            sb.Append("[ErrorNumber],");
            sb.Append("[ErrorMessage],");
            sb.Append("[OriginalData],");
            sb.Append("[CIHIData],");
            sb.Append("[CoderNumber],");
            sb.Append("[DischargeDate],");
            sb.Append("[ChartNumber]");
            sb.Append(") values ( ");

            // RecordID and ProcessID are appended as they are, so they go into the statement
            // unquoted.
            sb.Append(fileImport.RecordID);
            sb.Append(",");
            sb.Append(fileImport.ProcessID);
            // The import date comes from the server clock when the insert runs, not from any field
            // of the error object.
            sb.Append(", getdate(), ");
            sb.Append(cCommonMethods.FormatVarchar(fileImport.FileName));
            sb.Append(",");
            sb.Append(cCommonMethods.FormatVarchar(fileImport.FacilityNumber));
            sb.Append(",");
            sb.Append(cCommonMethods.FormatVarchar(fileImport.FiscalYear));
            sb.Append(",");
            sb.Append(cCommonMethods.FormatVarchar(fileImport.FiscalPeriod));
            sb.Append(",");
            sb.Append(cCommonMethods.FormatVarchar(fileImport.BatchNumber));
            sb.Append(",");
            sb.Append(cCommonMethods.FormatVarchar(fileImport.AbstractNumber));
            sb.Append(",");
            sb.Append(cCommonMethods.FormatVarchar(fileImport.AbstractType));
            sb.Append(",");
            sb.Append(cCommonMethods.FormatVarchar(fileImport.ErrorType));
            sb.Append(",");
            sb.Append(cCommonMethods.FormatVarchar(fileImport.GroupCode));
            sb.Append(",");
            sb.Append(cCommonMethods.FormatVarchar(fileImport.FieldCode));
            sb.Append(",");
            sb.Append(cCommonMethods.FormatVarchar(fileImport.OccurrenceNumber));
            sb.Append(",");
            sb.Append(cCommonMethods.FormatVarchar(fileImport.ErrorNumber));
            sb.Append(",");
            sb.Append(cCommonMethods.FormatVarchar(fileImport.ErrorMessage));
            sb.Append(",");
            sb.Append(cCommonMethods.FormatVarchar(fileImport.OriginalData));
            sb.Append(",");
            sb.Append(cCommonMethods.FormatVarchar(fileImport.CIHIData));
            sb.Append(",");
            sb.Append(cCommonMethods.FormatVarchar(fileImport.CoderNumber));
            sb.Append(",");
            // DischargeDate takes the same FormatVarchar path as the text columns rather than a
            // separate date format.
            sb.Append(cCommonMethods.FormatVarchar(fileImport.DischargeDate));
            sb.Append(",");
            sb.Append(cCommonMethods.FormatVarchar(fileImport.ChartNumber));
            sb.Append(")");

            // Built as a text statement command, which Execute passes to ExecuteStatement.
            return new cCommand(ClassInterfaces.eCommandType.TextStatement, sb.ToString(), "");
        }

        #endregion
    }
}
