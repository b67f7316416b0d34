namespace LORLANIX.EditsRules
{
    /// <summary>
    /// Edit rules for the 2019 reporting year: a link in the fiscal-year chain; every rule is
    /// inherited from MHRS_EditMethods2018.
    /// </summary>
    public class MHRS_EditMethods2019 : MHRS_EditMethods2018
    {
        internal MHRS_EditMethods2019() : base()
        {
        }
    }
}
