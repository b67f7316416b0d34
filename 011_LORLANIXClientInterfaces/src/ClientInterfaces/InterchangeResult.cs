/*
 * Holds the patient and visit ids that an interchange produced. The shared Empty instance has both
 * ids set to 0.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.ClientInterfaces
{
    public class InterchangeResult : IInterchangeResult
    {
        public InterchangeResult()
        {
            
        }

        public InterchangeResult(long patientId, long visitId)
        {
            PatientId = patientId;
            VisitId = visitId;
        }

        public long PatientId { get; set; }
        public long VisitId { get; set; }

        public static readonly IInterchangeResult Empty = new InterchangeResult(0, 0);
    }
}
