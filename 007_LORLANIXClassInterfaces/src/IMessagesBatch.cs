/*
 * An enumerable batch of message collections labelled by institution number, year and period. It
 * reports system and EMT major types and totals by severity. Include accepts either one message
 * collection or another whole batch.
 */
namespace LORLANIX.ClassInterfaces
{
    public interface IMessagesBatch : System.Collections.Generic.IEnumerable<IMessages>,
                                      System.Collections.IEnumerable
    {
        string InstitutionNumber { get; }
        string BatchYear { get; }
        string BatchPeriod { get; }

        //MajorMessageType
        eMessageType MajorMessageTypeSystem { get; }
        eMessageType MajorMessageTypeEMT { get; }

        int Count { get; }
        int CountCriticalMessages { get; }
        int CountErrorMessages { get; }
        int CountWarningMessages { get; }
        int CountInformationMessages { get; }

        void Clear();
        void Include(IMessagesBatch messagesBatch);
        void Include(IMessages messages);
    }
}
