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
            // One field each (the field a module names as its title field): FK1016 for the patient index, FK2080202 for release of information.
            Database.Execute(
                "delete from fld_lookuplayout where recordid = 9104; delete from fld_fields where fieldid in (1016, 2080202); delete from fld_usersfields where userid = 9101; " +
                "insert into fld_lookuplayout (recordid, lookuptablename) values (9104, ''); " +
                "insert into fld_fields (fieldid, tablename, columnname) values (1016, 'CPI_Record', 'LastName'), (2080202, 'ROI_Record', 'RequestName'); " +
                "insert into fld_usersfields (appid, userid, fieldid, sortorder) values (1, 9101, 1016, 1), (2080000, 9101, 2080202, 1);");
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

            IModule patientIndex = cModuleFactory.Create(9101, coreController, eModuleID.CentralPatientIndex, false);
            IModule release = cModuleFactory.Create(9101, coreController, eModuleID.ReleaseInformation, false);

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
