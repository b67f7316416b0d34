using System.Collections.Generic;
using LORLANIX.ClassInterfaces;
using LORLANIX.ClientInterfaces;
using LORLANIX.ClientInterfaces.LayoutPostFill;
using LORLANIX.ClientInterfaces.Plugin;
using LORLANIX.ClientInterfaces.Recodes;
using LORLANIX.HL7;
using LORLANIX.HL7.BIConvertor;
using Xunit;

namespace ClientInterfaces.Tests
{
    public class ConverterTests
    {
        private const string AdmitMessage =
            "MSH|^~\\&|ADT|HOSP|WINRECS|HOSP|20240105101500||ADT^A01|MSG0001|P|2.3\r" +
            "EVN|A01|20240105101500\r" +
            "PID|1||AB-12.345^^^MRN||DOE^JOHN||19800101|M\r" +
            "PV1|1|I|W1^101^1\r";

        private static IWinRecsRecord Record(Dictionary<string, string> fields, bool isNew = true) =>
            Fake<IWinRecsRecord>.Create(f => f
                .On("ModuleId", a => eModuleID.CurrentDAD)
                .On("ModuleType", a => eModuleType.DAD)
                .On("IsNewRecord", a => isNew)
                .On("ContainsField", a => true)
                .On("EnumerateOccurrences", a => new int[0])
                .On("GetModule", a => Fake<IModule>.Create())
                .On("GetSystemValue", a => fields.TryGetValue((string)a[0], out var v) ? v : "")
                .On("GetValidateValue", a => fields.TryGetValue((string)a[0], out var v) ? v : "")
                .On("SetSystemValue", a => { fields[(string)a[0]] = (string)a[2]; return null; })
                .On("SetInterfaceInValue", a => { fields[(string)a[0]] = (string)a[2]; return null; }));

        private static ILayout PostFillLayout(int postFillId, eModuleID moduleId, Dictionary<string, string> elementValues) =>
            Fake<ILayout>.Create(f => f
                .On("PostFillId", a => postFillId)
                .On("ModuleId", a => moduleId)
                .On("LayoutElements", a => Fake<ILayoutElements>.Create(e => e
                    .On("Item", k => elementValues.TryGetValue((string)k[0], out var v)
                        ? Fake<ILayoutElement>.Create(x => x.On("GetValue", t => v))
                        : null))));

        [Fact]
        public void AdmitMessageFieldIsRecodedByTheConverterAndWrittenIntoTheRecord()
        {
            // PID.3.1 through the converter's StripAlphaNumeric recode (HL7RecodeEnum 3) into the chart number field.
            var source = MappingSource.HL7(1, "chart", HPath.Create("PID", 1, 3, 1, 1, 1, false),
                new HL7RecodeFactory().Create((int)HL7RecodeEnum.StripAlphaNumeric));
            var target = MappingTarget.WinRecs("VH_Record.ChartNumber", FieldKeysDAD.ChartNumber, 1, OccurrenceKeyType.No, "chart");
            var recode = new RecodeFactory().Create(0);
            var element = new IncomingLayoutElement(false, eIsUpdatable.Yes, false, "chart", null, recode, source, target,
                MappingTransform.Create(source, recode), RepeatSupportedType.No);
            var layout = new Layout(7, LayoutType.HL7VisitBI, "ADT", eModuleID.CurrentDAD, 0, 0, true, AllowUpdateType.Allow,
                new LayoutElements(new LayoutKeyFields(new LayoutKeyField[0]), new ILayoutElement[] { element }), null, null, true, 0);
            var transmission = Transmission.HL7(new TextBasedRawInputData(AdmitMessage), eModuleType.DAD, HL7EventType.A01);
            var fields = new Dictionary<string, string>();

            var result = new LayoutElementProcessor(null, true, Fake<IInterchangeMessages>.Create(), 1).ProcessLayoutElement(
                HL7EventType.A01, Record(fields), layout, transmission, element, (MappingTarget.WinRecsMappingTarget)target,
                MultiIndexOccurrencePair.Create(MultiIndex.Standard, OccurrenceNumber.Unknown()));

            Assert.True(result.IsSuccess);
            Assert.Equal("AB12345", fields[FieldKeysDAD.ChartNumber]);
        }

        /// <summary>
        /// Date and time recodes of the field layouts (RecodeFactory numbers) on values a sending system gives: a date-time whose
        /// time is no time but whose date is valid gives the unknown time 99:99 (494); a month-year date with one hyphen is no
        /// date and gives blank (504 DD-MM-YYYY, 150 YYYY-MM-DD) instead of failing the recode.
        /// </summary>
        [Fact]
        public void DateAndTimeRecodesGiveUnknownOrBlankForAPartialValue()
        {
            string Recode(int recodeId, string value) =>
                new RecodeFactory().Create(recodeId).Execute(RecodeParameters.CreateIncomingParameters(null, null, null, value)).Value;

            Assert.Equal("08:15", Recode(494, "202410010815"));
            Assert.Equal("99:99", Recode(494, "202410012560"));
            Assert.Equal("", Recode(504, "03-2024"));
            Assert.Equal("", Recode(150, "2024-03"));
        }

        [Fact]
        public void FactorySelectsThePostFillByTheLayoutsNumberAndItFillsANewRecord()
        {
            var layout = new Layout(8, LayoutType.FixedAutoVisitBI, "NACRS", eModuleID.CurrentNACRS3, 0, 0, true, AllowUpdateType.Allow,
                LayoutElements.Empty, null, null, true, 2);
            var fields = new Dictionary<string, string>();

            var postFill = LayoutPostFillFactory.Create(layout, eModuleType.NACRS);
            postFill.Execute(layout, Record(fields), null);

            Assert.IsType<cLayoutPostFillBelreBex_NACRS>(postFill);
            Assert.Equal("224", fields["FK30405"]);
        }

        [Theory]
        [InlineData(62, "11703D", "11703T", "FK11")]   // DAD batch post-fill
        [InlineData(66, "21703D", "21703T", "FK21")]   // SDS batch post-fill
        public void BatchProject101IsFilledFromAValidDateAndTimeAndSkippedForAnInvalidDate(int postFillId, string dateKey, string timeKey, string fk)
        {
            var filled = new Dictionary<string, string>();
            var layout = PostFillLayout(postFillId, eModuleID.CurrentDAD, new Dictionary<string, string> { [dateKey] = "2024-03-15", [timeKey] = "14:35" });
            LayoutPostFillFactory.Create(layout, eModuleType.DAD).Execute(layout, Record(filled), null);

            Assert.Equal("101", filled[fk + "703"]);
            Assert.Equal("2", filled[fk + "717"]);
            Assert.Equal("4", filled[fk + "718"]);
            Assert.Equal("1", filled[fk + "726"]);
            Assert.Equal("5", filled[fk + "729"]);

            var skipped = new Dictionary<string, string>();
            layout = PostFillLayout(postFillId, eModuleID.CurrentDAD, new Dictionary<string, string> { [dateKey] = "", [timeKey] = "99:99" });
            LayoutPostFillFactory.Create(layout, eModuleType.DAD).Execute(layout, Record(skipped), null);

            Assert.False(skipped.ContainsKey(fk + "703"));
            Assert.False(skipped.ContainsKey(fk + "717"));
        }

        [Fact]
        public void AdmitPostFillWithAnAdmitDateButNoSpecialCareElementWritesNoSpecialCareDate()
        {
            var fields = new Dictionary<string, string>();
            var layout = PostFillLayout(46, eModuleID.TPDADBI, new Dictionary<string, string> { ["EVN"] = "A01", ["VH_Visit.AdmitDate"] = "2024/03/15" });

            LayoutPostFillFactory.Create(layout, eModuleType.DAD).Execute(layout, Record(fields), null);

            Assert.False(fields.ContainsKey("FK11404"));
        }

        [Fact]
        public void AmbulatoryAdmitEventIsAmongTheEventsThatSkipTheServiceSiteEdit()
        {
            var fields = new Dictionary<string, string> { ["FK30405"] = "71310" };
            var layout = PostFillLayout(44, eModuleID.CurrentNACRS3, new Dictionary<string, string> { ["EVN"] = "A01" });

            LayoutPostFillFactory.Create(layout, eModuleType.NACRS).Execute(layout, Record(fields), null);

            Assert.False(fields.ContainsKey("FK30417"));
        }

        /// <summary>
        /// An A08 address (PID-11) mapped through the primary-address runtime element (BAT_Layout.AssignmentID 1) onto a chart
        /// whose second address is the primary one (FK1503 "251"): the street is written into that occurrence, not the
        /// layout's occurrence 1, which holds another address.
        /// </summary>
        [Fact]
        public void PrimaryAddressElementWritesTheStreetIntoThePrimaryAddressOccurrence()
        {
            var values = new Dictionary<string, string> { ["FK1503/1"] = "252", ["FK1504/1"] = "1 OLD RD", ["FK1503/2"] = "251", ["FK1504/2"] = "" };
            var record = Fake<IWinRecsRecord>.Create(f => f
                .On("ModuleId", a => eModuleID.CentralPatientIndex)
                .On("ModuleType", a => eModuleType.CPI)
                .On("ContainsField", a => true)
                .On("GetModule", a => Fake<IModule>.Create())
                .On("GetOccurrenceCount", a => 2)
                .On("SetUpOccurrence", a => a[1])
                .On("GetSystemValue", a => values.TryGetValue(a[0] + "/" + a[1], out var v) ? v : "")
                .On("SetSystemValue", a => { values[a[0] + "/" + a[1]] = (string)a[2]; return null; })
                .On("SetInterfaceInValue", a => { values[a[0] + "/" + a[1]] = (string)a[2]; return null; }));
            var source = MappingSource.HL7(1, "street", HPath.Create("PID", 1, 11, 1, 1, 1, false), null);
            var target = MappingTarget.WinRecs("CPI_Address.Address1", "FK1504", 1, OccurrenceKeyType.No, "street");
            var recode = new RecodeFactory().Create(0);
            var element = new IncomingLayoutElement(false, eIsUpdatable.Yes, false, "street", new LayoutRuntimeElementPrimaryAddress(1), recode,
                source, target, MappingTransform.Create(source, recode), RepeatSupportedType.No);
            var layout = new Layout(1, LayoutType.HL7ChartLinkBI, "ADT", eModuleID.CentralPatientIndex, 0, 0, true, AllowUpdateType.Allow,
                new LayoutElements(new LayoutKeyFields(new LayoutKeyField[0]), new ILayoutElement[] { element }), null, null, true, 0);
            var transmission = Transmission.HL7(new TextBasedRawInputData(
                "MSH|^~\\&|ADT|HOSP|WINRECS|HOSP|20241002090000||ADT^A08|MSG0002|P|2.3\r" +
                "EVN|A08|20241002090000\rPID|1||12345^^^MRN||DOE^JOHN||19800101|M|||12 MAIN ST^^TOWN\r"), eModuleType.CPI, HL7EventType.A08);

            var runtime = element.RuntimeLayoutElement(record, layout, transmission);
            var result = new LayoutElementProcessor(null, true, Fake<IInterchangeMessages>.Create(), 1).ProcessLayoutElement(
                HL7EventType.A08, record, layout, transmission, runtime, (MappingTarget.WinRecsMappingTarget)runtime.Target,
                MultiIndexOccurrencePair.Create(MultiIndex.Create(1501), OccurrenceNumber.Unknown()));

            Assert.True(result.IsSuccess);
            Assert.Equal("12 MAIN ST", values["FK1504/2"]);
            Assert.Equal("1 OLD RD", values["FK1504/1"]);
        }

        /// <summary>
        /// The patient index post-fill (57) on an A01 for a chart with one contact occurrence (nothing to de-duplicate) goes on
        /// to the chart volume update, as other events do: it reads the visit's admit date for the volume.
        /// </summary>
        [Fact]
        public void PatientIndexPostFillUpdatesTheVolumeForAnAdmitWithOneContact()
        {
            var asked = new List<string>();
            var layout = Fake<ILayout>.Create(f => f
                .On("PostFillId", a => 57)
                .On("ModuleId", a => eModuleID.CentralPatientIndex)
                .On("LayoutElements", a => Fake<ILayoutElements>.Create(e => e
                    .On("Item", k =>
                    {
                        asked.Add((string)k[0]);
                        return Fake<ILayoutElement>.Create(x => x.On("GetValue", v => (string)k[0] == "EVN" ? "A01" : "2024/10/01"));
                    }))));
            var record = Fake<IWinRecsRecord>.Create(f => f
                .On("ModuleId", a => eModuleID.CentralPatientIndex)
                .On("GetOccurrences", a => new[] { 1 })
                .On("GetValidateValue", a => "")
                .On("GetSystemValue", a => "")
                .On("GetModule", a => Fake<IModule>.Create(m => m
                    .On("ModuleDataAccess", b => Fake<IModuleDataAccess>.Create())
                    .On("ModuleElement", b => Fake<IModuleElement>.Create()))));

            LayoutPostFillFactory.Create(layout, eModuleType.CPI).Execute(layout, record, null);

            Assert.Contains("VH_Visit.AdmitDate.1", asked);
        }

        [Fact]
        public void PostFillLeavesAnExistingRecordUntouched()
        {
            var layout = new Layout(8, LayoutType.FixedAutoVisitBI, "NACRS", eModuleID.CurrentNACRS3, 0, 0, true, AllowUpdateType.Allow,
                LayoutElements.Empty, null, null, true, 2);
            var fields = new Dictionary<string, string>();

            LayoutPostFillFactory.Create(layout, eModuleType.NACRS).Execute(layout, Record(fields, isNew: false), null);

            Assert.Empty(fields);
        }
    }
}
