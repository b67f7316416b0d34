/*
 * A settable pair of patient and visit IDs.
 */
namespace LORLANIX.ClassInterfaces
{
    public interface IInterchangeResult
    {
        long PatientId { get; set; }
        long VisitId { get; set; }
    }
}
