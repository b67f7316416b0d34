/*
 * A disposable rule set identified by key. It validates with a given IMessages, verify level, edit
 * library and occurrence, and runs its functions for an occurrence.
 */
namespace LORLANIX.ClassInterfaces
{
    public interface IRuleSet : System.IDisposable
    {
        string RuleKey { get; }

        void Validate(IMessages messages, eVerifyLevel verifyLevel, eEditLibrary editLibrary, int occurrenceNumber, bool allowDisableClearValue);
        void Functions(int occurrenceNumber, eVerifyLevel verifyLevel);
    }
}
