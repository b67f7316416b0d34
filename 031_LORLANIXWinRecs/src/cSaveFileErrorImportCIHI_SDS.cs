/*
 * Saves one import-error record by building a single SQL insert statement from the record's
 * properties and running it through the shared data-access instance. Execute calls Command for the
 * statement text, then passes the result to ExecuteStatement. No state is kept between calls.
 */
using System.Linq;
using System.Text;
using LORLANIX.DataAccess;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.WinRecs
{
	internal static class cSaveFileErrorImportCIHI_SDS
	{
		/// <summary>
		/// Performs the cFileErrorImportCIHI_SDS save
		/// </summary>
		public static void Execute(cFileErrorImportCIHI_SDS fileImport)
		{
			// The statement is built and run in one step, so each call inserts exactly one row.
			cDataAccess.GetInstance().ExecuteStatement(Command(fileImport));

			return;
		}

		/// <summary>
		/// Returns the insert command
		/// </summary>
		/// <returns></returns>
		private static ICommand Command(cFileErrorImportCIHI_SDS fileImport)
		{
			StringBuilder Sql = new StringBuilder();

			// The column list has 21 names and the values below must follow the same order,
			// because the insert matches values to columns by position.
			Sql.Append("insert into SDS_ImportErrorCIHI ([RecordID],[ProcessID],[ImportDate],[FileName],[FacilityNumber],[FiscalYear],[FiscalPeriod],[BatchNumber],[AbstractNumber],[AbstractType],[ErrorType],[GroupCode],[FieldCode],[OccurrenceNumber],[ErrorNumber],[ErrorMessage],[OriginalData],[CIHIData],[CoderNumber],[DischargeDate],[ChartNumber]) values ( ");
			// RecordID and ProcessID are appended as they are, with no FormatVarchar call, unlike
			// the text columns that follow.
			Sql.Append(fileImport.RecordID);
			Sql.Append(",");
			Sql.Append(fileImport.ProcessID);
			// ImportDate is taken from the database server's getdate() at insert time, not from
			// the record.
			Sql.Append(", getdate(), ");
			Sql.Append(cCommonMethods.FormatVarchar(fileImport.FileName));
			Sql.Append(",");
			Sql.Append(cCommonMethods.FormatVarchar(fileImport.FacilityNumber));
			Sql.Append(",");
			Sql.Append(cCommonMethods.FormatVarchar(fileImport.FiscalYear));
			Sql.Append(",");
			Sql.Append(cCommonMethods.FormatVarchar(fileImport.FiscalPeriod));
			Sql.Append(",");
			Sql.Append(cCommonMethods.FormatVarchar(fileImport.BatchNumber));
			Sql.Append(",");
			Sql.Append(cCommonMethods.FormatVarchar(fileImport.AbstractNumber));
			Sql.Append(",");
			Sql.Append(cCommonMethods.FormatVarchar(fileImport.AbstractType));
			Sql.Append(",");
			Sql.Append(cCommonMethods.FormatVarchar(fileImport.ErrorType));
			Sql.Append(",");
			Sql.Append(cCommonMethods.FormatVarchar(fileImport.GroupCode));
			Sql.Append(",");
			Sql.Append(cCommonMethods.FormatVarchar(fileImport.FieldCode));
			Sql.Append(",");
			Sql.Append(cCommonMethods.FormatVarchar(fileImport.OccurrenceNumber));
			Sql.Append(",");
			Sql.Append(cCommonMethods.FormatVarchar(fileImport.ErrorNumber));
			Sql.Append(",");
			Sql.Append(cCommonMethods.FormatVarchar(fileImport.ErrorMessage));
			Sql.Append(",");
			Sql.Append(cCommonMethods.FormatVarchar(fileImport.OriginalData));
			Sql.Append(",");
			Sql.Append(cCommonMethods.FormatVarchar(fileImport.CIHIData));
			Sql.Append(",");
			Sql.Append(cCommonMethods.FormatVarchar(fileImport.CoderNumber));
			Sql.Append(",");
			Sql.Append(cCommonMethods.FormatVarchar(fileImport.DischargeDate));
			Sql.Append(",");
			Sql.Append(cCommonMethods.FormatVarchar(fileImport.ChartNumber));
			Sql.Append(")");

			// The statement is returned as plain text with an empty third argument, for Execute to
			// run.
			return new cCommand(eCommandType.TextStatement, Sql.ToString(), "");
		}
	}
}
