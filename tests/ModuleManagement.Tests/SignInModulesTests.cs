using System.Linq;
using LORLANIX.ClassInterfaces;
using LORLANIX.ModuleManagement;
using Xunit;

namespace ModuleManagement.Tests
{
    /// <summary>
    /// The sign-in steps of cCoreController.Initialize that list the user's modules: cUserFactory reads the user's
    /// USER_* records, cProfileFactory builds the profile with the hospitals' licence keys (HOSP_CDKey), and
    /// cModuleOperationsFactory limits the user's module operations by that licence.
    /// </summary>
    public class SignInModulesTests
    {
        private const int UserID = 9101;

        public SignInModulesTests()
        {
            Database.AddSignInUser();
            Database.Open();
        }

        [Fact]
        public void SignedInUser_ListsTheModulesOfTheirRecords()
        {
            IUser user = cUserFactory.Create(eLogInType.WinRecs, UserID);

            Assert.Equal("coder9101", user.UserName);
            Assert.Equal(UserID, user.UserProfile.RoleID);   // RoleID 0 stands for the user's own record
            Assert.Equal(new[] { eModuleID.CentralPatientIndex, eModuleID.CurrentDAD }, user.UserModuleOperations.Select(o => o.ModuleID).OrderBy(m => m).ToArray());
            Assert.Equal(eOperationAccess.Yes, user.UserModuleOperations[eModuleID.CurrentDAD][eOperation.Edit]);
        }

        [Fact]
        public void UnlicensedHospital_LeavesNoModuleOpen()
        {
            IUser user = cUserFactory.Create(eLogInType.WinRecs, UserID);
            IProfile profile = cProfileFactory.Create(user);

            IUserModuleOperations licensed = cModuleOperationsFactory.Create(user.UserModuleOperations, profile.ProfileCDKey);

            Assert.Equal(2, licensed.Count());
            Assert.Empty(licensed.Where(o => o[eOperation.Read] == eOperationAccess.Yes || o[eOperation.Edit] == eOperationAccess.Yes));
        }
    }
}
