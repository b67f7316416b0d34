/*
 * Static helpers for the IAR export: one reads the XML field layout for a batch year, and the
 * other resolves a stored procedure name.
 */
using System;
using System.Text;
using System.Data;

using LORLANIX.DataAccess;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.FileCreate
{
	#region cFetchIAR_XML_Setting

	internal static class cFetchIAR_XML_Setting
	{
		public static System.Data.DataSet Execute(int BatchYear)
		{
			var sb = new System.Text.StringBuilder();
			sb.AppendLine("select a.[RecordTypeID], [RecordTypeName], [ElementID], [ElementStartByte], [MaxLength], [DataTypeName], [XMLTag] ");
			sb.AppendLine("from SU_IAR_XML_Setting a ");
			// The mapping lets a batch year reuse the layout stored under another year. Rows match
			// where the mapping's FiscalYear is the batch year and its MapToYear equals the
			// setting's FiscalYear.
			sb.AppendLine("    inner join SU_IAR_XML_Setting_Mapping b on a.FiscalYear = b.MapToYear and a.RecordTypeID = b.RecordTypeID ");
			sb.AppendLine($"where b.FiscalYear = {BatchYear} ");
			// The rows come out grouped by record type and then in start-byte order, with the
			// columns RecordSpec reads.
			sb.AppendLine("order by a.[RecordTypeID], a.[ElementStartByte]");

			return cDataAccess.GetInstance().RetrieveStatement(new cCommand(eCommandType.TextAdHocQuery, sb.ToString(), String.Empty));
		}
	}

	#endregion cFetchIAR_XML_Setting

	#region cGetStoredProcedureNameIAR

	internal static class cGetStoredProcedureNameIAR
	{
		public static string Execute(string procName, string batchYear)
		{
			// Returns procName unchanged; batchYear does not affect the result.
			return procName;
		}
	}

	#endregion cGetStoredProcedureNameIAR
}
