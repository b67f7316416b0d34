namespace LORLANIX.EditsRules
{
    /// <summary>
    /// MADE edit methods for 2015, the first MADE year: the root of the fiscal-year chain under
    /// MADE_EditMethodsBase.
    /// </summary>
    public class MADE_EditMethods2015 : MADE_EditMethodsBase
    {
        internal MADE_EditMethods2015() : base()
        {
        }
    }
}
