/*
 * Lookups for VALREFEN edits: walk-mode text by ID, and whether a provider type or a
 * rehabilitation client group exists.
 */
namespace LORLANIX.EditsRules.VALREFEN;

internal interface IValrefenEditsLookups
{
    string GetWalkModeLookUpValueByLookUpID(int walkModeLookUpID);
    bool ProviderTypeExists(string providerType);
    bool RehabilitationClientGroupExists(string rcg);
}
