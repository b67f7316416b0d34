namespace LORLANIX.Tools;

/// <summary>An enumeration that defines the elements of a database record selection for un merging.</summary>
public enum eUnMergeElement
{
    /// <summary>
    /// Positions start at 0 in declaration order, so reordering shifts them.
    /// </summary>
    AuditID,
    ChartNumber,
    Region,
    Hospital,
    UnDoState
}
