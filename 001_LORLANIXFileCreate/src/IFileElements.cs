/*
 * Collects file elements and turns a module's record into one output string.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.FileCreate;

public interface IFileElements
{
    void Include(IFileElement fileElement);

    string ConvertRecord(IModule module);
}
