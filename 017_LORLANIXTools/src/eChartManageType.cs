namespace LORLANIX.Tools;

/// <summary>The type of operation for a chart manage.</summary>
public enum eChartManageType
{
    /// <summary>
    /// Explicit values, so they can be stored or compared as numbers.
    /// </summary>
    Merge = 1,
    Change = 2,
    Relocate = 3,
    UnMerge = 4
};
