/*
 * Five record states; Idle is 0, so it is the default.
 */
namespace LORLANIX.ClassInterfaces {
    public enum eRecordState {
        Idle,
        New,
        Read,
        Edit,
        Deleted
    }
}
