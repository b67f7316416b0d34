/*
 * Produces an IStates instance for the field named by a key string.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;

public interface IStatesFactory
{
    IStates Create(string fieldKey);
}
