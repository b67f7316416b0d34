namespace LORLANIX.Utility;

/// <summary>
/// Special value instruction enumerator. Generic method that can be applied to various field element assignments.
/// </summary>
public enum eShowInResults
    {
    /// <summary>
    /// Says whether a field appears in the select list, in the where clause, or only in sorting.
    /// </summary>
    No,
    YesSelect,
    YesWhere,
    SortOnly
    }
