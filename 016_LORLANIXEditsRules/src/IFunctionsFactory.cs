/*
 * Contract for building an IFunctions object from a field key.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;

public interface IFunctionsFactory
{
    IFunctions Create(string fieldKey);
}
