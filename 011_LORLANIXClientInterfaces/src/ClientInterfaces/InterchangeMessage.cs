/*
 * Each InterchangeMessage holds one fixed message: its type, text, layout id, transmission text,
 * line, module, record key, occurrence and field. InterchangeMessages gathers these for one batch,
 * taking its batch key from the database when built and keeping the file name and user id beside
 * it. Every Log method builds a message of one fixed type, stores it through Include, and then
 * writes its ToString text to a logger shared by all collections. HasErrors and HasWarnings scan
 * the stored messages by type, and enumeration returns them in the order they were logged. The
 * chart, visit and record counts are left for callers to set.
 */
using System.Collections.Generic;
using System.Linq;
using LORLANIX.ClassInterfaces;
using LORLANIX.Utils.Logging;

namespace LORLANIX.ClientInterfaces
{
    public class InterchangeMessage : IInterchangeMessage
    {
        /// <summary>
        /// The transaction argument is stored in Transmission and recordKey in RecordID, so callers
        /// read those values back under the property names, not the parameter names.
        /// </summary>
        public InterchangeMessage(InterchangeMessageType messageType, string messageText, long layoutID, string transaction, int lineNumber, eModuleID moduleID, long recordKey, int occurrence, int fieldID)
        {
            LayoutID = layoutID;

            MessageType = messageType;
            MessageText = messageText;
            Transmission = transaction;
            LineNumber = lineNumber;
            ModuleID = moduleID;
            RecordID = recordKey;
            Occurrence = occurrence;
            FieldID = fieldID;
        }

        /// <summary>
        /// The setters are private and only the constructor assigns them, so a message does not
        /// change once it has been built.
        /// </summary>
        public long LayoutID { get; private set; }
        public InterchangeMessageType MessageType { get; private set; }
        public string MessageText { get; private set; }
        public string Transmission { get; private set; }
        public int LineNumber { get; private set; }
        public eModuleID ModuleID { get; private set; }
        public long RecordID { get; private set; }
        public int Occurrence { get; private set; }
        public int FieldID { get; private set; }

        public override string ToString()
        {
            // The text carries only the type and the text, so a warning with text "Bad date"
            // becomes "Warning: Bad date", and the layout, line and field ids do not reach the
            // application log.
            return $"{MessageType}: {MessageText}";
        }
    }
    
    public class InterchangeMessages : IInterchangeMessages
    {
        /// <summary>
        /// This field is static, so every collection writes to the same logger.
        /// </summary>
        private static LORLANIX.Utils.Logging.ILogger log = Log.GetLogger();
        /// <summary>
        /// The list keeps messages in the order Include added them, and it is the only store that
        /// HasErrors, HasWarnings and enumeration read.
        /// </summary>
        private List<IInterchangeMessage> messageObjects;

        /// <summary>
        /// Each message collection reserves a new batch key from the database when it is built, so
        /// even an empty import uses up a key.
        /// </summary>
        public InterchangeMessages(string fileName, long userID, IDataAccess db)
        {
            messageObjects = new List<IInterchangeMessage>();
            // Count only grows through Include, so it equals the number of messages stored; the
            // chart, visit and record counts are set by callers and are independent of it.
            Count = 0;
            BatchID = db.GetNextBatchKey();
            FileName = fileName;
            UserID = userID;
        }

        public long BatchID { get; private set; }
        public string FileName { get; private set; }
        public long UserID { get; private set; }
        public int ChartCount { get; set; }
        public int VisitCount { get; set; }
        public int RecordCount { get; set; }
        public int Count { get; private set; }

        public bool HasErrors()
        {
            return HasMessageType(InterchangeMessageType.Error);
        }
        public bool HasWarnings()
        {
            return HasMessageType(InterchangeMessageType.Warning);
        }

        /// <summary>
        /// Any returns false on an empty list and stops at the first match. Only an exact type
        /// match counts, so a collection holding only Fail messages gives false from HasErrors.
        /// </summary>
        private bool HasMessageType(InterchangeMessageType type)
        {
            return messageObjects.Any(m => m.MessageType == type);
        }

        /// <summary>
        /// A null message is dropped without counting, and null is returned to the caller.
        /// </summary>
        private IInterchangeMessage Include(IInterchangeMessage interchangeMessage)
        {
            if (interchangeMessage is null)
            {
                return null;
            }
            messageObjects.Add(interchangeMessage);
            Count++;
            return interchangeMessage;
        }

        /// <summary>
        /// Each Log method stores the message and then writes it to the application log; every
        /// failure, error and interface message is logged at error level.
        /// </summary>
        public IInterchangeMessage LogFail(string message, long layoutID=0, string transaction="", int lineNumber=0, eModuleID moduleID=0, long recordKey=0, int occurrence=0, int fieldID=0)
        {
            // The message passed to Include is built on this line and so is never null, which
            // means Include adds and returns it and ToString can be called on the result.
            IInterchangeMessage interchangeMessage = Include(new InterchangeMessage(InterchangeMessageType.Fail, message, layoutID, transaction, lineNumber, moduleID, recordKey, occurrence, fieldID));
            log.Error(interchangeMessage.ToString());
            return interchangeMessage;
        }
        
        /// <summary>
        /// Arguments left at their defaults are stored as zero or an empty string; moduleID=0
        /// stores the eModuleID value whose number is zero.
        /// </summary>
        public IInterchangeMessage LogError(string message, long layoutID=0, string transaction="", int lineNumber=0, eModuleID moduleID=0, long recordKey=0, int occurrence=0, int fieldID=0)
        {
            IInterchangeMessage interchangeMessage = Include(new InterchangeMessage(InterchangeMessageType.Error, message, layoutID, transaction, lineNumber, moduleID, recordKey, occurrence, fieldID));
            log.Error(interchangeMessage.ToString());
            return interchangeMessage;
        }

        public IInterchangeMessage LogWarning(string message, long layoutID=0, string transaction="", int lineNumber=0, eModuleID moduleID=0, long recordKey=0, int occurrence=0, int fieldID=0)
        {
            IInterchangeMessage interchangeMessage = Include(new InterchangeMessage(InterchangeMessageType.Warning, message, layoutID, transaction, lineNumber, moduleID, recordKey, occurrence, fieldID));
            // Warnings are the only messages logged at warning level.
            log.Warning(interchangeMessage.ToString());
            return interchangeMessage;
        }

        public IInterchangeMessage LogSuccess(string message, long layoutID=0, string transaction="", int lineNumber=0, eModuleID moduleID=0, long recordKey=0, int occurrence=0, int fieldID=0)
        {
            IInterchangeMessage interchangeMessage = Include(new InterchangeMessage(InterchangeMessageType.Success, message, layoutID, transaction, lineNumber, moduleID, recordKey, occurrence, fieldID));
            // Success messages are logged at message level, while the other types except Warning
            // go to error level.
            log.Message(interchangeMessage.ToString());
            return interchangeMessage;
        }

        /// <summary>
        /// Interface messages are logged at error level even though HasErrors does not count them,
        /// because it only checks the Error type.
        /// </summary>
        public IInterchangeMessage LogInterfaceIn(string message, long layoutID=0, string transaction="", int lineNumber=0, eModuleID moduleID=0, long recordKey=0, int occurrence=0, int fieldID=0)
        {
            IInterchangeMessage interchangeMessage = Include(new InterchangeMessage(InterchangeMessageType.InterfaceIn, message, layoutID, transaction, lineNumber, moduleID, recordKey, occurrence, fieldID));
            log.Error(interchangeMessage.ToString());
            return interchangeMessage;

        }

        /// <summary>
        /// This returns the enumerator of the live list, so logging a message while a caller is
        /// still enumerating makes List throw InvalidOperationException on the next step.
        /// </summary>
        public IEnumerator<IInterchangeMessage> GetEnumerator()
        {
            return messageObjects.GetEnumerator();
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
