using LORLANIX.Encryption.Legacy;
using LORLANIX.LogIn;
using Xunit;

namespace LogIn.Tests
{
    /// <summary>The checks and the save that ChangePasswordForm.ChangePassword runs, on a signed-in user.</summary>
    [Collection("LoginDb")]
    public class ChangePasswordTests
    {
        [Fact]
        public void ValidPasswordIsSavedAndSignsIn()
        {
            LoginDb.ResetUser();
            var elements = LoginDb.SignIn(LoginDb.Password);
            const string newPassword = "Changed#2025b";

            Assert.True(new PasswordValidator(elements).Validate(newPassword, out string error), error);
            cSaveChangePassword.Execute(elements.UserID, cEncryptionOld.Encrypt(newPassword), cEncryptionNew.Encrypt(newPassword));

            Assert.Equal(eLogInStatus.Pass, LoginDb.SignIn(newPassword).LogInStatus);
            Assert.Equal(eLogInStatus.Fail, LoginDb.SignIn(LoginDb.Password).LogInStatus);
        }

        [Fact]
        public void PasswordBreakingARuleIsRefusedWithItsMessage()
        {
            LoginDb.ResetUser();
            var elements = LoginDb.SignIn(LoginDb.Password);

            bool valid = new PasswordValidator(elements).Validate("my-logintest-1", out string error);

            Assert.False(valid);
            Assert.Equal(string.Join(System.Environment.NewLine, "Password must contain an upper-case character", "Password must not contain the username"), error);
        }
    }
}
