using System.Collections.Generic;
using LORLANIX.ClassInterfaces;
using LORLANIX.ModuleManagement;
using Xunit;

namespace ModuleManagement.Tests
{
    /// <summary>
    /// A date field keeps its stored value (System) and shows it in the profile's date format (Display, Entry); a value that
    /// is no date shows nothing and is still kept.
    /// </summary>
    public class FieldElementFillTests
    {
        [Theory]
        [InlineData("2026/12/13", "12/13/2026")]
        [InlineData("13-12-2026", "")]
        public void DateFill_KeepsTheStoredValue_AndShowsItInTheProfileFormat(string stored, string shown)
        {
            ICoreControlDetail coreControlDetail = Fake<ICoreControlDetail>.With(new Dictionary<string, object>
            {
                ["Profile"] = Fake<IProfile>.With(new Dictionary<string, object> { ["GetProfileElement"] = "M" })
            });
            IFieldDetail fieldDetail = Fake<IFieldDetail>.With(new Dictionary<string, object>
            {
                ["FieldDataType"] = eFieldDataType.Date,
                ["ModuleElement"] = Fake<IModuleElement>.With(new Dictionary<string, object>
                {
                    ["RecordProfileLinks"] = Fake<IRecordProfileLinks>.With(new Dictionary<string, object>())
                })
            });
            IFieldElement element = Fake<IFieldElement>.With(new Dictionary<string, object> { ["System"] = stored, ["FieldDetail"] = fieldDetail });

            new cFieldElementFillDate(coreControlDetail).Fill(element);

            Assert.Equal(stored, element[eFieldValueKey.System]);
            Assert.Equal(shown, element[eFieldValueKey.Entry]);
            Assert.Equal(stored, element[eFieldValueKey.Validate]);
        }
    }
}
