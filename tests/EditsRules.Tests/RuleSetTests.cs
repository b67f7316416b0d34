using System.Collections.Generic;
using System.Linq;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using LORLANIX.EditsRules;
using LORLANIX.Utility;
using Microsoft.Data.SqlClient;
using Xunit;

namespace EditsRules.Tests
{
    /// <summary>
    /// Rule sets as a module gets them: the family's *_RuleSetFactory is initialised with the module and builds the rule set of
    /// one field (cRuleSet over the family's functions/states/edits factories and the EMT catalog); messages go into 009's
    /// cMessages, whose texts come from the test database's message master (MSG_MessageList: /tmp/requests/db-016.sql).
    /// The module, its fields and field elements are test doubles (Fake): a real module needs 028's cModuleFactory and a database.
    /// </summary>
    public class RuleSetTests
    {
        private static readonly string Db = Environment.GetEnvironmentVariable("WINRECS_TEST_DB") ?? "winrecs";

        static RuleSetTests()
        {
            cDataAccessFactory.Create(false, eDataSource.MSSQL, "localhost", Db);
            using (SqlConnection connection = new SqlConnection("Data Source=localhost;Initial Catalog=" + Db))
            using (SqlCommand command = new SqlCommand("delete from msg_messagelist where messagekey = @key; " +
                "insert into msg_messagelist (messagekey, apptype, messagetype, messagenumber, messagetext) values (@key, 'DAD', 'Error', '010805', 'Coder number is required')", connection))
            {
                command.Parameters.AddWithValue("@key", "01 08 05");
                connection.Open();
                command.ExecuteNonQuery();
            }
        }

        /// <summary>A record of the given module and fiscal year holding one field with the given value and field element.</summary>
        private static IModule Record(eModuleID moduleID, int fiscalYear, string fieldKey, string value, bool isProfile = false,
                                      eRecordState recordState = eRecordState.Edit, IFieldElement element = null)
        {
            IFieldEdit edit = Fake<IFieldEdit>.With(new Dictionary<string, object> { ["FieldKey"] = fieldKey, ["ValidateValue"] = value, ["DisplayValue"] = value, ["SystemValue"] = value });
            IField field = Fake<IField>.With(new Dictionary<string, object> { ["FieldEdit"] = edit });
            IFields fields = Fake<IFields>.With(new Dictionary<string, object> { [fieldKey] = field });
            IRecordElement record = Fake<IRecordElement>.With(new Dictionary<string, object> { ["FiscalYear"] = fiscalYear, ["RecordState"] = recordState });
            IModuleElement moduleElement = Fake<IModuleElement>.With(new Dictionary<string, object> { ["RecordElement"] = record, ["IsProfile"] = isProfile, ["ModuleID"] = moduleID,
                                                                                       ["RecordProfileLinks"] = Fake<IRecordProfileLinks>.With(new Dictionary<string, object>()) });
            ICoreControlDetail detail = Fake<ICoreControlDetail>.With(new Dictionary<string, object> { ["Profile"] = Fake<IProfile>.With(new Dictionary<string, object>()) });
            ICoreController controller = Fake<ICoreController>.With(new Dictionary<string, object> { ["CoreControlDetail"] = detail });
            return Fake<IModule>.With(new Dictionary<string, object> { ["Fields"] = fields, ["ModuleElement"] = moduleElement, ["CoreController"] = controller,
                                                                       ["ModuleOwner"] = eModuleOwner.Module, ["GetFieldElement:" + fieldKey] = element });
        }

        private static IField FieldFor(string fieldKey) =>
            Fake<IField>.With(new Dictionary<string, object> { ["FieldDetail"] = Fake<IFieldDetail>.With(new Dictionary<string, object> { ["FieldKey"] = fieldKey }) });

        private static cRuleSet RuleSet(IRuleSetFactory factory, IModule module, string fieldKey)
        {
            factory.Initialize(module);
            return factory.Create(FieldFor(fieldKey));
        }

        private static List<string> ValidateDadCoderNumber(string coderNumber)
        {
            IModule module = Record(eModuleID.CurrentDAD, 2013, "FK10019", coderNumber);
            cMessages messages = new cMessages();
            RuleSet(new DAD_RuleSetFactory(), module, "FK10019").Validate(messages, eVerifyLevel.Full, eEditLibrary.Both, 1, true);
            return messages.Select(m => m.MessageKey).ToList();
        }

        [Fact]
        public void DadEditEngineReportsTheEditABlankCoderNumberBreaks()
        {
            Assert.Equal(new[] { "01 08 05" }, ValidateDadCoderNumber(""));
        }

        [Fact]
        public void DadEditEngineReportsTheCoderNumberPlaceholderZZ()
        {
            Assert.Equal(new[] { "01 08 05" }, ValidateDadCoderNumber("zz"));
        }

        [Fact]
        public void DadEditEngineReportsNothingForACleanCoderNumber()
        {
            Assert.Empty(ValidateDadCoderNumber("4711"));
        }

        [Fact]
        public void DadStateRuleEnablesTheProfileNameOnAnAbstractProfile()
        {
            var element = new Dictionary<string, object> { ["FieldEnabled"] = eFieldEnabled.Disable };
            IModule module = Record(eModuleID.CurrentDAD, 2013, "FK19996", "", isProfile: true, element: Fake<IFieldElement>.With(element));
            RuleSet(new DAD_RuleSetFactory(), module, "FK19996").Validate(new cMessages(), eVerifyLevel.Full, eEditLibrary.Both, 1, true);
            Assert.Equal(eFieldEnabled.Enable, element["FieldEnabled"]);
            Assert.False(element.ContainsKey("ClearValue"));
        }

        [Fact]
        public void DadStateRuleDisablesAndClearsTheProfileNameOnARecord()
        {
            var element = new Dictionary<string, object> { ["FieldEnabled"] = eFieldEnabled.Enable };
            IModule module = Record(eModuleID.CurrentDAD, 2013, "FK19996", "Name", element: Fake<IFieldElement>.With(element));
            RuleSet(new DAD_RuleSetFactory(), module, "FK19996").Validate(new cMessages(), eVerifyLevel.Full, eEditLibrary.Both, 1, true);
            Assert.Equal(eFieldEnabled.Disable, element["FieldEnabled"]);
            Assert.True(element.ContainsKey("ClearValue"));
        }

        [Theory]
        [InlineData(eRecordState.New, "123", eFieldEnabled.Enable)]
        [InlineData(eRecordState.Edit, "0", eFieldEnabled.Enable)]
        [InlineData(eRecordState.Edit, "123", eFieldEnabled.Disable)]
        public void DeficiencyRuleSetLocksTheChartNumberOfASavedRecord(eRecordState recordState, string chartNumber, eFieldEnabled expected)
        {
            var element = new Dictionary<string, object>();
            IModule module = Record(eModuleID.None, 2014, "FK2070202", chartNumber, recordState: recordState, element: Fake<IFieldElement>.With(element));
            RuleSet(new DEF_RuleSetFactory(), module, "FK2070202").Validate(new cMessages(), eVerifyLevel.Full, eEditLibrary.Both, 1, true);
            Assert.Equal(expected, element["FieldEnabled"]);
        }
    }
}
