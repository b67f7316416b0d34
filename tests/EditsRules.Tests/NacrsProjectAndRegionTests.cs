using System.Collections.Generic;
using System.Linq;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using LORLANIX.EditsRules;
using LORLANIX.Utility;
using Xunit;

namespace EditsRules.Tests
{
    /// <summary>
    /// NACRS project field edits run as a module runs them: each edit under its own code and through its own rule method. The
    /// module and its fields are test doubles (Fake); message texts come from the test database's message master.
    /// </summary>
    public class NacrsProjectAndRegionTests
    {
        private static readonly string Db = Environment.GetEnvironmentVariable("WINRECS_TEST_DB") ?? "winrecs";

        static NacrsProjectAndRegionTests()
        {
            cDataAccessFactory.Create(false, eDataSource.MSSQL, "localhost", Db);
        }

        [Theory]
        [InlineData("146a10", "#", "X")]
        [InlineData("146a11", "", "X")]
        public void ProjectField1EditsLeaveAnEd1RecordAlone(string edit, string projectField1, string projectField2)
        {
            // 2015, an ED1 record (the level NACRS_SetModuleLink stores), project 280 with project fields 1 and 2 as given:
            // both edits apply only outside ED1 and ED2.
            IModule module = Records.Record(eModuleID.CurrentNACRS1, 2015, new Dictionary<string, string> { ["FK31203"] = "280", ["FK31204"] = projectField1, ["FK31205"] = projectField2 },
                                    new Dictionary<string, object> { [eRecordSettingKey.DataElementID.ToString()] = "ED1" });
            cMessages messages = new cMessages();
            if (edit == "146a10") new NACRS_ProjectField1_146a10(module, false).Validate(1, messages);
            else new NACRS_ProjectField1_146a11(module, false).Validate(1, messages);
            Assert.Empty(messages.Select(m => m.MessageKey));
        }
    }
}
