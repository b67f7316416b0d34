/*
 * Declares the contract for the ROI edit checks, each taking the message collection and the fields
 * to test; ROI_EditMethods2014 supplies the bodies. The internal constructor keeps subclasses
 * inside this assembly.
 */
using System.Collections.Generic;

using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public abstract class ROI_EditMethodsBase
    {
        public abstract void Requester_CheckBlank(
            IMessages messages, 
            IFieldEdit requesterID
            );

        public abstract void RequesterReceived_CheckBlank(
            IMessages messages, 
            IFieldEdit requestReceived
            );

        /// <summary>
        /// In ROI_EditMethods2014, occurrenceNumber selects one 1-based entry of itemsSent, and 0
        /// selects all of them.
        /// </summary>
        public abstract void SendDate_CheckBlank(
            IMessages messages, 
            int occurrenceNumber, 
            IFieldEdit sentDate,
            List<IFieldEdit> itemsSent
            );

        public abstract void ExtensionDays_Check(
            IMessages messages, 
            IFieldEdit extensionNotice,
            IFieldEdit extensionDays
            );

        internal ROI_EditMethodsBase()
        {
        }
    }
}
