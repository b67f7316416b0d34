/*
 * One settable string value.
 */
namespace LORLANIX.ClassInterfaces
{
    public interface IUserElement
    {
        string Value { get; set; }
    }
}
