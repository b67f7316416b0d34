using System.Collections.Generic;
using LORLANIX.ClassInterfaces;
using LORLANIX.Tools;
using Xunit;

namespace Tools.Tests
{
    /// <summary>Chart management (017): the pre-checks a merge runs before it touches the charts.</summary>
    public class ChartManageTests : IDisposable
    {
        private const long Source = 910001;
        private const long Target = 910002;

        public ChartManageTests()
        {
            Database.Open();
            Dispose();
        }

        public void Dispose() => Database.Execute("delete from CPI_ChartLocked where RecordID in (" + Source + ", " + Target + ")");

        [Fact]
        public void MergeRefusesALockedSourceChart()
        {
            Database.Execute("insert into CPI_ChartLocked (RecordID, MergeID, TargetID) values (" + Source + ", '" + Guid.NewGuid() + "', 42)");
            var merge = new cChartManageMerge(Fake<ICoreController>.With(new Dictionary<string, object>()));

            merge.SetCharts(Source, "a100", Target, "b200");

            Assert.True(merge.HasLockSourceChart());
            Assert.False(merge.HasLockTargetChart());
        }
    }
}
