/*
 * An enumerable module set tied to a core control detail. Modules can be included as objects or by
 * ID, created for a user and profile flag, found by ID, and removed.
 */
namespace LORLANIX.ClassInterfaces
{
    public interface IModules : System.Collections.Generic.IEnumerable<IModule>,
                                System.Collections.IEnumerable
    {
        ICoreControlDetail CoreControlDetail { get; }

        IModule Include(IModule module);
        IModule Include(eModuleID moduleID);

        IModule CreateObject(long userID, eModuleID moduleID, bool isProfile);

        IModule GetModule(eModuleID moduleID);

        void Remove(IModule module);
    }
}
