/*
 * Read-only module identity: type, ID, title, an int banner and whether it is a profile module. It
 * also exposes the record element and the record profile links.
 */
namespace LORLANIX.ClassInterfaces
{
    public interface IModuleElement : System.IDisposable
    {
        bool IsProfile { get; }
        eModuleType ModuleType { get; }
        eModuleID ModuleID { get; }
        string ModuleTitle { get; }

        int ModuleBanner { get; }

        IRecordElement RecordElement { get; }
        IRecordProfileLinks RecordProfileLinks { get; }
    }
}
