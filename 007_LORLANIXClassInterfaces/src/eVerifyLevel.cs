namespace LORLANIX.ClassInterfaces;

/// <summary>
/// Verify level for Module Verify
/// Instance verify button
/// </summary>
public enum eVerifyLevel
{
    /// <summary>
    /// Save, Load, First + Code Review
    /// </summary>
    Full = 0,
    /// <summary>
    /// Check before Saving
    /// </summary>
    Save = 1,
    /// <summary>
    /// Check outside Saving
    /// </summary>
    Load = 2,
    /// <summary>
    /// Check to verify the first instance beyond the record
    /// </summary>
    First = 3,
    /// <summary>
    /// A single field and the relatives before it
    /// </summary>
    Field = 4,
    /// <summary>
    /// A single group and the relatives before it
    /// </summary>
    Group = 5
}
