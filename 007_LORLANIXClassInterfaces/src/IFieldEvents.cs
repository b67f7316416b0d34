/*
 * Holds delegates keyed by eFieldEventKey, each readable and replaceable by key.
 */
namespace LORLANIX.ClassInterfaces
{
    public interface IFieldEvents
    {
        System.Delegate this[eFieldEventKey key] { get; set; }
    }
}
