namespace LORLANIX.Utility;

/// <summary>
/// Element names used in RosterList naming convention.
/// </summary>
public enum eRosterListElement
    {
    /// <summary>
    /// Element names used in the roster list naming convention.
    /// </summary>
    ViewDeleteFlagRecord,
    ChartNumberValue
    }
