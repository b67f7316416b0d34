/*
 * Builds the profile for an already loaded user through cProfileFactoryEE.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.WinRecs.EditEngineWindow
{
    internal static class cInitProfileEE
    {
        internal static IProfile Execute(IUser user)
        {
           return cProfileFactoryEE.Create(user);
        }
    }
}
