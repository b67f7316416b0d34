using System;
using System.Linq;
using LORLANIX.ClassInterfaces;
using LORLANIX.ModuleManagement;
using LORLANIX.WinRecs.EditEngineControls;
using Xunit;

namespace WinRecs.Tests
{
    /// <summary>
    /// The edit-engine control that shows the messages of a verified record: the logical condition
    /// editor (EEngineLogical) copies the screen into its record and verifies it (SyncControls);
    /// the problems found are its Messages (shown in fMessageEditScreen when asked to show them).
    /// Built for a session of 028's cCoreController (user 2 of db/schema.sql) on DAD's conditions.
    /// </summary>
    public class EditEngineMessagesTests
    {
        private static readonly string Database = Environment.GetEnvironmentVariable("WINRECS_TEST_DB") ?? "winrecs";

        [Fact(Skip = "The editor cannot be created here: EEngineRuleInput/EEngineValueInput set a placeholder Xceed SmartUI licence key, which the stand-in licenser refuses (licence checks stay in force), and ModuleComboList reads an ImageListStreamer resource the first commit has no .resx for")]
        public void NewLogicalCondition_LeftEmpty_IsNotValid_AndItsMessagesNameTheMissingOperator()
        {
            var controller = new cCoreController();
            controller.Initialize(true, eLogInType.WinRecs, false, eDataSource.MSSQL, "localhost", Database, 2L);
            using (var editor = new EEngineLogical())
            {
                editor.Build(controller, eModuleID.CurrentDAD, 0);
                editor.DoCreateNew();

                int verified = editor.SyncControls(false);

                Assert.Equal(-1, verified);
                Assert.Equal(eRecordState.New, editor.RecordState);
                Assert.Contains("Logical condition operator has not been selected", editor.Messages.Select(m => m.MessageText));
            }
        }
    }
}
