using System.Collections.Generic;
using LORLANIX.ClassInterfaces;
using LORLANIX.Utility;
using Xunit;

namespace Utility.Tests
{
    /// <summary>Record locks (LOCK_Record) as a module takes, checks and drops them through cRecordLock.</summary>
    public class RecordLockTests : IDisposable
    {
        private const long RecordKey = 900000001;

        public RecordLockTests()
        {
            Database.Open();
            Dispose();
        }

        public void Dispose() => Database.Execute("delete from LOCK_Record where RecordID = " + RecordKey);

        private static IModule OpenRecord(long userID)
        {
            IRecordElement record = Fake<IRecordElement>.With(new Dictionary<string, object> { { "RecordState", eRecordState.Edit } });
            IModuleElement element = Fake<IModuleElement>.With(new Dictionary<string, object> { { "ModuleType", eModuleType.DAD }, { "RecordElement", record } });
            ICoreController controller = Fake<ICoreController>.With(new Dictionary<string, object> { { "CoreControlDetail", RecordSearchWhereTests.Control(userID) } });
            IModuleDataAccess dataAccess = Fake<IModuleDataAccess>.With(new Dictionary<string, object> { { "RecordKey", RecordKey } });
            return Fake<IModule>.With(new Dictionary<string, object>
            {
                { "ModuleElement", element }, { "CoreController", controller }, { "ModuleDataAccess", dataAccess },
            });
        }

        [Fact]
        public void LockIsTakenAndRefusedToASecondUser()
        {
            IModule first = OpenRecord(101);
            IModule second = OpenRecord(102);

            Assert.True(cRecordLock.Insert(first));

            Assert.Equal(eRecordState.Edit, cRecordLock.CheckRecord(second));
            Assert.Equal(eRecordState.Idle, cRecordLock.CheckRecord(first));

            cRecordLock.Delete(first);
            Assert.Equal(eRecordState.Idle, cRecordLock.CheckRecord(second));
        }
    }
}
