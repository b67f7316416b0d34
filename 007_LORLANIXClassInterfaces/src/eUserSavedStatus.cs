/*
 * default(eUserSavedStatus) is System (0), not Unknown (-1).
 */
namespace LORLANIX.ClassInterfaces;

public enum eUserSavedStatus
{
    Unknown = -1,
    System,
    New,
    User
}
