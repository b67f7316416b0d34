namespace LORLANIX.WinRecs
{
    /// <summary>
    /// CCRS record status (VH_Status.IsValid) value BatchGrouperCCRS selects as valid. Declared nowhere:
    /// written from its caller; the value is the one the CCRS modules store on a verify with no error
    /// (028 ModuleCCRS02/06 Verify: Idle/Warn -> 27084).
    /// </summary>
    public enum eIsBill
    {
        Yes = 27084
    }

    /// <summary>
    /// CCRS record status (VH_Status.IsValid) value BatchGrouperCCRS selects as valid with warnings.
    /// Declared nowhere: written from its caller; the value is the one the CCRS modules store on a
    /// non-critical verify (028 ModuleCCRS02/06 Verify: Error (NoncriticalNonTypical) -> 27083).
    /// </summary>
    public enum eIsValid
    {
        Yes = 27083
    }
}
