using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using LORLANIX.LogIn;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace LogIn.Tests
{
    /// <summary>
    /// Shows the sign-in form (needs an X display: run under xvfb-run). The application data folders point at a fresh
    /// temporary folder whose roaming WinRecs3 folder holds the LogIn.xml shipped with 004.
    /// </summary>
    public class LoginFormTests
    {
        public LoginFormTests()
        {
            string root = Path.Combine(Path.GetTempPath(), "login-tests-" + Guid.NewGuid().ToString("N"));
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Path.Combine(root, "config"));
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", Path.Combine(root, "data"));
            string roaming = Path.Combine(root, "config", "LORLANIX", "WinRecs3");
            Directory.CreateDirectory(roaming);
            File.Copy(Path.Combine(Path.GetDirectoryName(typeof(LoginFormTests).Assembly.Location), "LogIn.xml"), Path.Combine(roaming, "LogIn.xml"));
        }

        [Fact]
        public void FormListsTheServersAndDatabasesOfLogInXml()
        {
            using (var form = new LoginForm())
            {
                form.Show();
                var servers = (ComboBox)form.Controls.Find("ServerNameDropDown", false).Single();
                var databases = (ComboBox)form.Controls.Find("cboDatabase", false).Single();

                // Refresh swaps the free-text boxes for the lists read from LogIn.xml; picking a server fills its databases.
                ((Button)form.Controls.Find("RefreshButton", false).Single()).PerformClick();
                servers.SelectedIndex = 0;

                Assert.Equal(new[] { "localhost" }, servers.Items.Cast<string>());
                Assert.Equal(new[] { "winrecs" }, databases.Items.Cast<string>());
            }
        }
    }
}
