namespace LORLANIX.ClassInterfaces;

/// <summary>
/// Current level of Module Suspend
/// </summary>
public enum eSuspendLevel
{
    /// <summary>
    /// The numbers are explicit, so ordinal comparisons between levels depend on this exact order.
    /// </summary>
    Off = 0,
    GroupOff = 1,
    LowOff = 2,
    Low = 3,
    Group = 4,
    Module = 5,
    DisableOff = 6,
    Disable = 7
}
