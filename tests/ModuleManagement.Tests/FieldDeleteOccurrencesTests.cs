using LORLANIX.ClassInterfaces;
using LORLANIX.ModuleManagement;
using Xunit;

namespace ModuleManagement.Tests
{
    /// <summary>
    /// The occurrences marked for deletion are kept per table and occurrence number.
    /// </summary>
    public class FieldDeleteOccurrencesTests
    {
        [Fact]
        public void OccurrencesOfTwoTables_WhoseNameAndNumberReadAlike_AreKeptApart()
        {
            var occurrences = new cFieldDeleteOccurrences();
            occurrences.Include("T1", 12);
            occurrences.Include("T11", 2);
            occurrences.Delete("T11", 2);

            IFieldDeleteOccurrence left = Assert.Single(occurrences);
            Assert.Equal("T1 12", left.TableName + " " + left.OccurrenceNumber);
        }
    }
}
