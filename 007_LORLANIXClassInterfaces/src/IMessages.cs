/*
 * Collects the messages for one record. It is enumerable and disposable, carries a unique batch
 * key, and holds the module, record key and description passed to FillRecordInfo. It raises events
 * as messages are added, removed or closed. Messages are created from a key, with field elements
 * or field edits attached, and tallied by severity and source through many counters. CountFresh,
 * GetFreshMessages and MakeFreshMessagesStale handle freshness.
 */
using System.Collections.Generic;

namespace LORLANIX.ClassInterfaces
{
    public interface IMessages : System.Collections.Generic.IEnumerable<IMessage>,
                                 System.Collections.IEnumerable,
                                 System.IDisposable
    {
        //Events
        event MessageAddedEventHandler MessageAdded;
        event MessageRemovedEventHandler MessageRemoved;
        event MessagesClosedEventHandler MessagesClosed;

        //Batch key - unique
        System.Guid BatchKey { get; }

        //Patient Number
        eModuleID ModuleID { get; }
        long RecordKey { get; }
        string RecordDescription { get; }

        //MajorMessageType
        eMessageType MajorMessageTypeBoth { get; }
        eMessageType MajorMessageTypeSystem { get; }
        eMessageType MajorMessageTypeEMT { get; }

        int Count { get; }
        int CountFresh { get; }
        int CountExceptionMessages { get; }
        int CountCriticalMessages { get; }
        int CountErrorMessages { get; }
        int CountWarningMessages { get; }
        int CountEMTInformationMessages { get; }
        int CountEMTCriticalMessages { get; }
        int CountEMTErrorMessages { get; }
        int CountEMTWarningMessages { get; }
        int CountQuestionMessages { get; }
        int CountQuestionCancelMessages { get; }
        int CountInformationMessages { get; }

        void FillRecordInfo(eModuleID moduleID, long recordKey, string recordDescription);

        IMessage Include(IMessage message);

        //Create from table
        IMessage Create(string messageKey);
        IMessage Create(string messageKey, params IFieldElement[] fields);
        /// <summary>
        /// The long form adds a master key, a header and an int named fake ahead of the field list.
        /// </summary>
        IMessage Create(string masterKey, string messageKey, string header, int fake, params IFieldElement[] fields);
        void AddFields(IMessage message, params IFieldElement[] fields);

        //Create from rules
        IMessage Create(string messageKey, params IFieldEdit[] fields);
        IMessage Create(string masterKey, string messageKey, string header, int fake, params IFieldEdit[] fields);
        void AddFields(IMessage message, params IFieldEdit[] fields);

        //NA messages are removed if they are exists in the collection.
        //When an NA message is removed, the source message will come back if it still fails.
        void AddNotApplicableMessageKey(string messageKey);

        void MakeFreshMessagesStale();
        void Close();

        IEnumerable<IMessage> GetFreshMessages();
    }
}
