/*
 * Answers whether a provider type string is known, returning true or false.
 */
namespace LORLANIX.EditsRules;

public interface IProviderTypeValidator
{
    bool ProviderTypeExists(string providerType);
}
