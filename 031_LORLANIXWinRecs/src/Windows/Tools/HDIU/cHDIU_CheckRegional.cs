/*
 * Reports whether dbo.HOSP_LookUp holds any rows by counting them and comparing the count with
 * zero.
 */
using System.Text;
using System.Data;
using LORLANIX.ClassInterfaces;


namespace LORLANIX.WinRecs.Windows.Tools.HDIU
{
    internal static class cHDIU_CheckRegional
    {
        /// <summary>
        /// Execute command
        /// </summary>
        public static bool Execute()
        {
            // Defaults to false and stays false on any exception, so a failed query is reported
            // the same way as an empty table.
            bool RegionalExist = false;
            try
            {
                DataSet dsTemp = LORLANIX.DataAccess.cDataAccess.GetInstance().RetrieveStatement(Command());
                // The single count(*) cell is read as text and parsed with
                // cCommonMethods.ParseLong. For example, a count of 3 gives true and 0 gives
                // false.
                RegionalExist = LORLANIX.Common.cCommonMethods.ParseLong(dsTemp.Tables[0].Rows[0][0].ToString()) > 0;
                dsTemp.Dispose();
            }
            catch
            {
            }

            return RegionalExist;
        }
        /// <summary>
        /// build statement to execute
        /// </summary>
        private static ICommand Command()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("select count(*) from [dbo].[HOSP_LookUp] ");

            return new LORLANIX.DataAccess.cCommand(LORLANIX.ClassInterfaces.eCommandType.TextStatement, sb.ToString(), "");
        }
    }
}
