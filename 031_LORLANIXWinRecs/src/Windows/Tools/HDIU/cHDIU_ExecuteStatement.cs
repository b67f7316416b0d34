using LORLANIX.ClassInterfaces;


namespace LORLANIX.WinRecs.Windows.Tools.HDIU
{
    /// <summary>
    /// class to execute a statement
    /// </summary>
    internal static class cHDIU_ExecuteStatement
    {
        /// <summary>
        /// Execute command
        /// </summary>
        public static bool Execute(string command)
        {
            // The statement text is sent exactly as given; false means the database call threw.
            bool blnSaved = true;
            try
            {
                LORLANIX.DataAccess.cDataAccess.GetInstance().ExecuteStatement(Command(command));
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
        private static ICommand Command(string command)
        {
            return new LORLANIX.DataAccess.cCommand(LORLANIX.ClassInterfaces.eCommandType.TextStatement, command, "");
        }        

    }
}
