using System.Collections.Generic;
using System.Linq;
using LORLANIX.DataAccess.Cache.LookUps;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// Abstract class for validating provider types against CachedLookUps and predefined lists.
    /// </summary>
    public abstract class ProviderTypeValidatorBase : IProviderTypeValidator
    {
        /// <summary>
        /// Cache containing lookup information for provider types.
        /// </summary>
        protected readonly CachedLookUps cache;

        /// <summary>
        /// Abstract read-only set of invalid provider types.
        /// Allows derived classes to handle version-specific lists (e.g., one for 2019, one for newer years).
        /// </summary>
        protected abstract ISet<string> InvalidProviderTypes { get; }

        /// <summary>
        /// Constructor that initializes the validator with a given CachedLookUps instance.
        /// </summary>
        /// <param name="cache">Cache containing lookup information.</param>
        protected ProviderTypeValidatorBase(CachedLookUps cache)
        {
            // The cache is stored without a null check, so a null instance only fails later, on
            // the first lookup in ProviderTypeExists.
            this.cache = cache;
        }

        /// <summary>
        /// Determines if a provider type exists in the cache and is not marked as invalid.
        /// </summary>
        /// <param name="providerType">Provider type code to check.</param>
        /// <returns>True if the provider type exists in the cache and is not invalid; otherwise, false.</returns>
        public virtual bool ProviderTypeExists(string providerType)
        {
            // First, check if the provider type is blank or an invalid code.
            if (string.IsNullOrWhiteSpace(providerType) || InvalidProviderTypes.Contains(providerType))
            {
                // Blank input and codes in the invalid set are rejected here, before any cache
                // rows are scanned, so a listed code fails even when the lookup table still holds
                // it.
                return false;
            }

            // Existence is confirmed via CachedLookUps while also excluding blank or whitespace valiation codes.
            return cache.LookUpProviderServicesTable.Rows.WhereEquals(
                r => r.ValidateCode, providerType).Any(
                r => !string.IsNullOrWhiteSpace(r.ValidateCode));
        }
    }
}
