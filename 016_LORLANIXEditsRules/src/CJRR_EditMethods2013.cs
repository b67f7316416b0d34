namespace LORLANIX.EditsRules;

/// <summary>
/// Rule set for 2013 records, the root of the fiscal-year chain under CJRR_EditMethodsBase.
/// </summary>
public class CJRR_EditMethods2013 : CJRR_EditMethodsBase
{
    internal CJRR_EditMethods2013()
    {
    }
}
