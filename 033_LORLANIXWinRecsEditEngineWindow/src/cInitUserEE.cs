using LORLANIX.ClassInterfaces;

namespace LORLANIX.WinRecs.EditEngineWindow
{
    /// <summary>
    /// Initializes user by loading user and settings records.
    /// </summary>
    internal static class cInitUserEE
    {
        internal static IUser Execute(long userID)
        {
           return cUserFactoryEE.Create(userID);
        }
    }
}
