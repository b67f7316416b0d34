namespace LORLANIX.ModuleManagement
{
    /// <summary>
    /// System logins that never get a default coder (called by ModuleDEF in ModuleDEF.cs). Their user
    /// ids are not known from the code, so the values are negative and match no user: only the
    /// "coder == 1" check there stays in force until the real ids are known.
    /// </summary>
    internal enum eSystemLogin : long
    {
        SuperUser = -1,
        GrouperMED = -2,
        Administrator = -3,
        Allevex = -4,
        Columbia = -5
    }
}
