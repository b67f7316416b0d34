using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.ModuleManagement;
using LORLANIX.WinRecs;
using Microsoft.Data.SqlClient;
using Xunit;

namespace WinRecs.Tests
{
    /// <summary>
    /// The main window's Options menu as cWinRecsScreenOptionsMenu fills it for the signed-in user
    /// (a clerk the site adds): only the entries the profile grants are added, and the menu is hidden when
    /// the profile grants none.
    /// </summary>
    public class OptionsMenuBuilderTests
    {
        private static readonly string Database = System.Environment.GetEnvironmentVariable("WINRECS_TEST_DB") ?? "winrecs";

        private static void Execute(string sql)
        {
            using (SqlConnection connection = new SqlConnection("Data Source=localhost;Initial Catalog=" + Database))
            using (SqlCommand command = new SqlCommand(sql, connection))
            {
                connection.Open();
                command.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// A user of the site as the administrator adds one (Options > User Profile): its profile and the access
        /// elements given (the seeded administrator's own shipped rows stay as they are).
        /// </summary>
        private static void SetUser(long userID, params string[] keysAndValues)
        {
            string sql = "delete from user_authenticate where recordid = " + userID + "; delete from user_profile where recordid = " + userID + "; " +
                "delete from user_elements where recordid = " + userID + "; delete from user_moduleoperations where recordid = " + userID + "; " +
                // its module permissions copied from the administrator's, as a new user is started from another
                "insert into user_moduleoperations select " + userID + ", appid, read, new, edit, delete, purge, print, submit, correct from user_moduleoperations where recordid = 2; " +
                "insert into user_authenticate (recordid, username, userpassword, passwordattempt) values (" + userID + ", 'CLERK" + userID + "', 'B1Pw3bzLBaS9TgwWozHoeA==', 0); " +
                "insert into user_profile (recordid, lastname, firstname, userdescription, validfrom, validto, roleid, regionid, hospitalid, codernumber) " +
                "values (" + userID + ", 'Clerk', 'Casey', 'Records clerk', '2000-01-01', '2199-12-31', 0, 1, 1, 'C" + userID % 10 + "'); ";
            for (int i = 0; i < keysAndValues.Length; i += 2)
            {
                sql += "insert into user_elements values (" + userID + ", '" + keysAndValues[i] + "', '" + keysAndValues[i + 1] + "'); ";
            }
            Execute(sql);
        }

        private static fWinRecs SignedInWindow(long userID)
        {
            var controller = new cCoreController();
            controller.Initialize(true, eLogInType.WinRecs, false, eDataSource.MSSQL, "localhost", Database, userID);
            return new fWinRecs(eLaunchCode.NORMAL, controller);
        }

        [Fact]
        public void OptionsMenu_HoldsOnlyGrantedEntries_AndIsHiddenWhenNoneIsGranted()
        {
            SetUser(990211, "AccessUserProfile", "R", "AccessControlFileMaintenance", "N", "AccessRegionalProfile", "N",
                "AccessHospitalProfile", "N", "AccessInstitutionProfile", "N");
            fWinRecs granted = SignedInWindow(990211);
            new cWinRecsScreenOptionsMenu(granted);
            Assert.True(granted.mnuOptions.Visible);
            Assert.Single(granted.mnuOptions.Items);
            Assert.Equal(eMaintenanceWorkType.UserProfile, granted.mnuOptions.Items[0].Tag);

            SetUser(990212, "AccessUserProfile", "N", "AccessControlFileMaintenance", "N", "AccessRegionalProfile", "N",
                "AccessHospitalProfile", "N", "AccessInstitutionProfile", "N");
            fWinRecs none = SignedInWindow(990212);
            new cWinRecsScreenOptionsMenu(none);
            Assert.False(none.mnuOptions.Visible);
        }
    }
}
