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

        /// <summary>A DAD field holding the value at occurrence 1, read whole and by its leading characters.</summary>
        private static IField Field(string value)
        {
            var values = new Dictionary<string, object> { ["ValidateValue"] = value, ["DisplayValue"] = value, ["SystemValue"] = value, ["OccurrenceNumber"] = 1 };
            for (int i = 1; i <= 5; i++)
                values["Left:" + i] = value.Length > i ? value.Substring(0, i) : value;
            IFieldEdit edit = Fake<IFieldEdit>.With(values);
            return Fake<IField>.With(new Dictionary<string, object> { ["FieldEdit"] = edit, ["FieldEdits"] = new List<IFieldEdit> { edit } });
        }

        /// <summary>A current DAD record of the fiscal year with the given fields and settings; every other field is blank.</summary>
        private static IModule Record(int fiscalYear, Dictionary<string, string> fieldValues, Dictionary<string, object> settings = null)
        {
            var fields = new Dictionary<string, object> { ["*"] = Field("") };
            foreach (var field in fieldValues)
                fields[field.Key] = Field(field.Value);
            var record = settings ?? new Dictionary<string, object>();
            record["FiscalYear"] = fiscalYear;
            record["RecordState"] = eRecordState.Edit;
            return Fake<IModule>.With(new Dictionary<string, object> { ["Fields"] = Fake<IFields>.With(fields), ["ModuleOwner"] = eModuleOwner.Module,
                ["ModuleElement"] = Fake<IModuleElement>.With(new Dictionary<string, object> { ["RecordElement"] = Fake<IRecordElement>.With(record), ["ModuleID"] = eModuleID.CurrentDAD,
                                                                                               ["RecordProfileLinks"] = Fake<IRecordProfileLinks>.With(new Dictionary<string, object>()) }),
                ["CoreController"] = Fake<ICoreController>.With(new Dictionary<string, object> { ["CoreControlDetail"] = Fake<ICoreControlDetail>.With(new Dictionary<string, object> {
                    ["Profile"] = Fake<IProfile>.With(new Dictionary<string, object>()) }) }) });
        }

        [Fact]
        public void BritishColumbiaRule161808RejectsProject225AtATypeAFacility()
        {
            // 2014, BC institution 9xxxx of type A, project number 225.
            IModule module = Record(2014, new Dictionary<string, string> { ["FK10014"] = "90001", ["FK11703"] = "225" },
                                    new Dictionary<string, object> { [eRecordSettingKey.FacilityNumber.ToString()] = "A" });
            cMessages messages = new cMessages();
            new DAD_BC_ProjectNumber_16_18_08(module, false).Validate(1, messages);
            Assert.Equal(new[] { "BC16 18 08" }, messages.Select(m => m.MessageKey).ToArray());
        }

        [Fact]
        public void NovaScotiaProjectField1RuleCRunsBesideRuleB()
        {
            // 2015, NS institution 2xxxx, patient service 64, project 303 with project field 1 blank: only rule C applies.
            IModule module = Record(2015, new Dictionary<string, string> { ["FK10014"] = "20001", ["FK10903"] = "64", ["FK11703"] = "303" });
            cMessages messages = new cMessages();
            new DAD_InstitutionNumber_Edits(module).Validate(0, messages);
            Assert.Contains(messages, m => m.MessageKey == "NS16 01 16C");
        }

        [Fact]
        public void SaskatchewanRule180105BChecksLevel4PreviousTermDeliveries()
        {
            // 2015, SK institution 7xxxx, care level 4, 25 previous term deliveries (over 20 and not 99).
            IModule module = Record(2015, new Dictionary<string, string> { ["FK10014"] = "70001", ["FK11902"] = "25" },
                                    new Dictionary<string, object> { [eRecordSettingKey.ViewName.ToString()] = "4" });
            cMessages messages = new cMessages();
            new DAD_SK_PreviousTermDeliveries_18_01_05_B(module, false).Validate(1, messages);
            Assert.Equal(new[] { "SK18 01 05B" }, messages.Select(m => m.MessageKey).ToArray());
        }
    }
}
