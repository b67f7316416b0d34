/*
 * Answers whether a provider type string exists; it has the same member as IProviderTypeValidator.
 */
namespace LORLANIX.EditsRules;

public interface Iirrs_LTCEditsLookUps
{
    bool ProviderTypeExists(string providerType);
}
