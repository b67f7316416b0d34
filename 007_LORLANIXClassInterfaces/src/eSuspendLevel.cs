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
    Disable = 7,
    // Another product's names that 031's files use.
    Dependency = 8,
    Field = 9,
    Formulas = 10,
    Lock = 11,
    RecordSearchReplaceFKAndCustomFieldCount = 12
}
