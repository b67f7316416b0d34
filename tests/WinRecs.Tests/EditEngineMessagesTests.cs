using System;
using LORLANIX.ClassInterfaces;
using LORLANIX.ModuleManagement;
using LORLANIX.WinRecs;
using LORLANIX.WinRecs.EditEngineControls;
using Xunit;

namespace WinRecs.Tests
{
    /// <summary>
    /// The edit-engine control that shows the messages of a verified record is the logical condition
    /// editor (EEngineLogical: SyncControls -> Verify -> Messages, shown in fMessageEditScreen). Its
    /// constructor cannot run here (EEngineRuleInput sets an Xceed SmartUI licence key the stand-in
    /// refuses), so the job is tested from behind the control: the record it verifies (cEEngineLogical,
    /// saved as the editor saves it) and the check that gives its "Duplicate Logical condition name"
    /// message (cCheckConditionNameExists with the module's AppID from cGetConvertModuleID).
    /// Built for a session of 028's cCoreController (user 2 of db/schema.sql).
    /// </summary>
    public class EditEngineMessagesTests
    {
        private static readonly string Database = Environment.GetEnvironmentVariable("WINRECS_TEST_DB") ?? "winrecs";

        [Fact]
        public void SavedLogicalCondition_ItsNameIsReportedInUse_ForItsOwnModuleOnly()
        {
            var controller = new cCoreController();
            controller.Initialize(true, eLogInType.WinRecs, false, eDataSource.MSSQL, "localhost", Database, 2L);
            string name = "Both ages given " + Guid.NewGuid().ToString("N").Substring(0, 8);

            var condition = new cEEngineLogical(controller, eModuleID.WinTAB);
            condition.New();
            condition["EditName"] = name;
            condition["OperatorType"] = "651";
            condition.Save();

            Assert.True(cCheckConditionNameExists.IsNameInUse(name, cGetConvertModuleID.Execute(eModuleID.WinTAB), "2"));
            Assert.False(cCheckConditionNameExists.IsNameInUse(name, cGetConvertModuleID.Execute(eModuleID.WinSAR), "2"));
        }
    }
}
