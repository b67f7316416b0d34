using LORLANIX.ClassInterfaces;
using LORLANIX.Utility;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// Messages helper.
    /// </summary>
    public class MessageHelper
    {
        /// <summary>
        /// Adds an error message.
        /// </summary>
        /// <param name="messages">The messages.</param>
        /// <param name="messageKey">The message key.</param>
        /// <param name="message">The message.</param>
        /// <param name="fields">The fields.</param>
        public static void AddError(IMessages messages, string messageKey, string message, params IFieldElement[] fields)
        {
            // The message key is passed as both key and message number.
            IMessage msg = Create(eMessageType.Error, messageKey, messageKey, message, fields);
            messages.Include(msg);
        }

        /// <summary>
        /// Adds a warning message.
        /// </summary>
        /// <param name="messages">The messages.</param>
        /// <param name="messageKey">The message key.</param>
        /// <param name="message">The message.</param>
        /// <param name="fields">The fields.</param>
        public static void AddWarning(IMessages messages, string messageKey, string message, params IFieldElement[] fields)
        {
            IMessage msg = Create(eMessageType.Warning, messageKey, messageKey, message, fields);
            messages.Include(msg);
        }

        /// <summary>
        /// Error messages
        /// </summary>
        /// <returns></returns>
        public static IMessage Error(string messageKey, string message, params IFieldElement[] fields)
        {
            IMessage msg = Create(eMessageType.Error, messageKey, messageKey, message, fields);
            return msg;
        }

        /// <summary>
        /// Warning messages
        /// </summary>
        /// <returns></returns>
        public static IMessage Warning(string messageKey, string message, params IFieldElement[] fields)
        {
            IMessage msg = Create(eMessageType.Warning, messageKey, messageKey, message, fields);
            return msg;
        }

        private static IMessage Create(eMessageType messageType, string messageKey, string messageNumber, string message, params IFieldElement[] fields)
        {
			IMessage msg = new cMessage(messageType, messageKey, messageNumber, message);

            AddFields(msg, fields);

            return msg;
        }

        /// <summary>
        /// Add fields to message.
        /// </summary>
        /// <param name="message">The message.</param>
        /// <param name="fields">The fields.</param>
        public static void AddFields(IMessage message, params IFieldElement[] fields)
        {
            // An explicit null array passed for the params argument is ignored, and an empty array
            // adds no fields.
            if (fields == null)
            {
                return;
            }

            foreach (IFieldElement fe in fields)
            {
                message.MessageFields.Include(new cMessageField(fe));
            }
        }
    }
}
