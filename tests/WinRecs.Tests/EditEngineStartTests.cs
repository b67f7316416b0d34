using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.WinRecs;
using LORLANIX.WinRecs.EditEngineWindow;
using Microsoft.Data.SqlClient;
using Xunit;

namespace WinRecs.Tests
{
    /// <summary>
    /// The edit-engine program's start (033 start/Program): its command line signs the seeded user in through cEditEngineController,
    /// and fEditEngineWR2 for the app id stops at the SmartUI licence key its rule controls set (refused by design). Behind that stop
    /// (module operations granted), the window's module list names its modules from U_ResourceStrings, selects the app id's module,
    /// and its edit list (032) lists the module's edit rules, as the window's Load builds them.
    /// </summary>
    public class EditEngineStartTests
    {
        private static readonly string Database = Environment.GetEnvironmentVariable("WINRECS_TEST_DB") ?? "winrecs";

        [Fact]
        public void StartCommandLine_SignsTheUserIn_AndBehindTheWindowsLicenceStopItListsTheAppsEditRules()
        {
            long recordID = 930000000 + new Random().Next(1000000);
            string name = "Admission after discharge " + recordID;
            using (SqlConnection connection = new SqlConnection("Data Source=localhost;Initial Catalog=" + Database))
            {
                connection.Open();
                var command = new SqlCommand("insert into engn_edit (recordid, regionid, hospitalid, moduleid, editname, edittype, messagetext, ruletype, ruleid, isdelete) " +
                    "values (@recordID, 0, 0, 10000, @name, 1, 'Admission date is after the discharge date', 1, 1, 0)", connection);
                command.Parameters.AddWithValue("@recordID", recordID);
                command.Parameters.AddWithValue("@name", name);
                command.ExecuteNonQuery();
            }

            cEditEngineController controller = Program.SignIn("LORLANIX.WinRecs.EditEngine.exe /Slocalhost /D" + Database + " /UWINRECS /PWinrecs#2026 /A10000");

            Assert.NotNull(controller);
            Assert.Equal("WINRECS", controller.CoreControlDetail.User.UserName);
            string appID = cCommandLineParserEE.GetParam(eCommandLineParams.APP);
            Assert.Throws<LicenseException>(() => new fEditEngineWR2(appID, controller));

            BehindTheLicence.Grant(controller.CoreControlDetail);
            var modules = new ModuleComboList();
            var edits = new EEngineEditList();
            modules.ModuleComboSelectID += moduleID => edits.Build(moduleID);
            modules.Build(controller, eModuleComboListType.EMT, (eModuleID)cCommonMethods.ParseInteger(appID));

            // The module list shows each module by its name from U_ResourceStrings.
            string[] shown = modules.Controls.OfType<ComboBoxEx>().Single().Items.Cast<ComboBoxEx.CBItem>().Select(item => item.Text).ToArray();
            Assert.NotEmpty(shown);
            Assert.DoesNotContain("", shown);
            Assert.Contains(ResourceString((int)eStringResourceLabels.ModuleDAD), shown);

            ListBox list = edits.Controls.OfType<ListBox>().Single();
            Assert.Contains(name, list.Items.Cast<DataRowView>().Select(row => row["EditName"].ToString()));
        }

        private static string ResourceString(int id)
        {
            using (SqlConnection connection = new SqlConnection("Data Source=localhost;Initial Catalog=" + Database))
            {
                connection.Open();
                var command = new SqlCommand("select StringE from U_ResourceStrings where RecordID = @id", connection);
                command.Parameters.AddWithValue("@id", id);
                return (string)command.ExecuteScalar();
            }
        }
    }
}
