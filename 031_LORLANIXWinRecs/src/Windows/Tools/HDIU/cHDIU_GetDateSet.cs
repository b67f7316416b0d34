using System.Windows.Forms;
using System.Data;
using LORLANIX.ClassInterfaces;


namespace LORLANIX.WinRecs.Windows.Tools.HDIU
{
    /// <summary>
    /// class to retrieve a data set for a script
    /// </summary>
    internal static class cHDIU_GetDateSet
    {
        /// <summary>
        /// Execute command
        /// </summary>
        public static DataSet Execute(string Script)
        {
            // A failed query gives null instead of an exception, so callers must check for null
            // before reading tables.
            DataSet dsTemp = null;

            try
            {
                dsTemp = LORLANIX.DataAccess.cDataAccess.GetInstance().RetrieveStatement(Command(Script));
            }
            catch
            {
            }

            return dsTemp;
        }
        /// <summary>
        /// build statement to execute
        /// </summary>
        private static ICommand Command(string Script)
        {
            return new LORLANIX.DataAccess.cCommand(LORLANIX.ClassInterfaces.eCommandType.TextStatement, Script, "");
        }        

    }
}
