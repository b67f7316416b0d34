/*
 * Outcome of processing one layout element: whether it succeeded, whether the target can be
 * updated, and the occurrence the value was written to.
 */
namespace LORLANIX.ClientInterfaces
{
    /// <summary>
    /// Identifies the indices at which the processed value ended up writing the recodeResult to.
    /// </summary>
    public class ProcessLayoutElementResult 
    {
        /// <summary>
        /// Failure also marks the result as not updatable. The three factories give (success, not
        /// updatable) as follows: Failure (false, true), NotUpdatable (true, true), Success (true,
        /// false).
        /// </summary>
        public static ProcessLayoutElementResult Failure(MultiIndexOccurrencePair occurrence)
        {
            return new ProcessLayoutElementResult(false, occurrence, true);
        }
        public static ProcessLayoutElementResult NotUpdatable(MultiIndexOccurrencePair occurrence)
        {
            return new ProcessLayoutElementResult(true, occurrence, true);
        }
        public static ProcessLayoutElementResult Success(MultiIndexOccurrencePair occurrence)
        {
            return new ProcessLayoutElementResult(true, occurrence, false);
        }

        ProcessLayoutElementResult(bool isSuccess, MultiIndexOccurrencePair occurrence, bool isNotUpdatable)
        {
            IsSuccess = isSuccess;
            Occurrence = occurrence;
            IsNotUpdatable = isNotUpdatable;
        }

        public bool IsSuccess { get; }
        public bool IsFailure => !IsSuccess;
        public bool IsNotUpdatable { get; }
        public MultiIndexOccurrencePair Occurrence { get; }
    }
}
