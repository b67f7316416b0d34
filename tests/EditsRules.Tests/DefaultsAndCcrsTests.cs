using System.Collections.Generic;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using LORLANIX.EditsRules;
using LORLANIX.Utility;
using Xunit;

namespace EditsRules.Tests
{
    /// <summary>
    /// Default functions of the CCRS and DAD families run on a record whose module, fields and field elements are test
    /// doubles (Fake); each field answers its first element, which holds the given System value and keeps what is written
    /// (its field detail names the key and has no look-up).
    /// </summary>
    public class DefaultsAndCcrsTests
    {
        private static readonly string Db = Environment.GetEnvironmentVariable("WINRECS_TEST_DB") ?? "winrecs";

        static DefaultsAndCcrsTests()
        {
            cDataAccessFactory.Create(false, eDataSource.MSSQL, "localhost", Db);
        }

        /// <summary>
        /// A record of the given fiscal year and record type holding the given fields (System value at occurrence 1, and the
        /// Validate values of its occurrences as its field edits); every other field is blank. The elements come back by key.
        /// </summary>
        private static IModule Record(int fiscalYear, string recordType, Dictionary<string, string[]> fieldValues,
                                      out Dictionary<string, Dictionary<string, object>> elements)
        {
            elements = new Dictionary<string, Dictionary<string, object>>();
            var fields = new Dictionary<string, object>();
            foreach (var field in fieldValues)
            {
                IFieldDetail detail = Fake<IFieldDetail>.With(new Dictionary<string, object> { ["FieldKey"] = field.Key,
                                                                                               ["ModuleElement"] = Fake<IModuleElement>.With(new Dictionary<string, object>()) });
                var values = new Dictionary<string, object> { ["System"] = field.Value[0], ["FieldDetail"] = detail };
                elements[field.Key] = values;
                var edits = new List<IFieldEdit>();
                for (int i = 1; i <= field.Value.Length; i++)
                    edits.Add(Fake<IFieldEdit>.With(new Dictionary<string, object> { ["ValidateValue"] = field.Value[i - 1], ["OccurrenceNumber"] = i }));
                fields[field.Key] = Fake<IField>.With(new Dictionary<string, object> {
                    ["FieldElements"] = Fake<IFieldElements>.With(new Dictionary<string, object> { ["1"] = Fake<IFieldElement>.With(values) }), ["FieldEdits"] = edits });
            }
            fields["*"] = Fake<IField>.With(new Dictionary<string, object> {
                ["FieldElements"] = Fake<IFieldElements>.With(new Dictionary<string, object> { ["1"] = Fake<IFieldElement>.With(new Dictionary<string, object>()) }),
                ["FieldEdits"] = new List<IFieldEdit>() });
            IRecordElement record = Fake<IRecordElement>.With(new Dictionary<string, object> { ["FiscalYear"] = fiscalYear, [eRecordSettingKey.RecordType.ToString()] = recordType });
            return Fake<IModule>.With(new Dictionary<string, object> { ["Fields"] = Fake<IFields>.With(fields),
                ["ModuleElement"] = Fake<IModuleElement>.With(new Dictionary<string, object> { ["RecordElement"] = record }) });
        }

        [Fact]
        public void CcrsComatoseDefaultAnswersTheSedativeItemNotApplicable()
        {
            // A full assessment whose patient could not communicate (FK200602 = 1): CCYD_V602 takes the NA code of CCYD_V601.
            IModule module = Record(2018, "FA", new Dictionary<string, string[]> { ["FK200602"] = new[] { "1" }, ["FK201186"] = new[] { "" }, ["FK201189"] = new[] { "" } },
                                    out var elements);
            new CCRS_Default_B1_Comatose(module).Execute(1);
            Assert.Equal(elements["FK201186"]["System"], elements["FK201189"]["System"]);
        }

        [Fact]
        public void DadDeathDefaultDoesNotTakeASentToOREntryOfAnotherDay()
        {
            // A 2018 death (disposition 72) discharged 2018/05/01 10:00 after an admission on 2018/04/01 08:00; the organ donation
            // was noted the day of discharge, and the patient was sent to the OR on 2018/04/20 at 10:00, the discharge time.
            IModule module = Record(2018, "", new Dictionary<string, string[]> {
                ["FK10405"] = new[] { "72" }, ["FK12202"] = new[] { "" }, ["FK10402"] = new[] { "2018/05/01" }, ["FK10403"] = new[] { "10:00" },
                ["FK10302"] = new[] { "2018/04/01" }, ["FK10303"] = new[] { "08:00" },
                ["FK11304"] = new[] { "2018/05/01" }, ["FK11305"] = new[] { "" }, ["FK11306"] = new[] { "2018/04/20" }, ["FK11307"] = new[] { "10:00" } },
                out var elements);
            new DAD_DefaultDeathOR(module).Execute(1);
            Assert.Equal("0", elements["FK12202"]["System"]);
        }
    }
}
