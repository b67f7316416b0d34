/*
 * Recodes one element value, given the module and occurrence number.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.FileCreate;

public interface IFileCreateElementReCode
{
    string Execute(IModule module, string value, int occurrence);
}
