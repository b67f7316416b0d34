using System.Linq;
using System.Text;
using System.Data;
using LORLANIX.Common;
using LORLANIX.DataAccess;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.Tools{
    /// <summary>
    /// Fetches the patientid of a visit
    /// </summary>
    internal static class cAccessChartPatientID{

        /// <summary>
        /// Return the patient identifier of the visit
        /// </summary>
        /// <param name="user">Logged in user</param>
        /// <param name="chartNumber">Chart number</param>
        /// <returns>PatientID of the visit</returns>
        public static long Execute(IUser user, string chartNumber) {
            // An empty chart number returns 0 without querying; a null one throws on Length.
            if (chartNumber.Length == 0){
                return 0;
            }
            DataSet dataset = cDataAccess.GetInstance().RetrieveStatement(Command(user,chartNumber));
            using (dataset) {
                if (dataset == null || dataset.Tables[0].Rows.Count == 0) {
                    return 0;
                }
                // Only the first matching row is used when several records share the chart number.
                return cCommonMethods.ParseLong(dataset.Tables[0].Rows[0][0].ToString());
            }
        }
        /// <summary>
        /// Builds the command to be used to 
        /// retrieve the patient id of the record
        /// </summary>
        /// <param name="user">Logged in user</param>
        /// <param name="chartNumber">Chart number</param>
        /// <returns>SQL Command for retrieving</returns>
        private static ICommand Command(IUser user, string chartNumber) {
            StringBuilder commandString = new StringBuilder();
            commandString.Append("select RecordID from CPI_Record with (nolock) where ChartNumber = ");
            // The chart number goes through FormatVarchar before being placed in the SQL text.
            commandString.Append(cCommonMethods.FormatVarchar(chartNumber));
            if (user.UserRegionProfileLinks.Count > 0) {
                // The leading 0 keeps the IN list valid and also matches rows with RegionID 0;
                // records with no region always pass.
                commandString.Append(" and (RegionID is null or RegionID in (0");
                foreach (IUserProfileLink element in user.UserRegionProfileLinks) {
                    commandString.Append(",");
                    commandString.Append(element.LinkID);
                }
                commandString.Append(")) ");
            }
            // Region and hospital filters apply together; a user with no links of a kind is not
            // filtered on that kind.
            if (user.UserHospitalProfileLinks.Count > 0) {
                commandString.Append(" and (HospitalID is null or HospitalID in (0");
                foreach (IUserProfileLink element in user.UserHospitalProfileLinks) {
                    commandString.Append(",");
                    commandString.Append(element.LinkID);
                }
                commandString.Append(")) ");
            }
            return new cCommand(eCommandType.TextAdHocQuery, commandString.ToString(), "");
        }
    }
}
