using System;
using LORLANIX.DataAccess.Cache.LookUps;
using System.Collections.Generic;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// Validator for the provider type against a cache of lookup info and a default list of invalid codes.
    /// </summary>
    public sealed class ProviderTypeValidator_Default(CachedLookUps cache) : ProviderTypeValidatorBase(cache)
    {
        /// <summary>
        /// The default list of invalid provider types, which is an empty set.
        /// </summary>
        protected override ISet<string> InvalidProviderTypes { get; } =
            new HashSet<string>(StringComparer.Ordinal);
    }
}
