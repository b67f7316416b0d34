/*
 * Writes one import error row into DAD_ImportErrorCIHI from a cFileImportErrorCIHI_DAD object.
 * These are the rows that cGetFileImportErrorCIHI_DAD_ProcessID later finds by file name and
 * cFetchFileImportErrorCIHI_DAD_List lists by process ID. RecordID and ProcessID come from the
 * caller, and the database supplies ImportDate.
 */
using LORLANIX.ClassInterfaces;
using System.Text;
using LORLANIX.DataAccess;
using LORLANIX.Common;

namespace LORLANIX.WinRecs
{
    internal static class cSaveFileImportErrorCIHI_DAD
    {
        /// <summary>
        /// Each call sends a single insert statement and returns nothing to the caller.
        /// </summary>
        public static void Execute(cFileImportErrorCIHI_DAD fileImportErrorCIHI)
        {
            cDataAccess.GetInstance().ExecuteStatement(Command(fileImportErrorCIHI));
        }
        #region Commands
        private static ICommand Command(cFileImportErrorCIHI_DAD fileImportErrorCIHI)
        {
			StringBuilder sqlStatement = new();
			// The twenty-one columns are filled by position, so the Append order below must match
			// this list exactly.
			sqlStatement.Append("insert into DAD_ImportErrorCIHI ([RecordID],[ProcessID],[ImportDate],[FileName],[FacilityNumber],[FiscalYear],[FiscalPeriod],[BatchNumber],[AbstractNumber],[AbstractType],[ErrorType],[GroupCode],[FieldCode],[OccurrenceNumber],[ErrorNumber],[ErrorMessage],[OriginalData],[CIHIData],[CoderNumber],[DischargeDate],[ChartNumber]) values ( ");
			// RecordID and ProcessID are appended as they are, without FormatVarchar, so no quotes
			// are added around them. Nothing here generates them, so the caller must set both.
			sqlStatement.Append(fileImportErrorCIHI.RecordID);
			sqlStatement.Append(",");
			sqlStatement.Append(fileImportErrorCIHI.ProcessID);
			// ImportDate takes the server's getdate() at insert time, not a value from the object.
			sqlStatement.Append(", getdate(), ");
			sqlStatement.Append(cCommonMethods.FormatVarchar(fileImportErrorCIHI.FileName));
			sqlStatement.Append(",");
			sqlStatement.Append(cCommonMethods.FormatVarchar(fileImportErrorCIHI.FacilityNumber));
			sqlStatement.Append(",");
			sqlStatement.Append(cCommonMethods.FormatVarchar(fileImportErrorCIHI.FiscalYear));
			sqlStatement.Append(",");
			sqlStatement.Append(cCommonMethods.FormatVarchar(fileImportErrorCIHI.FiscalPeriod));
			sqlStatement.Append(",");
			// BatchNumber is passed through FormatVarchar like the other fields from FileName to
			// ChartNumber, even though cGetFileImportErrorCIHI_DAD_RecordID parses it back with
			// ParseLong.
			sqlStatement.Append(cCommonMethods.FormatVarchar(fileImportErrorCIHI.BatchNumber));
			sqlStatement.Append(",");
			sqlStatement.Append(cCommonMethods.FormatVarchar(fileImportErrorCIHI.AbstractNumber));
			sqlStatement.Append(",");
			sqlStatement.Append(cCommonMethods.FormatVarchar(fileImportErrorCIHI.AbstractType));
			sqlStatement.Append(",");
			sqlStatement.Append(cCommonMethods.FormatVarchar(fileImportErrorCIHI.ErrorType));
			sqlStatement.Append(",");
			sqlStatement.Append(cCommonMethods.FormatVarchar(fileImportErrorCIHI.GroupCode));
			sqlStatement.Append(",");
			sqlStatement.Append(cCommonMethods.FormatVarchar(fileImportErrorCIHI.FieldCode));
			sqlStatement.Append(",");
			sqlStatement.Append(cCommonMethods.FormatVarchar(fileImportErrorCIHI.OccurrenceNumber));
			sqlStatement.Append(",");
			sqlStatement.Append(cCommonMethods.FormatVarchar(fileImportErrorCIHI.ErrorNumber));
			sqlStatement.Append(",");
			sqlStatement.Append(cCommonMethods.FormatVarchar(fileImportErrorCIHI.ErrorMessage));
			sqlStatement.Append(",");
			sqlStatement.Append(cCommonMethods.FormatVarchar(fileImportErrorCIHI.OriginalData));
			sqlStatement.Append(",");
			sqlStatement.Append(cCommonMethods.FormatVarchar(fileImportErrorCIHI.CIHIData));
			sqlStatement.Append(",");
			sqlStatement.Append(cCommonMethods.FormatVarchar(fileImportErrorCIHI.CoderNumber));
			sqlStatement.Append(",");
			sqlStatement.Append(cCommonMethods.FormatVarchar(fileImportErrorCIHI.DischargeDate));
			sqlStatement.Append(",");
			sqlStatement.Append(cCommonMethods.FormatVarchar(fileImportErrorCIHI.ChartNumber));
			sqlStatement.Append(")");
			return new cCommand(eCommandType.TextAdHocQuery, sqlStatement.ToString());
        }
        #endregion
    }
}
