/*
 * The outcome of a state check for one field occurrence: enabled and status values matching those
 * settable on IFieldElement, and whether to clear the value.
 */
namespace LORLANIX.ClassInterfaces
{
    public interface IStateResult
    {
        string FieldKey { get; set; }
        int OccurrenceNumber { get; set; }
        eFieldEnabled FieldEnabled { get; set; }
        eFieldStatus FieldStatus { get; set; }
        bool ClearValue { get; set; }
    }
}
