using System;
using LORLANIX.ClassInterfaces;
using LORLANIX.ModuleManagement;
using LORLANIX.WinRecs;
using Microsoft.Data.SqlClient;
using Xunit;

namespace WinRecs.Tests
{
    /// <summary>
    /// The batch settings a file-creation panel builds before it creates a submission file (FC_DAD_CIHI_Submit:
    /// BatchFileSettings.Build(DAD_CIHI_Submit, "DAD_Submit_Sequence_" + year + period, ...), then, after the file is
    /// written, UpdateSequenceNumber): the file's sequence number is the one stored for the institution plus one,
    /// zero-filled to 3 digits (2 for the CJRR insert/update files), and it is stored back once the file is created.
    /// </summary>
    public class FileCreateSettingsTests
    {
        private static readonly string Database = Environment.GetEnvironmentVariable("WINRECS_TEST_DB") ?? "winrecs";
        private const long Institution = 990901;

        private static string Execute(string sql, bool scalar = false)
        {
            using (SqlConnection connection = new SqlConnection("Data Source=localhost;Initial Catalog=" + Database))
            using (SqlCommand command = new SqlCommand(sql, connection))
            {
                connection.Open();
                if (scalar) return Convert.ToString(command.ExecuteScalar());
                command.ExecuteNonQuery();
                return null;
            }
        }

        private static cBatchFileSettings Build(ICoreController controller, eFileCreateType fileCreateType, string sequenceKey)
        {
            cBatchFileSettings settings = new cBatchFileSettings(controller, eModuleType.DAD);
            settings.Build(fileCreateType, sequenceKey, eEditLibrary.System, false, false, false, "1",
                (int)Institution, "12345", "2024", "2024", "12", "2024-03-01", "2024-03-31", "", "", "", "\\DAD\\Submit",
                eMaintenanceWorkType.FileDAD_CIHI_Submit, "12");
            return settings;
        }

        [Fact]
        public void Build_TakesTheStoredSequenceNumberPlusOne_AndUpdateStoresItBack()
        {
            Execute("delete from inst_settings where recordid = " + Institution + "; " +
                    "insert into inst_settings (recordid, keycode, keyvalue) values (" + Institution + ", 'DAD_Submit_Sequence_202412', '7'), " +
                    "(" + Institution + ", 'CJRRH_Sequence_2024', '7');");
            var controller = new cCoreController();
            controller.Initialize(true, eLogInType.WinRecs, false, eDataSource.MSSQL, "localhost", Database, 2L);

            cBatchFileSettings submit = Build(controller, eFileCreateType.DAD_CIHI_Submit, "DAD_Submit_Sequence_202412");
            cBatchFileSettings cjrr = Build(controller, eFileCreateType.CJRRH_CIHI_InsertUpdate, "CJRRH_Sequence_2024");

            Assert.Equal(eFileSettingStatus.Loaded, submit.SettingStatus);
            Assert.Equal("008", submit.SequenceNumber);
            Assert.Equal("08", cjrr.SequenceNumber);

            submit.UpdateSequenceNumber();

            Assert.Equal(eFileSettingStatus.Created, submit.SettingStatus);
            Assert.Equal("008", Execute("select keyvalue from inst_settings where recordid = " + Institution + " and keycode = 'DAD_Submit_Sequence_202412'", true));
        }
    }
}
