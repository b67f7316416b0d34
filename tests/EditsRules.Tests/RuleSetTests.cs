using System.Collections.Generic;
using System.Linq;
using System.Reflection;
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
    /// cMessages, whose texts come from the test database's message master (MSG_MessageList: db/seed/31_messages.sql).
    /// The module, its fields and field elements are test doubles (Fake): a real module needs 028's cModuleFactory and a database.
    /// </summary>
    public class RuleSetTests
    {
        private static readonly string Db = Environment.GetEnvironmentVariable("WINRECS_TEST_DB") ?? "winrecs";

        static RuleSetTests()
        {
            cDataAccessFactory.Create(false, eDataSource.MSSQL, "localhost", Db);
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
            /// <summary>The rule set's own edits or states once it has built them for its field (cRuleSet builds them lazily, on first use).</summary>
        private static IEnumerable<object> Built(cRuleSet ruleSet, string set)
        {
            typeof(cRuleSet).GetMethod("Build", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(ruleSet, null);
            object rules = typeof(cRuleSet).GetField(set, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(ruleSet);
            return rules == null ? Enumerable.Empty<object>() : ((System.Collections.IEnumerable)rules).Cast<object>();
        }

        [Fact]
        public void EachFamilyFactoryGivesAFieldThatFamilysEditsAndStates()
        {
            var families = new (IRuleSetFactory Factory, eModuleID Module, string Field, Type Edit, Type State)[]
            {
                (new DAD_RuleSetFactory(), eModuleID.CurrentDAD, FieldKeysDAD.ChartNumber, typeof(DAD_ChartNumber_01_09_16), typeof(DAD_ChartNumber)),
                (new SDS_RuleSetFactory(), eModuleID.CurrentSDS, "FK20020", typeof(SDS_ChartNumber_01_09_16), typeof(SDS_ChartNumber)),
                (new NACRS_RuleSetFactory(), eModuleID.CurrentNACRS3, "FK30015", typeof(NACRS_InstitutionReportLevel_00001), typeof(NACRS_ReportingFacilityState)),
                (new CCRS_RuleSetFactory(), eModuleID.CurrentCCRS_0A, FieldKeysCCRS.ChartNumber, typeof(CcrsEdit), typeof(CCRS_ChartNumber)),
                (new MHRS_RuleSetFactory(), eModuleID.CurrentMHRSA, "FK300103", typeof(MHRS_CorrespondingAssessment), typeof(MHRS_ChartNumber)),
                (new IRRS_RuleSetFactory(), eModuleID.CurrentIRRS_01, "FK700110", typeof(Irrs_LTC_Edit), typeof(IRRS_LTC_AssessmentType)),
                (new OCAN_RuleSetFactory(), eModuleID.CurrentOCAN_Full, "FK600112", typeof(OCANEdit), typeof(OCANState)),
                (new CJRRH_RuleSetFactory(), eModuleID.CurrentCJRRH, "FK40114", typeof(CJRRH_AuthorityIssuingHCN_A), typeof(CJRRH_HealthCardNumberState)),
                (new CJRRK_RuleSetFactory(), eModuleID.CurrentCJRRK, "FK50001", typeof(CJRRK_RecordID_A), typeof(CJRRK_RecordIDState)),
                (new VALREFEN_RuleSetFactory(), eModuleID.CurrentVALREFEN_Admit, FieldKeysVALREFEN.InstitutionNumber, typeof(VALREFENEdit), typeof(VALREFEN_InstitutionNumber)),
                (new DEF_RuleSetFactory(), eModuleID.None, "FK2070405", typeof(DEF_DetailStarEndDate_Check), typeof(DEF_DetailStartDateState)),
                (new LOC_RuleSetFactory(), eModuleID.None, "FK2060002", typeof(LOC_Check_Blank), typeof(LOC_TransactionType)),
                (new ROI_RuleSetFactory(), eModuleID.None, "FK2080302", typeof(ROI_RequesterID_CheckBlank), typeof(ROI_RequesterID)),
                (new ZENVAFEN_RuleSetFactory(), eModuleID.CurrentZENVAFEN_Register, "FK400020", null, typeof(ZENVAFEN_ChartNumber)),
                (new VHST_RuleSetFactory(), eModuleID.None, "FK2050102", null, typeof(VH_VolumeNumber)),
                (new VOL_RuleSetFactory(), eModuleID.None, "FK2040104", null, typeof(VOL_ChartNumber)),
            };
            foreach (var family in families)
            {
                cRuleSet ruleSet = RuleSet(family.Factory, Record(family.Module, 2018, family.Field, ""), family.Field);
                List<Type> edits = Built(ruleSet, "edits").Select(e => e.GetType()).ToList();
                List<Type> states = Built(ruleSet, "states").Select(s => s.GetType()).ToList();
                if (family.Edit == null) Assert.Empty(edits); else Assert.Contains(family.Edit, edits);
                Assert.Contains(family.State, states);
            }
        }

        /// <summary>A CPI record (fiscal year 2013) whose postal code FK1509 holds one value, read as the rules read it (left, right, single characters).</summary>
        private static IModule CpiPostalCode(string postalCode)
        {
            var values = new Dictionary<string, object> { ["FieldKey"] = "FK1509", ["ValidateValue"] = postalCode, ["OccurrenceNumber"] = 1,
                                                          ["Left:1"] = postalCode.Substring(0, 1), ["Right:1"] = postalCode.Substring(postalCode.Length - 1) };
            for (int i = 0; i < postalCode.Length; i++)
                values["SubString:" + i] = postalCode.Substring(i, 1);
            IField field = Fake<IField>.With(new Dictionary<string, object> { ["FieldEdits"] = new List<IFieldEdit> { Fake<IFieldEdit>.With(values) } });
            IModuleElement moduleElement = Fake<IModuleElement>.With(new Dictionary<string, object> {
                ["RecordElement"] = Fake<IRecordElement>.With(new Dictionary<string, object> { ["FiscalYear"] = 2013 }) });
            return Fake<IModule>.With(new Dictionary<string, object> { ["Fields"] = Fake<IFields>.With(new Dictionary<string, object> { ["FK1509"] = field }),
                                                                       ["ModuleElement"] = moduleElement });
        }

        [Theory]
        [InlineData("K1A0B1", new string[0])]
        [InlineData("K1AOB1", new[] { "03 02 06", "03 02 11" })]
        [InlineData("W1A0B1", new[] { "03 02 11" })]
        public void CpiPostalCodeRulesCatchALetterOForZeroAndABannedFirstLetter(string postalCode, string[] expected)
        {
            cMessages messages = new cMessages();
            new CPI_PostalCode_Edits(CpiPostalCode(postalCode)).Validate(1, messages);
            Assert.Equal(expected, messages.Select(m => m.MessageKey).OrderBy(k => k).ToArray());
        }
        /// <summary>A DAD field holding the value at occurrence 1 (see DadEdit).</summary>
        private static IField DadField(string value)
        {
            IFieldEdit edit = DadEdit(value);
            return Fake<IField>.With(new Dictionary<string, object> { ["FieldEdit"] = edit, ["FieldEdits"] = new List<IFieldEdit> { edit } });
        }

        /// <summary>A record of the current DAD module, with no profile links, opened by a user with an empty profile.</summary>
        private static IModule DadRecord(IFields fields, IRecordElement record) =>
            Fake<IModule>.With(new Dictionary<string, object> { ["Fields"] = fields, ["ModuleOwner"] = eModuleOwner.Module,
                ["ModuleElement"] = Fake<IModuleElement>.With(new Dictionary<string, object> { ["RecordElement"] = record, ["ModuleID"] = eModuleID.CurrentDAD,
                                                                                               ["RecordProfileLinks"] = Fake<IRecordProfileLinks>.With(new Dictionary<string, object>()) }),
                ["CoreController"] = Fake<ICoreController>.With(new Dictionary<string, object> { ["CoreControlDetail"] = Fake<ICoreControlDetail>.With(new Dictionary<string, object> {
                    ["Profile"] = Fake<IProfile>.With(new Dictionary<string, object>()) }) }) });

        [Theory]
        [InlineData("", true)]
        [InlineData("20150401", false)]
        public void DadManitobaRuleWantsTheDateAnEmergencyPatientLeft(string dateLeft, bool reported)
        {
            // A 2015 Manitoba record (institution 6xxxx, institution type 1) entered through the emergency department (entry code E);
            // every other field of the record is blank.
            IField blank = DadField("");
            IFields fields = Fake<IFields>.With(new Dictionary<string, object> { [FieldKeysDAD.InstitutionNumber] = DadField("60001"), [FieldKeysDAD.EntryCode] = DadField("E"),
                                                                                  [FieldKeysDAD.DatePatientLeftED] = DadField(dateLeft), ["*"] = blank });
            IRecordElement record = Fake<IRecordElement>.With(new Dictionary<string, object> { ["FiscalYear"] = 2015, ["RecordState"] = eRecordState.Edit,
                                                                                            [eRecordSettingKey.IgnoreEdit_04_13_01_AndOr_04_15_16.ToString()] = "1" });
            IModule module = DadRecord(fields, record);
            cMessages messages = new cMessages();
            RuleSet(new DAD_RuleSetFactory(), module, FieldKeysDAD.DatePatientLeftED).Validate(messages, eVerifyLevel.Full, eEditLibrary.System, 1, true);
            Assert.Equal(reported, messages.Any(m => m.MessageKey == "MB04 13 16"));
        }

        /// <summary>
        /// An MHRS record (fiscal year 2024) holding the given fields, each with its values by occurrence (1, 2, ...); every
        /// element answers its System and Validate value and is handed back in <paramref name="elements"/> by "key:occurrence".
        /// Occurrence 0 reads occurrence 1, as 028's cFieldElements does.
        /// </summary>
        private static IModule MhrsRecord(Dictionary<string, string[]> fieldValues, Dictionary<string, object> record,
                                          out Dictionary<string, Dictionary<string, object>> elements)
        {
            elements = new Dictionary<string, Dictionary<string, object>>();
            var fields = new Dictionary<string, object>();
            foreach (var field in fieldValues)
            {
                IFieldDetail detail = Fake<IFieldDetail>.With(new Dictionary<string, object> { ["FieldKey"] = field.Key });
                var byOccurrence = new Dictionary<string, object> { ["Count"] = field.Value.Length };
                var edits = new List<IFieldEdit>();
                for (int i = 1; i <= field.Value.Length; i++)
                {
                    var values = new Dictionary<string, object> { ["System"] = field.Value[i - 1], ["Validate"] = field.Value[i - 1], ["OccurrenceNumber"] = i, ["FieldDetail"] = detail };
                    elements[field.Key + ":" + i] = values;
                    byOccurrence[i.ToString()] = Fake<IFieldElement>.With(values);
                    edits.Add(Fake<IFieldEdit>.With(new Dictionary<string, object> { ["ValidateValue"] = field.Value[i - 1], ["OccurrenceNumber"] = i }));
                }
                byOccurrence["0"] = byOccurrence["1"];
                fields[field.Key] = Fake<IField>.With(new Dictionary<string, object> { ["FieldElements"] = Fake<IFieldElements>.With(byOccurrence), ["FieldEdits"] = edits });
            }
            record["FiscalYear"] = 2024;
            IModuleElement moduleElement = Fake<IModuleElement>.With(new Dictionary<string, object> { ["RecordElement"] = Fake<IRecordElement>.With(record), ["ModuleID"] = eModuleID.CurrentMHRSA });
            return Fake<IModule>.With(new Dictionary<string, object> { ["Fields"] = Fake<IFields>.With(fields), ["ModuleElement"] = moduleElement });
        }

        [Fact]
        public void MhrsTotalDaysAwayAddUpEveryServiceInterruption()
        {
            // Two interruptions of 3 and 5 days; the total goes to X130 (FK302407), each span to FK303306.
            IModule module = MhrsRecord(new Dictionary<string, string[]> {
                ["FK303302"] = new[] { "1", "2" }, ["FK303305"] = new[] { "1", "1" },
                ["FK303303"] = new[] { "2015/05/01", "2015/06/01" }, ["FK303304"] = new[] { "2015/05/04", "2015/06/06" },
                ["FK303306"] = new[] { "", "" }, ["FK302407"] = new[] { "" } },
                new Dictionary<string, object> { ["SearchDate"] = new DateTime(2015, 6, 10) }, out var elements);
            new MHRS_Calculate_TotalInteruptLOS(module).Execute(1);
            Assert.Equal("5", elements["FK303306:2"]["System"]);
            Assert.Equal("8", elements["FK302407:1"]["System"]);
        }

        [Theory]
        [InlineData("2014/05/20", "2015/02/10", false)]
        [InlineData("2014/05/20", "2015/05/10", true)]
        [InlineData("2015/02/10", "2015/06/01", true)]
        public void MhrsDaysAwayInThePreviousFiscalYearAreAskedForOnlyWhenTheStayCrossesAFiscalYear(string stayBegan, string discharged, bool reported)
        {
            // A short-stay (S) record with 3 days away (X130) and X131 blank; CC1 is FK300401, X80 FK302405.
            IModule module = MhrsRecord(new Dictionary<string, string[]> {
                ["FK302407"] = new[] { "3" }, ["FK302408"] = new[] { "" }, ["FK300401"] = new[] { stayBegan }, ["FK302405"] = new[] { discharged } },
                new Dictionary<string, object> { [eRecordSettingKey.RecordType.ToString()] = "S" }, out _);
            cMessages messages = new cMessages();
            new MHRS_DaysAwayFromBedPreviousFiscalYear_X131_002680(module, false).Validate(1, messages);
            Assert.Equal(reported, messages.Any(m => m.MessageKey == "X131_002680"));
        }

        /// <summary>A field value as the DAD rules read it (whole, by its leading characters and by position), at one occurrence.</summary>
        private static IFieldEdit DadEdit(string value, int occurrence = 1)
        {
            var values = new Dictionary<string, object> { ["ValidateValue"] = value, ["DisplayValue"] = value, ["SystemValue"] = value, ["OccurrenceNumber"] = occurrence };
            for (int i = 1; i <= 5; i++)
                values["Left:" + i] = value.Length > i ? value.Substring(0, i) : value;
            return Fake<IFieldEdit>.With(values);
        }

        [Fact]
        public void DadInstitutionNumberRunsTheAlbertaAncillary20Edit()
        {
            // A 2015 Alberta record (institution 8xxxx) whose ancillary field 20 is blank; every other field is blank too.
            IFields fields = Fake<IFields>.With(new Dictionary<string, object> { [FieldKeysDAD.InstitutionNumber] = DadField("80001"), ["*"] = DadField("") });
            IRecordElement record = Fake<IRecordElement>.With(new Dictionary<string, object> { ["FiscalYear"] = 2015, ["RecordState"] = eRecordState.Edit });
            IModule module = DadRecord(fields, record);
            cMessages messages = new cMessages();
            new DAD_AB_Ancillary_03_20_08(module, false).Validate(1, messages);
            Assert.Contains(messages, m => m.MessageKey == "AB03 20 08");

            messages = new cMessages();
            new DAD_InstitutionNumber_Edits(module).Validate(0, messages);
            Assert.Contains(messages, m => m.MessageKey == "AB03 20 08");
        }

        [Fact]
        public void DadInstitutionNumberRunsEachPeiEditUnderItsOwnKey()
        {
            // A 2015 PEI record (institution 1xxxx) with ancillary field 11 filled, which PEI may not submit, admit category N
            // and main patient service 10: the PE edits each keep their own key, so none is dropped beside the health-card edits.
            IFields fields = Fake<IFields>.With(new Dictionary<string, object> { [FieldKeysDAD.InstitutionNumber] = DadField("10001"),
                                                                                  [FieldKeysDAD.AncillaryField11] = DadField("X"), ["FK10305"] = DadField("N"),
                                                                                  ["FK10903"] = DadField("10"), ["*"] = DadField("") });
            IRecordElement record = Fake<IRecordElement>.With(new Dictionary<string, object> { ["FiscalYear"] = 2015, ["RecordState"] = eRecordState.Edit });
            cMessages messages = new cMessages();
            new DAD_InstitutionNumber_Edits(DadRecord(fields, record)).Validate(0, messages);
            Assert.Contains(messages, m => m.MessageKey == "PE03 11 08");
            Assert.Contains(messages, m => m.MessageKey == "PE07 01 52");
        }

        [Theory]
        [InlineData("1", "20130507", false)]
        [InlineData("", "20130507", true)]
        [InlineData("", "", false)]
        public void DadProject150DateIsWantedWithField16AndRefusedWithoutIt(string field16, string date, bool reported)
        {
            // Project 150, occurrence 1: field 16 and the date split over fields 17 to 24 (one character each).
            List<IFieldEdit> One(string value) => new List<IFieldEdit> { DadEdit(value) };
            string Digit(int i) => date.Length > i ? date.Substring(i, 1) : "";
            cMessages messages = new cMessages();
            DAD_EditMethodFactory.Create(2013).ProjectField17_16_17_73(messages, 0, One(Digit(0)), One("150"), One(field16), One(Digit(1)), One(Digit(2)), One(Digit(3)),
                                                                        One(Digit(4)), One(Digit(5)), One(Digit(6)), One(Digit(7)));
            Assert.Equal(reported, messages.Any(m => m.MessageKey == "16 17 73"));
        }

        [Theory]
        [InlineData("Y", false)]
        [InlineData("", true)]
        public void DadTransfusionIndicatorIsWantedOnlyWhenBlank(string indicator, bool reported)
        {
            // 2014, a type-1 institution not starting with 4 or 9, an urgent admission (admit category U).
            cMessages messages = new cMessages();
            DAD_EditMethodFactory.Create(2014).TransfusionIndicator_17_01_16(messages, "ON", "1", DadEdit(indicator), DadEdit("50001"), DadEdit("U"));
            Assert.Equal(reported, messages.Any(m => m.MessageKey == "17 01 16"));
        }

        [Theory]
        [InlineData("T310", "3", false)]
        [InlineData("T321", "1", true)]
        [InlineData("S010", "1", false)]
        public void DadBurnExtentCodesMustBeDiagnosisType3(string code, string type, bool reported)
        {
            cMessages messages = new cMessages();
            DAD_EditMethodFactory.Create(2013).DiagnosisType_10_04_52(messages, 0, new List<IFieldEdit> { DadEdit(type) }, new List<IFieldEdit> { DadEdit(code) });
            Assert.Equal(reported, messages.Any(m => m.MessageKey == "10 04 52"));
        }

        [Theory]
        [InlineData(2018, "170", false)]
        [InlineData(2018, "170.5", false)]
        [InlineData(2018, "170.25", true)]
        [InlineData(2022, "17", false)]
        public void DadHeightRuleTakesAWholeNumberHeight(int fiscalYear, string height, bool reported)
        {
            cMessages messages = new cMessages();
            DAD_EditMethodFactory.Create(fiscalYear).Height_03_28_05(messages, DadEdit(height));
            Assert.Equal(reported, messages.Any(m => m.MessageKey == "03 28 05"));
        }

        [Theory]
        [InlineData("20001", true)]
        [InlineData("70001", false)]
        public void DadNovaScotiaAncillaryRuleChecksItsOwnInstitutions(string institution, bool reported)
        {
            // Ancillary 26 holds a value outside the list the 2022 rule accepts.
            cMessages messages = new cMessages();
            DAD_EditMethodFactory.Create(2022).NS_Ancillary_03_26_08(messages, DadEdit(institution), DadEdit("99"), DadEdit(""));
            Assert.Equal(reported, messages.Any(m => m.MessageKey == "NS03 26 08_2022"));
        }

        [Fact]
        public void DadPatientServiceRulesRunTheBirthingServiceEdit0701_55()
        {
            // A 2021 record of institution type 1 at institution 3xxxx whose main patient service is 54 (newborn) though the
            // patient did not enter as a newborn: 07 01 55 raises, once its rule stands in the patient service set beside 07 01 54.
            IFields fields = Fake<IFields>.With(new Dictionary<string, object> { [FieldKeysDAD.InstitutionNumber] = DadField("30001"), ["FK10903"] = DadField("54"), ["*"] = DadField("") });
            IRecordElement record = Fake<IRecordElement>.With(new Dictionary<string, object> { ["FiscalYear"] = 2021, ["RecordState"] = eRecordState.Edit,
                                                                                            [eRecordSettingKey.DAD_ADMISSIONCATEGORY.ToString()] = "1" });
            IModule module = DadRecord(fields, record);
            cMessages messages = new cMessages();
            RuleSet(new DAD_RuleSetFactory(), module, "FK10903").Validate(messages, eVerifyLevel.Full, eEditLibrary.Both, 1, true);
            Assert.Contains(messages, m => m.MessageKey == "07 01 55_2021");
        }

        [Theory]
        [InlineData("1", false)]
        [InlineData("2", true)]
        [InlineData("8", false)]
        public void IrrsZeroOneOrEightRuleRejectsTwo(string value, bool reported)
        {
            // Self-reported medication review (N6) takes 0, 1 or 8.
            IFieldDetail detail = Fake<IFieldDetail>.With(new Dictionary<string, object> { ["FieldKey"] = "FK702906", ["CIHI_ID"] = "N6", ["CIHI_Header"] = "N6: " });
            IFieldElement element = Fake<IFieldElement>.With(new Dictionary<string, object> { ["FieldDetail"] = detail, ["ValidateValue"] = value, ["OccurrenceNumber"] = 1 });
            IModule module = Fake<IModule>.With(new Dictionary<string, object> { ["Fields"] = Fake<IFields>.With(new Dictionary<string, object> { ["FieldExists:FK702906"] = true }),
                                                                                 ["GetFieldElement:FK702906"] = element });
            cMessages messages = new cMessages();
            IRRS_LTC_EditMethodFactory.Create(2024).SelfReportMedicationReview_N6_ValidValues(messages, module);
            Assert.Equal(reported, messages.Any(m => m.MessageKey == "IRRS_0_1_8_N6"));
        }
    }
}
