using LORLANIX.ModuleManagement;
using Xunit;

namespace ModuleManagement.Tests
{
    /// <summary>
    /// A number field's change is audited unless both values are empty or 0; decimal text counts by its value.
    /// </summary>
    public class FieldAuditTests
    {
        [Fact]
        public void NumericField_ChangedFromEmptyToADecimal_IsAudited()
        {
            Assert.True(new cFieldDataTypeValidatorNumeric(null).CheckAudit("", "2.5"));
        }
    }
}
