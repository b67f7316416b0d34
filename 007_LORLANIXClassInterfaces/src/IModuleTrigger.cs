/*
 * A single call that runs a given field trigger against a module and returns a bool.
 */
namespace LORLANIX.ClassInterfaces
{
    public interface IModuleTrigger
    {
        bool Execute(eFieldTrigger fieldTrigger, IModule module);
    }
}
