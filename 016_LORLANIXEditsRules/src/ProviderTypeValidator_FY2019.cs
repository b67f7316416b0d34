using System;
using LORLANIX.DataAccess.Cache.LookUps;
using System.Collections.Generic;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// Validator for the provider type against a cache of lookup info based on the provider types valid for FY 2019.
    /// </summary>
    public sealed class ProviderTypeValidator_FY2019(CachedLookUps cache) : ProviderTypeValidatorBase(cache)
    {
        /// <summary>
        /// The list of invalid provider types as of FY 2019.
        /// </summary>
        protected override ISet<string> InvalidProviderTypes { get; } =
            new HashSet<string>(StringComparer.Ordinal)
            {
                "00004", "00021", "00022", "00023", "00024", "00025", "00026", "00027",
                "00028", "00029", "00041", "00042", "00044", "00045", "00046", "00047",
                "00048", "00049", "00053", "00058", "00061", "00063", "00065", "00067",
                "00120", "00121", "01012", "01013", "13001", "17004", "17005", "30000"
            };
    }
}
