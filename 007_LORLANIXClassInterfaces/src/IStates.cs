/*
 * A disposable state collection. Validate for an occurrence returns an IStateResults, the same
 * type that each IState.Validate takes as a parameter.
 */
namespace LORLANIX.ClassInterfaces
{
    public interface IStates : System.Collections.Generic.IEnumerable<IState>,
                               System.Collections.IEnumerable,
                               System.IDisposable
    {
        IState Include(IState edit);
        IStateResults Validate(int occurrenceNumber);
    }
}
