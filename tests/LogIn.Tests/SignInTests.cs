using LORLANIX.LogIn;
using Xunit;

namespace LogIn.Tests
{
    [Collection("LoginDb")]
    public class SignInTests
    {
        [Fact]
        public void RightPasswordSignsIn()
        {
            LoginDb.ResetUser();

            var elements = LoginDb.SignIn(LoginDb.Password);

            Assert.Equal(eLogInStatus.Pass, elements.LogInStatus);
            Assert.Equal(LoginDb.UserID, elements.UserID);
            Assert.Equal("Lorna", elements.FirstName);
        }

        [Fact]
        public void WrongPasswordIsRefusedAndCounted()
        {
            LoginDb.ResetUser();

            var elements = LoginDb.SignIn("Wrong#2024a");

            Assert.Equal(eLogInStatus.Fail, elements.LogInStatus);
            Assert.EndsWith("Number of log in attempts: 1/3", elements.LogInMessage);
            Assert.Equal(1, LoginDb.PasswordAttempt());
        }

        [Fact]
        public void TooManyAttemptsLockTheAccountEvenWithTheRightPassword()
        {
            LoginDb.ResetUser(passwordAttempt: 3);

            var elements = LoginDb.SignIn(LoginDb.Password);

            Assert.Equal(eLogInStatus.Fail, elements.LogInStatus);
            Assert.Contains("locked out", elements.LogInMessage);
        }
    }
}
