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
    /// (WINRECS, user 2): only the entries the profile grants are added, and the menu is hidden when
    /// the profile grants none.
    /// </summary>
    public class OptionsMenuBuilderTests
    {
        private static readonly string Database = System.Environment.GetEnvironmentVariable("WINRECS_TEST_DB") ?? "winrecs";

        private static void SetUserElements(string sql)
        {
            using (SqlConnection connection = new SqlConnection("Data Source=localhost;Initial Catalog=" + Database))
            using (SqlCommand command = new SqlCommand("delete from user_elements where recordid = 2 and keycode like 'Access%'; " + sql, connection))
            {
                connection.Open();
                command.ExecuteNonQuery();
            }
        }

        private static fWinRecs SignedInWindow()
        {
            var controller = new cCoreController();
            controller.Initialize(true, eLogInType.WinRecs, false, eDataSource.MSSQL, "localhost", Database, 2L);
            return new fWinRecs(eLaunchCode.NORMAL, controller);
        }

        [Fact]
        public void OptionsMenu_HoldsOnlyGrantedEntries_AndIsHiddenWhenNoneIsGranted()
        {
            SetUserElements("insert into user_elements values (2, 'AccessUserProfile', 'R'), (2, 'AccessControlFileMaintenance', 'N'), " +
                            "(2, 'AccessRegionalProfile', 'N'), (2, 'AccessHospitalProfile', 'N'), (2, 'AccessInstitutionProfile', 'N');");
            fWinRecs granted = SignedInWindow();
            new cWinRecsScreenOptionsMenu(granted);
            Assert.True(granted.mnuOptions.Visible);
            Assert.Single(granted.mnuOptions.Items);
            Assert.Equal(eMaintenanceWorkType.UserProfile, granted.mnuOptions.Items[0].Tag);

            SetUserElements("insert into user_elements values (2, 'AccessUserProfile', 'N'), (2, 'AccessControlFileMaintenance', 'N'), " +
                            "(2, 'AccessRegionalProfile', 'N'), (2, 'AccessHospitalProfile', 'N'), (2, 'AccessInstitutionProfile', 'N');");
            fWinRecs none = SignedInWindow();
            new cWinRecsScreenOptionsMenu(none);
            Assert.False(none.mnuOptions.Visible);
        }
    }
}
