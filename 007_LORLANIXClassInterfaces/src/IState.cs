namespace LORLANIX.ClassInterfaces
{
    /// <summary>
    /// Works out field states for a module occurrence and adds them to the results.
    /// </summary>
    public interface IState : System.IDisposable
    {
        IModule Module { get; }
        string StateKey { get; }
        bool ExternalOccurrence { get; } //Apply the IStateOccurrences occurrenceNumber to the appropriate field occurrence

        /// <summary>
        /// Writes its results into the set passed in.
        /// </summary>
        void Validate(int occurrenceNumber, IStateResults stateResults);
    }
}
