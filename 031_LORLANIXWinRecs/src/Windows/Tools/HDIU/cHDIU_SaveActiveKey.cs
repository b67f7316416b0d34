/*
 * Stores a key string for one hospital and grouper year in dbo.HOSP_HDIU. It updates CDKey when a
 * row for that RecordID and GrouperYear exists, and inserts a new row otherwise.
 */
using System;
using System.Text;
using LORLANIX.ClassInterfaces;


namespace LORLANIX.WinRecs.Windows.Tools.HDIU
{
    /// <summary>
    /// class to save the active key of a hospital
    /// </summary>
    internal static class cHDIU_SaveActiveKey
    {
        /// <summary>
        /// Execute command
        /// </summary>
        public static bool Execute(long HospitalID, int Year, string Keys)
        {
            // Any exception, including the one a null Keys raises inside Command, is caught and
            // reported as false.
            bool blnSaved = true;
            try
            {
                LORLANIX.DataAccess.cDataAccess.GetInstance().ExecuteStatement(Command(HospitalID, Year, Keys));
            }
            catch
            {
                blnSaved = false;
            }

            return blnSaved;
        }
        /// <summary>
        /// build statement to execute
        /// </summary>
        private static ICommand Command(long HospitalID, int Year, string Keys)
        {
            StringBuilder sb = new StringBuilder();

            // The if exists/else batch is sent as one statement, and both branches use the same
            // RecordID and GrouperYear pair. For example, HospitalID 7, Year 12 and key AB'C write
            // CDKey 'AB''C' for RecordID 7 and GrouperYear 12.
            sb.AppendLine($"if exists (select * from dbo.HOSP_HDIU where RecordID = {HospitalID.ToString()} and GrouperYear = {Year.ToString()})");
            sb.AppendLine("    Update dbo.HOSP_HDIU ");
            sb.AppendLine($"    set CDKey = '{Keys.Replace("'", "''")}'");
            sb.AppendLine($"    where RecordID = {HospitalID.ToString()} and GrouperYear = {Year.ToString()}");
            sb.AppendLine("else");
            sb.AppendLine("    insert into dbo.HOSP_HDIU(RecordID, GrouperYear, CDKey)");
            sb.AppendLine($"    values({HospitalID.ToString()}, {Year.ToString()}, '{Keys.Replace("'", "''")}')");

            return new LORLANIX.DataAccess.cCommand(LORLANIX.ClassInterfaces.eCommandType.TextStatement, sb.ToString(), "");
        }
    }
}
