/*
 * The access level of one module for each eOperation key.
 */
namespace LORLANIX.ClassInterfaces
{
    public interface IUserModuleOperation
    {
        eModuleID ModuleID { get; }

        eOperationAccess this[eOperation key] { get; }
    }
}
