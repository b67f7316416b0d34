using System.Collections.Generic;
using LORLANIX.ClassInterfaces;
using LORLANIX.Utility;
using Xunit;

namespace Utility.Tests
{
    /// <summary>
    /// The batch check a DAD correction file runs before it is built (cBatchCheckFactory -> cBatchCheckCorrectCIHI_DAD):
    /// it fails while another user has a record of the batch open.
    /// </summary>
    public class BatchCheckTests : IDisposable
    {
        private const long RecordKey = 900000101, PatientKey = 900000102;

        public BatchCheckTests()
        {
            Database.Open();
            Dispose();
            Database.Execute($"insert into VH_Record (RecordID, PatientID, AppType, IsProfile, IsDelete) values ({RecordKey}, {PatientKey}, 10000, 0, 0)");
            Database.Execute($"insert into VH_Status (RecordID, IsCorrect, IsFileCreate) values ({RecordKey}, 2092, 2082)");
            Database.Execute($"insert into VH_Visit (RecordID, InstitutionNumber, DischargeDate) values ({RecordKey}, 4321, '2024-01-15')");
            Database.Execute($"insert into CPI_Record (RecordID) values ({PatientKey})");
        }

        public void Dispose()
        {
            Database.Execute("delete from LOCK_Record where RecordID = " + RecordKey);
            Database.Execute("delete from VH_Visit where RecordID = " + RecordKey);
            Database.Execute("delete from VH_Status where RecordID = " + RecordKey);
            Database.Execute("delete from VH_Record where RecordID = " + RecordKey);
            Database.Execute("delete from CPI_Record where RecordID = " + PatientKey);
        }

        private static IFileSettings CorrectDAD() => Fake<IFileSettings>.With(new Dictionary<string, object>
        {
            { "FileCreateType", ((int)eFileCreateType.DAD_CIHI_Correct).ToString() }, { "InstitutionDisplay", "4321" },
            { "DateFrom", "2024-01-01" }, { "DateTo", "2024-01-31" },
        });

        private static IModule Module() => Fake<IModule>.With(new Dictionary<string, object>
        {
            { "CoreController", Fake<ICoreController>.With(new Dictionary<string, object> { { "CoreControlDetail", RecordSearchWhereTests.Control(101) } }) },
        });

        [Fact]
        public void PassesWithNoLockAndFailsWhileARecordIsLocked()
        {
            IBatchCheck check = cBatchCheckFactory.Create(CorrectDAD());
            Assert.IsType<cBatchCheckCorrectCIHI_DAD>(check);

            Assert.False(check.Check(Module(), CorrectDAD()));

            Database.Execute($"insert into LOCK_Record (UserID, AppType, RecordID, State) values (102, 10000, {RecordKey}, 3)");
            Assert.True(check.Check(Module(), CorrectDAD()));
        }
    }
}
