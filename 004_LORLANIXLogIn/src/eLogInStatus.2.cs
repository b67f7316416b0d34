namespace LORLANIX.LogIn
{
    public enum eLogInStatus
    {
        Pass = 0,       //Serves as a default value as well
        Password,       //The user needs to enter a password
        Fail,           //The log in credentials were not authorized
        Cancel          //The user selected the Cancel button
    }
}
