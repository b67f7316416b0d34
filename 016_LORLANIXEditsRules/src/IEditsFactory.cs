/*
 * Contract for building an IEdits object from a field key.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;

public interface IEditsFactory
{
    IEdits Create(string fieldKey);
}
