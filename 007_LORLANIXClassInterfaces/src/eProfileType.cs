/*
 * Four profile scopes, numbered 0 to 3 in declared order.
 */
namespace LORLANIX.ClassInterfaces {
    public enum eProfileType {
        Region,
        Hospital,
        Institution,
        User
    }
}
