using System;
using LORLANIX.ClassInterfaces;
using LORLANIX.ModuleManagement;
using LORLANIX.Utility;
using Xunit;

namespace ModuleManagement.Tests
{
    /// <summary>
    /// cModuleFactory.Create, which cModules (and so cCoreController's module calls) uses to build a module by its ID,
    /// for the signed-in user 9101 (see Database.AddSignInUser).
    /// </summary>
    public class ModuleFactoryTests
    {
        private static ICoreController SignedIn()
        {
            Database.AddSignInUser();
            Database.Open();
            var coreController = new cCoreController();
            var detail = (cCoreControlDetail)coreController.CoreControlDetail;
            detail.User = cUserFactory.Create(eLogInType.WinRecs, 9101);
            detail.Profile = cProfileFactory.Create(detail.User);
            detail.StringResource = cStringResourceFactory.Create(detail.Profile);
            return coreController;
        }

        [Fact]
        public void ModuleIDs_GiveTheirModules()
        {
            ICoreController coreController = SignedIn();

            // The field definitions are those shipped for the seeded WINRECS role (user 2).
            IModule patientIndex = cModuleFactory.Create(2, coreController, eModuleID.CentralPatientIndex, false);
            IModule release = cModuleFactory.Create(2, coreController, eModuleID.ReleaseInformation, false);

            Assert.IsType<ModuleCPI>(patientIndex);
            Assert.Equal(eModuleType.CPI, patientIndex.ModuleElement.ModuleType);
            Assert.Equal("CPI_Record", patientIndex.ModuleDataAccess.BaseSearchTable);
            Assert.IsType<ModuleROI>(release);
            Assert.Equal(eModuleID.ReleaseInformation, release.ModuleElement.ModuleID);
            Assert.Equal("[ROI] Release of Information", release.ModuleElement.ModuleTitle);
        }

        [Fact]
        public void UnknownModuleID_IsRefused()
        {
            var error = Assert.Throws<ArgumentException>(() => cModuleFactory.Create(1, null, (eModuleID)424242, false));

            Assert.Equal("No module definition.", error.Message);
        }
    }
}
