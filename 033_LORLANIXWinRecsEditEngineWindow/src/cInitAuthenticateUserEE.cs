using System;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.WinRecs.EditEngineWindow
{
    /// <summary>
    /// Logs the user in by checking if the user name exists in the database and sets the 
    /// Log in State.
    /// </summary>
    internal static class cInitAuthenticateUserEE
    {
        internal static string Execute(ref long userID, string userName)
        {
            try
            {
                userID = cUserAuthenticatorEE.Execute(userName);
                if (userID <= 0) return "User account could not be loaded. Make sure your credentials are correct or check with your administrator.";
            }
            catch (WinRecsException we)
            {
                return we.Message;
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
            return "";
        }
    }
}
