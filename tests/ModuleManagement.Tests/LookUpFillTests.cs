using System.Collections.Generic;
using LORLANIX.ClassInterfaces;
using LORLANIX.ModuleManagement;
using Xunit;

namespace ModuleManagement.Tests
{
    /// <summary>
    /// A lookup fill writes the code and descriptions beside the field's key (System), as cFieldLookUp does; the key stays.
    /// </summary>
    public class LookUpFillTests
    {
        [Fact]
        public void HospitalLookUpFill_KeepsTheRecordKey_AndFillsCodeAndDescription()
        {
            Database.AddSignInUser();
            var coreController = new cCoreController();
            coreController.Initialize(false, eLogInType.WinRecs, false, eDataSource.MSSQL, "localhost", Database.Name, 9101L);
            IFieldElement element = Fake<IFieldElement>.With(new Dictionary<string, object> { ["System"] = "9103" });

            new cFieldLookUpHospital(coreController.CoreControlDetail, null, null, null, null, null, null, null).Fill(element);

            Assert.Equal("9103", element[eFieldValueKey.System]);
            Assert.Equal("H1", element[eFieldValueKey.Entry]);
            Assert.Equal("Hospital one", element[eFieldValueKey.Description]);
        }
    }
}
