/*
 * Reads import settings from dbo.HDIU_Setting for one grouper year and grouper name: the grouper,
 * its MappingID and its TotalColumns. Errors are not caught.
 */
using System;
using System.Text;
using System.Data;
using LORLANIX.ClassInterfaces;


namespace LORLANIX.WinRecs.Windows.Tools.HDIU
{
    /// <summary>
    /// class to get import settings
    /// </summary>
    internal static class cHDIU_GetSetting
    {
        /// <summary>
        /// Execute command
        /// </summary>
        public static DataSet Execute(int MethodYear, string Grouper)
        {
            return LORLANIX.DataAccess.cDataAccess.GetInstance().RetrieveStatement(Command(MethodYear, Grouper));
        }
        /// <summary>
        /// Command
        /// </summary>
        private static ICommand Command(int MethodYear, string Grouper)
        {
            StringBuilder sb = new StringBuilder();

            sb.AppendLine("select Grouper, MappingID, TotalColumns from dbo.HDIU_Setting");
            // MethodYear is compared with the GrouperYear column. A null Grouper becomes an empty
            // literal, so only rows with an empty grouper name match.
            sb.AppendLine($"where GrouperYear = {MethodYear.ToString()} and Grouper = '{Grouper?.Replace("'", "''")}'");
            sb.AppendLine("order by Grouper");

            return new LORLANIX.DataAccess.cCommand(LORLANIX.ClassInterfaces.eCommandType.TextStatement, sb.ToString(), "");
        }
    }
}
