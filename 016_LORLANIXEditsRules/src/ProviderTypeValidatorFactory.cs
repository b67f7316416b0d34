using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess.Cache.LookUps;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// Generates the correct instance of the provider type validator depending
    /// on the fiscal year.  If the fiscal year provider types have changed for a
    /// particular version of the MED, use if within this factory.
    /// </summary>
    public static class ProviderTypeValidatorFactory
    {
        public static IProviderTypeValidator Create(int fiscalYear, CachedLookUps cache)
        {
            IProviderTypeValidator validator;
            // Only fiscal year 2019 selects the FY2019 validator; every other year
            // uses the default.
            if (fiscalYear == 2019)
            {
                validator = new ProviderTypeValidator_FY2019(cache);
            }
            else
            {
                validator = new ProviderTypeValidator_Default(cache);
            }

            return validator;
        }

        /// <summary>
        /// Reads the year from the module's record, so module, ModuleElement and RecordElement must
        /// be non-null.
        /// </summary>
        public static IProviderTypeValidator Create(IModule module, CachedLookUps cache)
        {
            return Create(module.ModuleElement.RecordElement.FiscalYear, cache);
        }
    }
}
