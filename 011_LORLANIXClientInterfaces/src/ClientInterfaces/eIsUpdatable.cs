/*
 * Lists when an element may be updated, from never to conditional rules.
 */
namespace LORLANIX.ClientInterfaces
{
    public enum eIsUpdatable
    {
        No = 0,
        Yes = 1,
        OnlyBlank = 2,
        WriteOnce = 3,
        DisallowIfSavedByBI = 4,
        DisallowIfSavedByHL7 = 5,
    }
}
