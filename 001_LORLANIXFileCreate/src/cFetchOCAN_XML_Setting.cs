/*
 * Loads the OCAN XML element settings for one batch year, ordered by ElementOrder. It joins
 * SU_OCAN_XML_Setting to its mapping table, so the batch year's FiscalYear row picks the settings
 * of the year that it maps to.
 */
using System.Data;
using System.Text;

using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.FileCreate
{
	/// <summary>
	/// cFetchOCAN_XML_Setting.Execute
	/// </summary>
	internal static class cFetchOCAN_XML_Setting
	{
		public static DataSet Execute(int BatchYear, int option)
		{
			StringBuilder text = new StringBuilder();
			text.AppendLine("select a.[RecordTypeID], [RecordTypeName], [ElementID], [ElementName], [ElementOrder], [ElementMaxLength], [Mandatory], [DataTypeName], [XMLTag], [IsAttribute], [IsSubElemente], [HasAttribute], [HasSubElemente], [MasterElementID], [Occurrence], [SelfOnly], [CoreOnly] ");
			text.AppendLine("from [dbo].[SU_OCAN_XML_Setting] a ");
			text.AppendLine("    inner join [dbo].[SU_OCAN_XML_Setting_Mapping] b on a.FiscalYear = b.MapToYear and a.RecordTypeID = b.RecordTypeID ");
			text.AppendLine($"where b.FiscalYear = {BatchYear} ");
			// Option 1 keeps only core elements, option 2 keeps only self elements, and any other
			// value applies no filter.
			if (option == 1)
			{
				// core
				text.Append(" and a.CoreOnly = 1");
			}
			else if (option == 2)
			{
				text.Append(" and a.SelfOnly = 1");
			}

			text.AppendLine(" order by a.[ElementOrder]");

			return cDataAccess.GetInstance().RetrieveStatement(new cCommand(ClassInterfaces.eCommandType.TextAdHocQuery, text.ToString(), ""));
		}
	}
}
