using System.Collections.Generic;
using System.Linq;
using LORLANIX.ClassInterfaces;
using LORLANIX.EditsRules;
using Xunit;

namespace EditsRules.Tests
{
    /// <summary>
    /// NACRS edits as a module holds them: each edit in its field's group under its own code. The module is a test
    /// double (Fake).
    /// </summary>
    public class NacrsEditTests
    {
        [Fact]
        public void PostalCodeGroupHoldsEdit0505UnderItsOwnCode()
        {
            IModule module = Fake<IModule>.With(new Dictionary<string, object>());
            string[] codes = new NACRS_PostalCode_Edits(module).Select(e => e.MessageKey).OrderBy(k => k).ToArray();
            Assert.Equal(new[] { "0501", "0502", "0505", "0506", "0507", "1705" }, codes);
        }
    }
}
