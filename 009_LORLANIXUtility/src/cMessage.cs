/*
 * Holds one message: its type, key, number, text, rule data, a fresh flag, a visibility flag and
 * its own list of field values. Every constructor goes through Initialize, so each new message
 * starts fresh with an empty cMessageFields. The constructors differ in where the type and text
 * come from and whether ShowMessage starts true. Two of them look the text up in the shared
 * message master list by key and fall back to type None when the lookup yields null. Dispose
 * releases the field list, after which MessageFields is null.
 */
using LORLANIX.ClassInterfaces;
using System;

namespace LORLANIX.Utility
{
    public class cMessage : IMessage
    {

        /// <summary>
        /// Only this constructor takes an occurrence number, ID and rule fields from the caller;
        /// ShowMessage starts true.
        /// </summary>
        internal cMessage(Int32 occurrenceNumber, eMessageType messageType, Guid messageID, String messageKey, String messageNumber, String messageText, String ruleNumber, String ruleText)
        {
            this.ShowMessage = true;
            this.Initialize(occurrenceNumber, messageType, messageID, messageKey, messageNumber, messageText, ruleNumber, ruleText);
        }

        /// <summary>
        /// Key, number and rule fields are empty strings. A cMessages keyed by MessageKey therefore
        /// keeps only one such message at a time, and a second one replaces the first.
        /// </summary>
        public cMessage(eMessageType messageType, String messageText)
        {
            this.ShowMessage = true;
            this.Initialize(0, messageType, Guid.NewGuid(), "", "", messageText, "", "");
        }

        public cMessage(eMessageType messageType, String messageKey, String messageNumber, String messageText)
        {
            this.ShowMessage = false;
            this.Initialize(0, messageType, Guid.NewGuid(), messageKey, messageNumber, messageText, "", "");
        }

        public cMessage(String messageKey, String messageNumber, String messageText)
        {
            this.ShowMessage = false;
            this.Initialize(0, eMessageType.Error, Guid.NewGuid(), messageKey, messageNumber, messageText, "", "");
        }

        /// <summary>
        /// With a master entry, the type, key, number and text all come from that entry. When the
        /// lookup yields null, the message keeps masterKey as its key, with type None and empty
        /// text, and cMessages.Create uses that None type to leave it out.
        /// </summary>
        public cMessage(String masterKey)
        {
            this.ShowMessage = false;
            IMessageMaster master = cMessageMasterList.GetInstance()[masterKey];
            if (master == null)
            {
                this.Initialize(0, eMessageType.None, Guid.NewGuid(), masterKey, "", "", "", "");
            }
            else
            {
                this.Initialize(0, master.MessageType, Guid.NewGuid(), master.MessageKey, master.MessageNumber, master.MessageText, "", "");
            }
        }

        /// <summary>
        /// Like the master-key constructor, except the key is the caller's messageKey and the
        /// header is put in front of the master text: header "Row 4: " and master text "Value
        /// required" give "Row 4: Value required". With no master entry the key falls back to
        /// masterKey, not messageKey.
        /// </summary>
        public cMessage(String masterKey, String messageKey, String header, Int32 fake)
        {
            this.ShowMessage = false;
            IMessageMaster master = cMessageMasterList.GetInstance()[masterKey];
            if (master == null)
            {
                this.Initialize(0, eMessageType.None, Guid.NewGuid(), masterKey, "", "", "", "");
            }
            else
            {
                this.Initialize(0, master.MessageType, Guid.NewGuid(), messageKey, master.MessageNumber, header + master.MessageText, "", "");
            }
        }

        /// <summary>
        /// The finalizer passes false, so it only marks the object disposed and leaves the field
        /// list alone.
        /// </summary>
        ~cMessage()
        {
            this.Dispose(false);
        }

        private void Initialize(Int32 occurrenceNumber, eMessageType messageType, Guid messageID, String messageKey, String messageNumber, String messageText, String ruleNumber, String ruleText)
        {
            this.FreshMessage = true;
            this.OccurrenceNumber = occurrenceNumber;
            this.MessageType = messageType;
            this.MessageID = messageID;
            this.MessageKey = messageKey;
            this.MessageNumber = messageNumber;
            this.MessageText = messageText;
            this.RuleNumber = ruleNumber;
            this.RuleText = ruleText;
            this.MessageFields = new cMessageFields();
        }

        public Int32 OccurrenceNumber
        {
            get;
            set;
        }

        public Boolean ShowMessage
        {
            get;
            set;
        }

        public Boolean FreshMessage
        {
            get;
            set;
        }

        public Guid MessageID
        {
            get;
            private set;
        }

        public eMessageType MessageType
        {
            get;
            private set;
        }

        public String MessageKey
        {
            get;
            private set;
        }

        public String MessageNumber
        {
            get;
            private set;
        }

        public String MessageText
        {
            get;
            private set;
        }

        public String RuleNumber
        {
            get;
            private set;
        }

        public String RuleText
        {
            get;
            private set;
        }

        public IMessageFields MessageFields
        {
            get;
            private set;
        }

        #region IDisposable Members

        private Boolean disposed;

        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Runs at most once; only an explicit Dispose disposes and detaches MessageFields.
        /// </summary>
        protected virtual void Dispose(Boolean disposing)
        {
            if (disposed)
                return;

            if (disposing)
            {
                if (this.MessageFields != null)
                {
                    this.MessageFields.Dispose();
                    this.MessageFields = null;
                }
            }
            disposed = true;
        }

        #endregion
    }
}
