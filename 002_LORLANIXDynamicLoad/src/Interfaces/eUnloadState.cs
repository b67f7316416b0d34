/*
 * Outcome codes that a dynamically loaded run returns when it ends.
 */
namespace LORLANIX.DynamicLoad.Interfaces
{
    public enum eUnloadState
    {
        None = 0,
        Error = 1,
        ShutDown = 2,
        LogOff = 3
    }
}
