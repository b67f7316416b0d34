/*
 * Finds a module type from an institution string for an incoming interface.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.ClientInterfaces
{
    public interface IModuleTypeFinder
    {
        eModuleType FindByInstitutionInterfaceIn(string inst);
    }
}
