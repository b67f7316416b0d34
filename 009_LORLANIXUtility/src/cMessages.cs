/*
 * Collects the messages for one record, keyed by MessageKey, with running counts per message type,
 * and reports changes through the MessageAdded, MessageRemoved and MessagesClosed events. Messages
 * enter through Include, either directly or through the Create overloads, which build them from
 * the message master list and attach field values. A message whose key is already present replaces
 * the old one. Every insert and removal passes through AddCounts or SubtractCounts, which keeps
 * the counters in step with the dictionary. The MajorMessageType properties rank those counters by
 * severity. MakeFreshMessagesStale, re-inclusion and AddNotApplicableMessageKey together let a
 * caller drop messages that were not raised again.
 */
using LORLANIX.ClassInterfaces;
using System;
using System.Collections.Generic;
using System.Linq;

namespace LORLANIX.Utility
{
    public class cMessages : IMessages
    {
        public event MessageAddedEventHandler MessageAdded;
        public event MessageRemovedEventHandler MessageRemoved;
        public event MessagesClosedEventHandler MessagesClosed;

        /// <summary>
        /// Default set with a new batch key, no module, record key 0 and an empty description;
        /// FillRecordInfo can set the record details later.
        /// </summary>
        public cMessages()
            : this(Guid.NewGuid(), eModuleID.None, 0, "")
        {

        }

        /// <summary>
        /// Keyed by MessageKey, so it holds at most one message per key; Dispose sets it to null.
        /// </summary>
        private Dictionary<String, IMessage> messageObjects = new Dictionary<String, IMessage>();

        public cMessages(Guid batchKey, eModuleID moduleID, Int64 recordKey, String recordDescription)
        {
            this.BatchKey = batchKey;
            this.ModuleID = moduleID;
            this.RecordKey = recordKey;
            this.RecordDescription = recordDescription;
            // The counters are plain properties, not computed, so they must start at zero before
            // the first Include.
            this.ClearCounts();
        }

        ~cMessages()
        {
            this.Dispose(false);
        }

        public Guid BatchKey
        {
            get;
            private set;
        }

        public eModuleID ModuleID
        {
            get;
            private set;
        }

        public Int64 RecordKey
        {
            get;
            private set;
        }

        public String RecordDescription
        {
            get;
            private set;
        }

        /// <summary>
        /// Computed from the counters on each read, so it reflects every Include and removal at
        /// once.
        /// </summary>
        public eMessageType MajorMessageTypeBoth
        {
            get { return this.DoMajorMessageTypeBoth(); }
        }

        public eMessageType MajorMessageTypeSystem
        {
            get { return this.DoMajorMessageTypeSystem(); }
        }

        public eMessageType MajorMessageTypeEMT
        {
            get { return this.DoMajorMessageTypeEMT(); }
        }

        /// <summary>
        /// Mirrors messageObjects.Count and is refreshed on every add and subtract.
        /// </summary>
        public Int32 Count
        {
            get;
            private set;
        }

        /// <summary>
        /// Incremented once per Include and reset to zero by MakeFreshMessagesStale and
        /// ClearCounts. It is not derived from the messages' FreshMessage flags.
        /// </summary>
        public Int32 CountFresh
        {
            get;
            private set;
        }

        public Int32 CountShowMessages
        {
            get;
            private set;
        }

        public Int32 CountHideMessages
        {
            get;
            private set;
        }

        public Int32 CountExceptionMessages
        {
            get;
            private set;
        }

        public Int32 CountCriticalMessages
        {
            get;
            private set;
        }

        public Int32 CountErrorMessages
        {
            get;
            private set;
        }

        public Int32 CountWarningMessages
        {
            get;
            private set;
        }

        public Int32 CountEMTInformationMessages
        {
            get;
            private set;
        }

        public Int32 CountEMTCriticalMessages
        {
            get;
            private set;
        }

        public Int32 CountEMTErrorMessages
        {
            get;
            private set;
        }

        public Int32 CountEMTWarningMessages
        {
            get;
            private set;
        }

        public Int32 CountQuestionMessages
        {
            get;
            private set;
        }

        public Int32 CountQuestionCancelMessages
        {
            get;
            private set;
        }

        public Int32 CountInformationMessages
        {
            get;
            private set;
        }

        public Int32 CountSubmitUpdateCorrect
        {
            get;
            private set;
        }

        /// <summary>
        /// Changes only the record details; BatchKey and the collected messages stay as they are.
        /// </summary>
        public void FillRecordInfo(eModuleID moduleID, Int64 recordKey, String recordDescription)
        {
            this.ModuleID = moduleID;
            this.RecordKey = recordKey;
            this.RecordDescription = recordDescription;
        }

        /// <summary>
        /// A null message is ignored and null is returned. If the key is already present, the old
        /// message is removed and its type count subtracted before the new one is added, so the
        /// per-type counts never include both. Only MessageAdded is raised, not MessageRemoved, and
        /// the replaced message is not disposed. Example: including an Error under key K and then a
        /// Warning under K leaves Count 1, CountErrorMessages 0 and CountWarningMessages 1.
        /// </summary>
        public IMessage Include(IMessage message)
        {
            if (message == null)
                return null;

            // Removal must come before Add, because Dictionary.Add throws ArgumentException on a
            // duplicate key; a null MessageKey makes the dictionary throw ArgumentNullException.
            if (this.messageObjects.ContainsKey(message.MessageKey))
            {
                IMessage existing = this.messageObjects[message.MessageKey];
                this.messageObjects.Remove(message.MessageKey);
                this.SubtractCounts(existing);
            }
            this.messageObjects.Add(message.MessageKey, message);
            this.AddCounts(message);
            this.OnMessageAdded(message);
            return message;
        }

        /// <summary>
        /// Builds the message from the master list and includes it only when the master entry
        /// supplied a type other than None. The message is returned either way, so callers can
        /// inspect one that was not included.
        /// </summary>
        public IMessage Create(String messageKey)
        {
            IMessage message = new cMessage(messageKey);
            if (message.MessageType != eMessageType.None && message.MessageType != eMessageType.None)
            {
                this.Include(message);
            }
            return message;
        }

        /// <summary>
        /// Fields are attached before Include, so MessageAdded handlers already see them; AddFields
        /// skips null entries in fields.
        /// </summary>
        public IMessage Create(String messageKey, params IFieldElement[] fields)
        {
            IMessage message = new cMessage(messageKey);
            if (message.MessageType != eMessageType.None && message.MessageType != eMessageType.None)
            {
                this.AddFields(message, fields);
                this.Include(message);
            }
            return message;
        }

        public IMessage Create(String messageKey, params IFieldEdit[] fields)
        {
            IMessage message = new cMessage(messageKey);
            if (message.MessageType != eMessageType.None && message.MessageType != eMessageType.None)
            {
                this.AddFields(message, fields);
                this.Include(message);
            }
            return message;
        }

        /// <summary>
        /// Uses the header-prefixed constructor, so a found master entry yields a message stored
        /// under messageKey rather than the master key. This lets one master entry back several
        /// distinct messages.
        /// </summary>
        public IMessage Create(String masterKey, String messageKey, String header, Int32 fake, params IFieldElement[] fields)
        {
            IMessage message = new cMessage(masterKey, messageKey, header, fake);
            if (message.MessageType != eMessageType.None && message.MessageType != eMessageType.None)
            {
                this.AddFields(message, fields);
                this.Include(message);
            }
            return message;
        }

        public IMessage Create(String masterKey, String messageKey, String header, Int32 fake, params IFieldEdit[] fields)
        {
            IMessage message = new cMessage(masterKey, messageKey, header, fake);
            if (message.MessageType != eMessageType.None && message.MessageType != eMessageType.None)
            {
                this.AddFields(message, fields);
                this.Include(message);
            }
            return message;
        }

        /// <summary>
        /// A null array is ignored. Each non-null element is wrapped in a new cMessageField and
        /// appended to the message's fields in array order. The message must not be disposed, since
        /// its MessageFields is then null.
        /// </summary>
        public void AddFields(IMessage message, params IFieldElement[] fields)
        {
            if (fields == null)
                return;

            foreach (IFieldElement field in fields)
            {
                if (field != null)
                {
                    IMessageField messageField = new cMessageField(field);
                    message.MessageFields.Include(messageField);
                }
            }
        }

        public void AddFields(IMessage message, params IFieldEdit[] fields)
        {
            if (fields == null)
                return;

            foreach (IFieldEdit field in fields)
            {
                if (field != null)
                {
                    IMessageField messageField = new cMessageField(field);
                    message.MessageFields.Include(messageField);
                }
            }
        }

        /// <summary>
        /// Removes the message under messageKey only if it is stale. A fresh message or an absent
        /// key leaves everything unchanged. Example: keys A and B exist, MakeFreshMessagesStale
        /// runs, and a newly constructed message for A is included. Calling this for A keeps it;
        /// calling it for B removes B, subtracts its count and raises MessageRemoved.
        /// </summary>
        public void AddNotApplicableMessageKey(String messageKey)
        {
            if (this.messageObjects.ContainsKey(messageKey) == true)
            {
                IMessage message = this.messageObjects[messageKey];
                if (message.FreshMessage == false)
                {
                    this.messageObjects.Remove(message.MessageKey);
                    this.SubtractCounts(message);
                    this.OnMessageRemoved(message);
                }
            }
        }

        /// <summary>
        /// Marks every stored message stale and zeroes CountFresh. A cMessage created afterwards
        /// starts fresh again because Initialize sets FreshMessage to true.
        /// </summary>
        public void MakeFreshMessagesStale()
        {
            this.CountFresh = 0;
            foreach (IMessage message in this.messageObjects.Values)
            {
                message.FreshMessage = false;
            }
        }

        /// <summary>
        /// Empties the set and raises MessagesClosed, but disposes no message and raises no
        /// MessageRemoved for each one. Record details and BatchKey stay.
        /// </summary>
        public void Close()
        {
            this.ClearCounts();
            this.messageObjects.Clear();
            this.OnMessagesClosed();
        }

        /// <summary>
        /// Iterates over the live dictionary values; changing the set during a loop makes the
        /// dictionary throw InvalidOperationException on the next step.
        /// </summary>
        public IEnumerator<IMessage> GetEnumerator()
        {
            foreach (IMessage message in this.messageObjects.Values)
            {
                yield return message;
            }
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        public IEnumerable<IMessage> GetFreshMessages()
        {
            // Deferred query: it runs when enumerated, so it reflects the flags at that moment,
            // not at the call.
            return this.messageObjects.Values.Where<IMessage>(activeMember => activeMember.FreshMessage);
        }

        /// <summary>
        /// Handlers run synchronously on the caller's thread before Include returns.
        /// </summary>
        protected void OnMessageAdded(IMessage message)
        {
            if (this.MessageAdded != null)
            {
                this.MessageAdded(message);
            }
        }

        protected void OnMessageRemoved(IMessage message)
        {
            if (this.MessageRemoved != null)
            {
                this.MessageRemoved(message);
            }
        }

        protected void OnMessagesClosed()
        {
            if (this.MessagesClosed != null)
            {
                this.MessagesClosed();
            }
        }

        private void ClearCounts()
        {
            this.Count = 0;
            this.CountFresh = 0;
            this.CountShowMessages = 0;
            this.CountHideMessages = 0;
            this.CountExceptionMessages = 0;
            this.CountCriticalMessages = 0;
            this.CountErrorMessages = 0;
            this.CountWarningMessages = 0;
            this.CountQuestionMessages = 0;
            this.CountQuestionCancelMessages = 0;
            this.CountInformationMessages = 0;
            this.CountEMTCriticalMessages = 0;
            this.CountEMTErrorMessages = 0;
            this.CountEMTInformationMessages = 0;
            this.CountEMTWarningMessages = 0;
            this.CountSubmitUpdateCorrect = 0;
        }

        /// <summary>
        /// Returns the highest-ranked type with a nonzero count, in the order Exception, Critical,
        /// EMT_Critical, Error, EMT_Error, Warning, EMT_Warning, QuestionCancel, Question,
        /// Information, EMT_Information, SubmitUpdateCorrect, so each EMT level sits just below its
        /// system counterpart. Example: one Warning and one EMT_Error give EMT_Error. After Dispose
        /// the null dictionary makes it return None.
        /// </summary>
        private eMessageType DoMajorMessageTypeBoth()
        {
            if (this.messageObjects == null)
                return eMessageType.None;

            if (this.CountExceptionMessages > 0)
                return eMessageType.Exception;
            if (this.CountCriticalMessages > 0)
                return eMessageType.Critical;
            if (this.CountEMTCriticalMessages > 0)
                return eMessageType.EMT_Critical;
            if (this.CountErrorMessages > 0)
                return eMessageType.Error;
            if (this.CountEMTErrorMessages > 0)
                return eMessageType.EMT_Error;
            if (this.CountWarningMessages > 0)
                return eMessageType.Warning;
            if (this.CountEMTWarningMessages > 0)
                return eMessageType.EMT_Warning;
            if (this.CountQuestionCancelMessages > 0)
                return eMessageType.QuestionCancel;
            if (this.CountQuestionMessages > 0)
                return eMessageType.Question;
            if (this.CountInformationMessages > 0)
                return eMessageType.Information;
            if (this.CountEMTInformationMessages > 0)
                return eMessageType.EMT_Information;
            if (this.CountSubmitUpdateCorrect > 0)
                return eMessageType.SubmitUpdateCorrect;
            return eMessageType.None;
        }

        /// <summary>
        /// Same ranking limited to system types, with every EMT counter ignored; one Warning and
        /// one EMT_Error give Warning.
        /// </summary>
        private eMessageType DoMajorMessageTypeSystem()
        {
            if (this.messageObjects == null)
                return eMessageType.None;

            if (this.CountExceptionMessages > 0)
                return eMessageType.Exception;
            if (this.CountCriticalMessages > 0)
                return eMessageType.Critical;
            if (this.CountErrorMessages > 0)
                return eMessageType.Error;
            if (this.CountWarningMessages > 0)
                return eMessageType.Warning;
            if (this.CountQuestionCancelMessages > 0)
                return eMessageType.QuestionCancel;
            if (this.CountQuestionMessages > 0)
                return eMessageType.Question;
            if (this.CountInformationMessages > 0)
                return eMessageType.Information;
              if (this.CountSubmitUpdateCorrect > 0)
                return eMessageType.SubmitUpdateCorrect;
            return eMessageType.None;
        }

        /// <summary>
        /// Looks only at the four EMT counters; a set holding only an Exception gives None here.
        /// </summary>
        private eMessageType DoMajorMessageTypeEMT()
        {
            if (this.messageObjects == null)
                return eMessageType.None;

            if (this.CountEMTCriticalMessages > 0)
                return eMessageType.EMT_Critical;
            if (this.CountEMTErrorMessages > 0)
                return eMessageType.EMT_Error;
            if (this.CountEMTWarningMessages > 0)
                return eMessageType.EMT_Warning;
            if (this.CountEMTInformationMessages > 0)
                return eMessageType.EMT_Information;
            return eMessageType.None;
        }

        /// <summary>
        /// Called after the message is in the dictionary, so Count already includes it. A type
        /// outside the switch, such as None, changes only Count and CountFresh.
        /// </summary>
        private void AddCounts(IMessage message)
        {
            this.Count = this.messageObjects.Count;
            this.CountFresh++;
            switch (message.MessageType)
            {
                case eMessageType.Exception:
                    this.CountExceptionMessages++;
                    break;
                case eMessageType.Critical:
                    this.CountCriticalMessages++;
                    break;
                case eMessageType.EMT_Critical:
                    this.CountEMTCriticalMessages++;
                    break;
                case eMessageType.Error:
                    this.CountErrorMessages++;
                    break;
                case eMessageType.EMT_Error:
                    this.CountEMTErrorMessages++;
                    break;
                case eMessageType.Warning:
                    this.CountWarningMessages++;
                    break;
                case eMessageType.EMT_Warning:
                    this.CountEMTWarningMessages++;
                    break;
                case eMessageType.Question:
                    this.CountQuestionMessages++;
                    break;
                case eMessageType.QuestionCancel:
                    this.CountQuestionCancelMessages++;
                    break;
                case eMessageType.Information:
                    this.CountInformationMessages++;
                    break;
                case eMessageType.EMT_Information:
                    this.CountEMTInformationMessages++;
                    break;
                case eMessageType.SubmitUpdateCorrect:
                    this.CountSubmitUpdateCorrect++;
                    break;
            }
        }

        /// <summary>
        /// Called after removal, so Count already excludes the message; CountFresh is left
        /// unchanged.
        /// </summary>
        private void SubtractCounts(IMessage message)
        {
            this.Count = this.messageObjects.Count;
            switch (message.MessageType)
            {
                case eMessageType.Exception:
                    this.CountExceptionMessages--;
                    break;
                case eMessageType.Critical:
                    this.CountCriticalMessages--;
                    break;
                case eMessageType.EMT_Critical:
                    this.CountEMTCriticalMessages--;
                    break;
                case eMessageType.Error:
                    this.CountErrorMessages--;
                    break;
                case eMessageType.EMT_Error:
                    this.CountEMTErrorMessages--;
                    break;
                case eMessageType.Warning:
                    this.CountWarningMessages--;
                    break;
                case eMessageType.EMT_Warning:
                    this.CountEMTWarningMessages--;
                    break;
                case eMessageType.Question:
                    this.CountQuestionMessages--;
                    break;
                case eMessageType.QuestionCancel:
                    this.CountQuestionCancelMessages--;
                    break;
                case eMessageType.Information:
                    this.CountInformationMessages--;
                    break;
                case eMessageType.EMT_Information:
                    this.CountEMTInformationMessages--;
                    break;
                case eMessageType.SubmitUpdateCorrect:
                    this.CountSubmitUpdateCorrect--;
                    break;
            }
        }

        #region IDisposable Members

        private Boolean disposed;

        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Unlike Close, this disposes each stored message before clearing, then sets the
        /// dictionary to null. After that, Include and the enumerators fail and the
        /// MajorMessageType properties return None. The finalizer path only sets the flag.
        /// </summary>
        protected virtual void Dispose(Boolean disposing)
        {
            if (disposed)
                return;

            if (disposing)
            {
                if (this.messageObjects != null)
                {
                    foreach (IMessage message in this.messageObjects.Values)
                    {
                        message.Dispose();
                    }
                    this.messageObjects.Clear();
                    this.messageObjects = null;
                }
            }
            disposed = true;
        }

        #endregion
    }
}
