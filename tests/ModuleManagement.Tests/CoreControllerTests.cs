using System.Linq;
using LORLANIX.ClassInterfaces;
using LORLANIX.ModuleManagement;
using Xunit;

namespace ModuleManagement.Tests
{
    /// <summary>
    /// Sign-in through cCoreController.Initialize for user 9101 (see Database.AddSignInUser).
    /// </summary>
    public class CoreControllerTests
    {
        [Fact]
        public void Initialize_ListsTheUsersModules_NoneLicensedForTheUnlicensedHospital()
        {
            Database.AddSignInUser();
            var coreController = new cCoreController();

            ICoreInitializeResult result = coreController.Initialize(false, eLogInType.WinRecs, false, eDataSource.MSSQL, "localhost", Database.Name, 9101L);

            Assert.Equal(eCoreInitializeStatus.Pass, result.CoreInitializeStatus);
            Assert.Equal(new[] { eModuleID.CentralPatientIndex, eModuleID.CurrentDAD },
                coreController.CoreControlDetail.UserModuleOperations.Select(o => o.ModuleID).OrderBy(m => m).ToArray());
            Assert.Empty(coreController.CoreControlDetail.UserModuleOperations.Where(o => o[eOperation.Read] == eOperationAccess.Yes));
        }
    }
}
