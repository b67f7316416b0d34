/*
 * Stores one imported error row in SDS_ImportErrorCIHI by building a single insert from a
 * cFileImportErrorCIHI_SDS object and running it. cFetchFileImportErrorCIHI_SDS_List reads the
 * stored rows back by ProcessID. cGetFileImportErrorCIHI_SDS_ProcessID finds a ProcessID by
 * FileName.
 */
namespace LORLANIX.WinRecs
{
    using System.Text;

    using LORLANIX.ClassInterfaces;
    using LORLANIX.Common;
    using LORLANIX.DataAccess;


    /// <summary>
    /// Windows Client Class
    /// </summary>
    /// <remarks>
    /// Methods detailed within
    /// <see cref="cSaveFileImportErrorCIHI_SDS.Execute"/>
    /// <see cref="cSaveFileImportErrorCIHI_SDS.Command"/>
    /// </remarks>
    internal static class cSaveFileImportErrorCIHI_SDS
    {
        public static void Execute(cFileImportErrorCIHI_SDS fileImportErrorCIHI)
        {
            // Each call sends exactly one insert statement, built by Command, for one error row.
            cDataAccess.GetInstance().ExecuteStatement(Command(fileImportErrorCIHI));
        }

        private static ICommand Command(cFileImportErrorCIHI_SDS fileImportErrorCIHI)
        {
            StringBuilder builder = new();

            builder.Append("insert into ");
            builder.Append("SDS_ImportErrorCIHI");
            // The values that follow must stay in this column order. A column added to the list
            // without a matching value, or the reverse, shifts every later value into the wrong
            // column.
            builder.Append(" ([RecordID],[ProcessID],[ImportDate],[FileName],[FacilityNumber],[FiscalYear],[FiscalPeriod],[BatchNumber],[AbstractNumber],[AbstractType],[ErrorType],[GroupCode],[FieldCode],[OccurrenceNumber],[ErrorNumber],[ErrorMessage],[OriginalData],[CIHIData],[CoderNumber],[DischargeDate],[ChartNumber]) values (");
            // RecordID and ProcessID are appended without quotes, so the SQL only parses when they
            // render as numbers.
            builder.Append(fileImportErrorCIHI.RecordID);
            builder.Append(",");
            builder.Append(fileImportErrorCIHI.ProcessID);
            // ImportDate is not read from the object; getdate() stamps the server time at insert.
            builder.Append(", getdate(), ");
            builder.Append(Common.cCommonMethods.FormatVarchar(fileImportErrorCIHI.FileName));
            builder.Append(",");
            builder.Append(Common.cCommonMethods.FormatVarchar(fileImportErrorCIHI.FacilityNumber));
            builder.Append(",");
            // FiscalYear, BatchNumber and AbstractNumber are stored as text through FormatVarchar.
            // cGetFileImportErrorCIHI_SDS_RecordID, by contrast, parses these same fields to
            // numbers for its lookup.
            builder.Append(Common.cCommonMethods.FormatVarchar(fileImportErrorCIHI.FiscalYear));
            builder.Append(",");
            builder.Append(Common.cCommonMethods.FormatVarchar(fileImportErrorCIHI.FiscalPeriod));
            builder.Append(",");
            builder.Append(Common.cCommonMethods.FormatVarchar(fileImportErrorCIHI.BatchNumber));
            builder.Append(",");
            builder.Append(Common.cCommonMethods.FormatVarchar(fileImportErrorCIHI.AbstractNumber));
            builder.Append(",");
            builder.Append(Common.cCommonMethods.FormatVarchar(fileImportErrorCIHI.AbstractType));
            builder.Append(",");
            builder.Append(Common.cCommonMethods.FormatVarchar(fileImportErrorCIHI.ErrorType));
            builder.Append(",");
            builder.Append(Common.cCommonMethods.FormatVarchar(fileImportErrorCIHI.GroupCode));
            builder.Append(",");
            builder.Append(Common.cCommonMethods.FormatVarchar(fileImportErrorCIHI.FieldCode));
            builder.Append(",");
            builder.Append(Common.cCommonMethods.FormatVarchar(fileImportErrorCIHI.OccurrenceNumber));
            builder.Append(",");
            builder.Append(Common.cCommonMethods.FormatVarchar(fileImportErrorCIHI.ErrorNumber));
            builder.Append(",");
            // Free-text fields such as ErrorMessage, OriginalData and CIHIData pass through
            // FormatVarchar like the short codes, each in its own slot.
            builder.Append(Common.cCommonMethods.FormatVarchar(fileImportErrorCIHI.ErrorMessage));
            builder.Append(",");
            builder.Append(Common.cCommonMethods.FormatVarchar(fileImportErrorCIHI.OriginalData));
            builder.Append(",");
            builder.Append(Common.cCommonMethods.FormatVarchar(fileImportErrorCIHI.CIHIData));
            builder.Append(",");
            builder.Append(Common.cCommonMethods.FormatVarchar(fileImportErrorCIHI.CoderNumber));
            builder.Append(",");
            // DischargeDate also goes in as text through FormatVarchar, so any conversion to the
            // column's type happens in SQL.
            builder.Append(Common.cCommonMethods.FormatVarchar(fileImportErrorCIHI.DischargeDate));
            builder.Append(",");
            builder.Append(Common.cCommonMethods.FormatVarchar(fileImportErrorCIHI.ChartNumber));
            builder.Append(")");

            return new cCommand(eCommandType.TextStatement, builder.ToString());
        }
    }
}
