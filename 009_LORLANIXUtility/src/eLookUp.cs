namespace LORLANIX.Utility
{
    /// <summary>
    /// Lookup ids whose search column also shows the lookup description (cSelectBuilder).
    /// Written from its callers; the numbers must match the LookUpID values of those lookups in the database.
    /// </summary>
    internal enum eLookUp
    {
        DAD_CareProvider,
        SDS_CareProvider,
        NACRS_Stay,
        PHTN_ServiceProvider
    }
}
