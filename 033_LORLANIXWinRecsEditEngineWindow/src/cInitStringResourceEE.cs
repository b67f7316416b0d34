/*
 * Loads the string resources for a profile through cStringResourceFactoryEE, which reads the whole
 * resource table on each call.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.WinRecs.EditEngineWindow
{
    /// <summary>
    /// Initializes the string resources
    /// </summary>
    internal static class cInitStringResourceEE
    {
        internal static IStringResource Execute(IProfile profile)
        {
            return cStringResourceFactoryEE.Create(profile);
        }
    }
}
