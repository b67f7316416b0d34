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
    /// Provincial DAD edits run as a module runs them: each edit under its own code and through its own rule method. The
    /// module and its fields are test doubles (Fake); message texts come from the test database's message master.
    /// </summary>
    public class EditCodeAndMethodTests
    {
        private static readonly string Db = Environment.GetEnvironmentVariable("WINRECS_TEST_DB") ?? "winrecs";

        static EditCodeAndMethodTests()
        {
            cDataAccessFactory.Create(false, eDataSource.MSSQL, "localhost", Db);
        }

        [Fact]
        public void BritishColumbiaRule161808RejectsProject225AtATypeAFacility()
        {
            // 2014, BC institution 9xxxx of type A, project number 225.
            IModule module = Records.Record(eModuleID.CurrentDAD, 2014, new Dictionary<string, string> { ["FK10014"] = "90001", ["FK11703"] = "225" },
                                    new Dictionary<string, object> { [eRecordSettingKey.FacilityNumber.ToString()] = "A" });
            cMessages messages = new cMessages();
            new DAD_BC_ProjectNumber_16_18_08(module, false).Validate(1, messages);
            Assert.Equal(new[] { "BC16 18 08" }, messages.Select(m => m.MessageKey).ToArray());
        }

        [Fact]
        public void NovaScotiaProjectField1RuleCRunsBesideRuleB()
        {
            // 2015, NS institution 2xxxx, patient service 64, project 303 with project field 1 blank: only rule C applies.
            IModule module = Records.Record(eModuleID.CurrentDAD, 2015, new Dictionary<string, string> { ["FK10014"] = "20001", ["FK10903"] = "64", ["FK11703"] = "303" });
            cMessages messages = new cMessages();
            new DAD_InstitutionNumber_Edits(module).Validate(0, messages);
            Assert.Contains(messages, m => m.MessageKey == "NS16 01 16C");
        }

        [Fact]
        public void SaskatchewanRule180105BChecksLevel4PreviousTermDeliveries()
        {
            // 2015, SK institution 7xxxx, care level 4, 25 previous term deliveries (over 20 and not 99).
            IModule module = Records.Record(eModuleID.CurrentDAD, 2015, new Dictionary<string, string> { ["FK10014"] = "70001", ["FK11902"] = "25" },
                                    new Dictionary<string, object> { [eRecordSettingKey.ViewName.ToString()] = "4" });
            cMessages messages = new cMessages();
            new DAD_SK_PreviousTermDeliveries_18_01_05_B(module, false).Validate(1, messages);
            Assert.Equal(new[] { "SK18 01 05B" }, messages.Select(m => m.MessageKey).ToArray());
        }
    }
}
