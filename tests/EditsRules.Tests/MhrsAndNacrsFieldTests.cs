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
    /// MHRS functions and NACRS edits run on a record whose module and fields are test doubles (Fake): each edit reads the
    /// fields it is bound to; message texts come from the test database's message master.
    /// </summary>
    public class MhrsAndNacrsFieldTests
    {
        private static readonly string Db = Environment.GetEnvironmentVariable("WINRECS_TEST_DB") ?? "winrecs";

        static MhrsAndNacrsFieldTests()
        {
            cDataAccessFactory.Create(false, eDataSource.MSSQL, "localhost", Db);
        }

        /// <summary>
        /// An MHRS repeating group: its occurrence key has one field edit per slot, its value key holds the given System values
        /// by occurrence (text), and its count key keeps what is written (returned as countElement).
        /// </summary>
        private static void AddGroup(Dictionary<string, object> fields, Dictionary<string, object> module, string countKey, string occurrenceKey, string valueKey,
                                     string[] values, out Dictionary<string, object> countElement)
        {
            fields[occurrenceKey] = Fake<IField>.With(new Dictionary<string, object> {
                ["FieldEdits"] = values.Select(v => Fake<IFieldEdit>.With(new Dictionary<string, object>())).ToList() });
            IFieldDetail detail = Fake<IFieldDetail>.With(new Dictionary<string, object> { ["FieldKey"] = valueKey, ["FieldDataType"] = eFieldDataType.VarChar });
            var elements = new Dictionary<string, object>();
            for (int i = 1; i <= values.Length; i++)
                elements[i.ToString()] = Fake<IFieldElement>.With(new Dictionary<string, object> { ["System"] = values[i - 1], ["FieldDetail"] = detail });
            fields[valueKey] = Fake<IField>.With(new Dictionary<string, object> { ["FieldElements"] = Fake<IFieldElements>.With(elements) });
            module["GetFieldElement:" + valueKey] = elements["1"];
            countElement = new Dictionary<string, object>();
            fields[countKey] = Fake<IField>.With(new Dictionary<string, object> {
                ["FieldElements"] = Fake<IFieldElements>.With(new Dictionary<string, object> { ["1"] = Fake<IFieldElement>.With(countElement) }) });
        }

        [Fact]
        public void MhrsQ2ICountCountsTheQ2ISlots()
        {
            // Q2 I has two slots, both filled; Q2 II has one. The Q2 I header count is 2.
            var fields = new Dictionary<string, object>();
            var module = new Dictionary<string, object>();
            AddGroup(fields, module, "FK302272", "FK302273", "FK302274", new[] { "F32.0", "F41.1" }, out var q2ICount);
            AddGroup(fields, module, "FK302282", "FK302283", "FK302284", new[] { "F20.0" }, out _);
            module["Fields"] = Fake<IFields>.With(fields);
            new MHRS_SetQ2_IOccCount(Fake<IModule>.With(module)).Execute(1);
            Assert.Equal("2", q2ICount["System"]);
        }

        [Fact]
        public void NacrsCourseOfRadiationTreatmentEditChecksTheCourseField()
        {
            // 2018: line of therapy 5 (valid), course of radiation treatment 100 (over 99).
            IModule module = Records.Record(eModuleID.CurrentNACRS3, 2018, new Dictionary<string, string> { ["FK32633"] = "5", ["FK32642"] = "100" });
            cMessages messages = new cMessages();
            new NACRS_ZENVAFEN_CourseOfRadiationTreatment_Edit(module, true).Validate(0, messages);
            Assert.Equal(new[] { "ECCM 0005" }, messages.Select(m => m.MessageKey).ToArray());
        }

        [Fact]
        public void NacrsDispositionDateGroupRunsTheTimedAndUntimedDayLimits()
        {
            // 2018: registered 2018/04/01 08:00, disposition 2018/06/01 10:00 (over 29 days, both times given: 11410), left
            // the ED 2018/08/01 with no time (over 30 days after disposition, a time missing: 11619).
            IModule module = Records.Record(eModuleID.CurrentNACRS3, 2018, new Dictionary<string, string> {
                ["FK30210"] = "2018/04/01", ["FK30211"] = "08:00", ["FK30305"] = "2018/06/01", ["FK30306"] = "10:00", ["FK30307"] = "2018/08/01" });
            cMessages messages = new cMessages();
            new NACRS_DispositionDate_Edits(module).Validate(1, messages);
            string[] keys = messages.Select(m => m.MessageKey).ToArray();
            Assert.Contains("11410", keys);
            Assert.Contains("11619", keys);
        }
    }
}
