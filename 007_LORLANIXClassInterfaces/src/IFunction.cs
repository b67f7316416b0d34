/*
 * A disposable function tied to a module and a key, with a settable Order and an Execute that
 * takes an occurrence and a verify level.
 */
namespace LORLANIX.ClassInterfaces
{
    public interface IFunction : System.IDisposable
    {
        IModule Module { get; }
        string FunctionKey { get; }

        int Order { get; set; }

        void Execute(int occurrenceNumber, eVerifyLevel verifyLevel);
    }
}
