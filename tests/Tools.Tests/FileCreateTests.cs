using System.Collections.Generic;
using System.IO;
using LORLANIX.ClassInterfaces;
using LORLANIX.FileCreate;
using Xunit;

namespace Tools.Tests
{
    /// <summary>Submission files (001): fixed-width element lists, the file name and header of one file type, the factory.</summary>
    public class FileCreateTests
    {
        /// <summary>A module whose fields hold the given validated values (occurrence 1).</summary>
        private static IModule Record(Dictionary<string, string> values)
        {
            var fields = new Dictionary<string, object>();
            foreach (KeyValuePair<string, string> value in values)
            {
                IFieldElement element = Fake<IFieldElement>.With(new Dictionary<string, object> { { eFieldValueKey.Validate.ToString(), value.Value } });
                IFieldElements elements = Fake<IFieldElements>.With(new Dictionary<string, object> { { "1", element } });
                fields[value.Key] = Fake<IField>.With(new Dictionary<string, object> { { "FieldElements", elements } });
            }
            return Fake<IModule>.With(new Dictionary<string, object> { { "Fields", Fake<IFields>.With(fields) } });
        }

        [Fact]
        public void DeleteRecordPutsEachFieldAtItsColumnsWithItsPadding()
        {
            IModule module = Record(new Dictionary<string, string>
            {
                { "FK10014", "41234" }, { "FK10015", "2019" }, { "FK10016", "3" }, { "FK10017", "7" },
                { "FK10018", "5" }, { "FK10009", "d" }, { "FK10020", "ab123" },
            });

            string line = cFileElementsDeleteCIHI_DAD.Execute("2018").ConvertRecord(module);

            // columns 1-5, 6-9, 10-11 (left), 12-13 (zero-filled), 14-16, 17 (upper case), 18-19 (empty), 20-29 (right).
            Assert.Equal("41234" + "2019" + "3 " + "07" + "005" + "D" + "  " + "     AB123", line.Substring(0, 29));
            Assert.Equal(29 + 20999, line.Length);
            Assert.Equal("", line.Substring(29).Trim());
        }

        [Fact]
        public void ValueLongerThanItsColumnIsCutToTheColumn()
        {
            IModule module = Record(new Dictionary<string, string> { { "FK10020", "ABCDEFGHIJKLMN" }, { "FK10014", "1234567" } });

            string line = cFileElementsDeleteCIHI_DAD.Execute("2018").ConvertRecord(module);

            Assert.Equal("12345", line.Substring(0, 5));
            Assert.Equal("ABCDEFGHIJ", line.Substring(19, 10));
        }

        [Fact]
        public void FactoryRefusesAFileTypeItCannotCreate()
        {
            IFileSettings settings = new cFileSettings();
            settings[eFileSetting.FileCreateType] = eFileCreateType.IRRS_Submit.ToString();

            Assert.Throws<ArgumentException>(() => cFileFactory.Create(null, settings));
        }
    }

    /// <summary>The DAD submission file built by the factory: its name and the control header of its closing file.</summary>
    public class DadSubmitFileTests : IDisposable
    {
        private const long Institution = 910077;
        private readonly string folder = Path.Combine(Path.GetTempPath(), "tools-tests-" + Guid.NewGuid().ToString("N"));

        public DadSubmitFileTests()
        {
            Database.Open();
            Dispose();
            Directory.CreateDirectory(folder);
            Database.Execute("insert into INST_Settings (RecordID, KeyCode, KeyValue) values (" + Institution + ", 'DAD_Submit_Sequence_412342013', '4')");
            Database.Execute("insert into INST_Elements (RecordID, KeyCode, KeyValue) values (" + Institution + ", 'CIHIDirectory', '" + Path.Combine(folder, "p") + "')");
        }

        public void Dispose()
        {
            Database.Execute("delete from INST_Settings where RecordID = " + Institution);
            Database.Execute("delete from INST_Elements where RecordID = " + Institution);
            if (Directory.Exists(folder)) Directory.Delete(folder, true);
        }

        [Fact]
        public void FileNameAndClosingHeaderFollowTheSettings()
        {
            IFileSettings settings = new cFileSettings();
            settings[eFileSetting.FileCreateType] = eFileCreateType.DAD_CIHI_Submit.ToString();
            settings[eFileSetting.InstitutionSystem] = Institution.ToString();
            settings[eFileSetting.InstitutionDisplay] = "41234";
            settings[eFileSetting.BatchYear] = "2013";
            settings[eFileSetting.BatchPeriod] = "03";
            IProfile profile = Fake<IProfile>.With(new Dictionary<string, object>());
            ICoreControlDetail detail = Fake<ICoreControlDetail>.With(new Dictionary<string, object> { { "Profile", profile } });
            ICoreController controller = Fake<ICoreController>.With(new Dictionary<string, object> { { "CoreControlDetail", detail } });

            IFile file = cFileFactory.Create(controller, settings);

            // "DAD" + fiscal year + period + institution + the next sequence number (stored 4 -> 005).
            Assert.Equal("DAD20130341234005.txt", file.FileName);

            file.CreateCloseFile();

            string header = "41234" + "2013" + "03" + "01" + "000" + "L" + "000" + "B" + DateTime.Now.ToString("yyyyMMdd");
            Assert.Equal(header + new string(' ', 2771), Assert.Single(file.FileRecords));
            // The sequence number used is kept for the next file.
            Assert.Equal("005", Database.Scalar("select KeyValue from INST_Settings where RecordID = " + Institution + " and KeyCode = 'DAD_Submit_Sequence_412342013'"));
        }
    }
}
