/*
 * An enumerable list of state results whose Include takes a result and returns one.
 */
namespace LORLANIX.ClassInterfaces
{
    public interface IStateResults : System.Collections.Generic.IEnumerable<IStateResult>,
                                     System.Collections.IEnumerable
    {
        IStateResult Include(IStateResult stateResult);
    }
}
