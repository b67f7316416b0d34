using LORLANIX.ClassInterfaces;
using System.Data;
using LORLANIX.DataAccess;

namespace LORLANIX.WinRecs
{
    /// <summary>
    /// Fetches the Data Access Layer link list supported by region profile data.
    /// </summary>
    internal static class cFetchRegionProfileLinkList
    {
        /// <summary>
        /// Determines the list of region links for the input form.
        /// </summary>
        public static DataSet Execute()
        {
            return cDataAccess.GetInstance().RetrieveStatement(Command());
        }

        /// <summary>
        /// Defines the command configuration.
        /// </summary>
        private static ICommand Command()
        {
            return new cCommand(eCommandType.TextStatement, "select RecordID, UserCode, UserDescription from REGN_LookUp with(nolock) where ValidFrom <= getdate() and ValidTo >= getdate() order by UserCode, UserDescription ");
        }
    }
}
