using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using LORLANIX.ClassInterfaces;
using LORLANIX.WinRecs;
using Xunit;
using static WinRecs.Tests.RecordSaveTests;

namespace WinRecs.Tests
{
    /// <summary>
    /// Tools > View Permission behind the licence check: a database server login (a PostgreSQL role the test makes) is given
    /// view permission and denied it again, as the server reads it back; an empty user name is refused. Each message box the
    /// window shows is noted and closed.
    /// </summary>
    public class ViewPermissionTests : IDisposable
    {
        private const string Login = "a57viewer";

        [Fact]
        public void ViewPermission_GrantsAndDeniesADatabaseUser_AndRefusesAnEmptyName()
        {
            Sql($"create role {Login} login");
            fWinRecs window = ToolsMenuTests.WindowWithTools();
            ToolsMenuTests.Tool(window, eMaintenanceWorkType.SetViewPermission).PerformClick();
            fSetViewPermission form = Application.OpenForms.OfType<fSetViewPermission>().Single();
            TextBox userName = ToolsMenuTests.All(form).OfType<TextBox>().Single();
            string Read() => Scalar($"select (select count(*) from sys.sysusers where name = '{Login}') || ' ' || pg_has_role('{Login}', 'db_datareader', 'member') " +
                $"|| ' ' || (select count(*) from pg_class c, aclexplode(c.relacl) a where c.relname = 'cpi_record' and a.grantee = '{Login}'::regrole)");

            userName.Text = " ";
            Click(form, "wbtnGrant");
            userName.Text = Login;
            Click(form, "wbtnGrant");
            string granted = Read();
            Click(form, "wbtnDeny");

            Assert.Equal(new[] { "User Name cannot be blank", "Grant view permission is finished.", "Deny view permission is finished." }, messages);
            Assert.Equal("1 true 1", granted);
            Assert.Equal("0 false 0", Read());
            Assert.Equal("1 1,2 1", Scalar($"select string_agg(operation || ' ' || successful, ',' order by operationtime) from aud_setviewpermission where loginname = '{Login}' and userid = 2"));
            form.Close();
            window.Dispose();
        }

        private readonly List<string> messages = new List<string>();

        /// <summary>Clicks the button; the message box it shows (a modal MessageBox) is noted and closed.</summary>
        private void Click(Form form, string button)
        {
            using (var timer = new System.Windows.Forms.Timer { Interval = 100 })
            {
                timer.Tick += (s, e) =>
                {
                    Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm" && f.Visible);
                    if (box == null) { return; }
                    messages.Add((string)box.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(box));
                    box.Close();
                };
                timer.Start();
                var control = (Control)form.GetType().GetField(button, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
                typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(control, new object[] { EventArgs.Empty });
            }
        }

        public void Dispose()
        {
            // A role is the server's, not the database's: it goes with the privileges it still holds here.
            if (Scalar($"select count(*) from pg_roles where rolname = '{Login}'") == "1") { Sql($"drop owned by {Login}; drop role {Login}"); }
        }
    }
}
