/*
 * Lookup contract that checks provider types and rehabilitation client groups exist, and fetches a
 * walk-mode value by its lookup ID.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Utility;

namespace LORLANIX.EditsRules;

public interface IValrefenEditsLookUps
{
    bool ProviderTypeExists(string providerType); //ProviderType CheckProvTyp
    string GetWalkModeLookUpValueByLookUpID(int walkModeLookUpID); // WalkMode LookUpLookUpValue

    bool RehabilitationClientGroupExists(string rcgValue); // RehabilitationClientGroup IsLkUpValue
}
