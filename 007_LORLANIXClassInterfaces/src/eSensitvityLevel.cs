/*
 * Six ordered sensitivity levels, from NONE at 0 up to SEVERE at 5.
 */
namespace LORLANIX.ClassInterfaces {
    public enum eSensitvityLevel : int {
        NONE,
        LOW,
        GUARDED,
        ELEVATED,
        HIGH,
        SEVERE,
    }
}
