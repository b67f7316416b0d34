/*
 * Answers VALREFEN edit lookups. Provider-type checks are passed to the injected validator.
 * Walk-mode and rehabilitation-client-group lookups query tables in CachedLookUps and keep only
 * rows whose ValidTo, as text, is not blank.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess.Cache.LookUps;
using LORLANIX.EditsRules.VALREFEN;
using LORLANIX.Utility;
using System.Linq;

namespace LORLANIX.EditsRules
{
    internal class ValrefenEditsLookups : IValrefenEditsLookUps, LORLANIX.EditsRules.VALREFEN.IValrefenEditsLookups
    {
        private readonly CachedLookUps cache;
        private readonly IProviderTypeValidator providerTypeValidator;

        public ValrefenEditsLookups(CachedLookUps cache, IProviderTypeValidator providerTypeValidator)
        {
            this.cache = cache;
            this.providerTypeValidator = providerTypeValidator;
        }

        public bool ProviderTypeExists(string providerType)
        {
            return providerTypeValidator.ProviderTypeExists(providerType);
        }

        /// <summary>
        /// Returns the ValidateCode of the first row with this look-up ID and a non-blank ValidTo.
        /// Returns null when no row qualifies.
        /// </summary>
        public string GetWalkModeLookUpValueByLookUpID(int walkModeLookUpID)
        {
            return cache
                .MainLookUpTable
                .FindByLookUpId(walkModeLookUpID)
                .Where(r => !string.IsNullOrWhiteSpace(r.ValidTo.ToString()))
                .Select(r => r.ValidateCode)
                .FirstOrDefault();
        }

        public bool RehabilitationClientGroupExists(string rcg)
        {
            bool retVal = false;

            // Takes the first ValidateCode among rows whose ValidateCode equals rcg, as matched by
            // WhereEquals, and whose ValidTo text is not blank.
            string lookupValue = cache
                .LookUpRehabClientGroupTable
                .Rows
                .WhereEquals(r => r.ValidateCode, rcg)
                .Where(r => !string.IsNullOrWhiteSpace(r.ValidTo.ToString()))
                .Select(r => r.ValidateCode)
                .FirstOrDefault();

            // A null, empty or whitespace-only result counts as not found, so the method returns
            // true only for a matching code that contains visible characters.
            if (!string.IsNullOrWhiteSpace(lookupValue) && lookupValue.Length > 0)
            {
                retVal = true;
            }

            return retVal;
        }
    }
}
