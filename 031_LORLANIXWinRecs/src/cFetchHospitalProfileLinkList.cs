using LORLANIX.ClassInterfaces;
using System.Data;
using LORLANIX.DataAccess;

namespace LORLANIX.WinRecs
{
    /// <summary>
    /// Fetches the Data Access Layer link list supported by hospital profile data.
    /// </summary>
    internal static class cFetchHospitalProfileLinkList
    {
        /// <summary>
        /// Determines the list of hospital links for the input form.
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
            // Only hospitals valid today are listed, ordered first by region so that hospitals of
            // the same region come out together.
            return new cCommand(eCommandType.TextStatement, "select RecordID, UserCode, UserDescription from HOSP_LookUp with(nolock) where ValidFrom <= getdate() and ValidTo >= getdate() order by RegionID, UserCode, UserDescription ");
        }
    }
}
