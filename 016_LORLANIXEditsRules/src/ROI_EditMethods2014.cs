/*
 * Implements the four edit checks of ROI_EditMethodsBase. Each check either raises its message
 * through IMessages.Create, passing the fields involved, or registers the same key through
 * AddNotApplicableMessageKey, so a passing check still reports its key (ROI 000001 to ROI 000004).
 */
using System;
using System.Collections.Generic;

using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.Utility;

namespace LORLANIX.EditsRules
{
    public class ROI_EditMethods2014 : ROI_EditMethodsBase
    {
        /// <summary>
        /// Internal, so instances can only be created inside this assembly.
        /// </summary>
        internal ROI_EditMethods2014()
        {
        }

        public override void Requester_CheckBlank(IMessages messages, IFieldEdit requesterID)
        {
            // Trim makes a value of only spaces count as blank.
            if (requesterID.ValidateValue.Trim().Length == 0)
            {
                messages.Create("ROI 000001", new IFieldEdit[] { requesterID });
            }
            else
            {
                messages.AddNotApplicableMessageKey("ROI 000001");
            }
        }

        public override void RequesterReceived_CheckBlank(IMessages messages, IFieldEdit requesterReceived)
        {
            if (requesterReceived.ValidateValue.Trim().Length == 0)
            {
                messages.Create("ROI 000002", new IFieldEdit[] { requesterReceived });
            }
            else
            {
                messages.AddNotApplicableMessageKey("ROI 000002");
            }
        }

        /// <summary>
        /// Occurrences are 1-based while the list is 0-based, so occurrence 3 checks itemsSent[2].
        /// Occurrence 0 checks every item and stops at the first one that raises the message. A
        /// negative occurrence checks nothing.
        /// </summary>
        public override void SendDate_CheckBlank(IMessages messages, int occurrenceNumber, IFieldEdit sentDate, List<IFieldEdit> itemsSent)
        {
            if (occurrenceNumber > 0)
            {
                CheckSendDate(messages, sentDate, itemsSent[occurrenceNumber - 1]); 
            }
            else
            {
                if (occurrenceNumber == 0)
                {
                    foreach (IFieldEdit itemSent in itemsSent)
                    {
                        if ( CheckSendDate(messages, sentDate, itemSent) ) 
                        {
                            break;
                        }
                    }
                }
            }
            
        }

        private bool CheckSendDate(IMessages messages, IFieldEdit sentDate, IFieldEdit itemSent)
        {
            // The item value is not trimmed, so an item holding only spaces still counts as sent.
            if (sentDate.ValidateValue.ToString().Trim().Length == 0 && itemSent.ValidateValue.ToString().Length > 0)
            {
                messages.Create("ROI 000003", new IFieldEdit[] {sentDate, itemSent});
                return true;
            }
            else
            {
                // Inside the all-items loop this runs once for each passing item before the first
                // failing one.
                messages.AddNotApplicableMessageKey("ROI 000003");
                return false;
            }
        }

        public override void ExtensionDays_Check(IMessages messages, IFieldEdit extensionNotice, IFieldEdit extensionDays)
        {
            int days = cCommonMethods.ParseInteger(extensionDays.ValidateValue.ToString());

            if (extensionNotice.ValidateValue.ToString() == "1" || extensionNotice.ValidateValue.ToString() == "Y")
            {
                // A notice of "1" or "Y" with days of 0 or below, such as "Y" with "0", raises the
                // message. Every other case falls through to not applicable.
                if (days <= 0)
                {
                    messages.Create("ROI 000004", new IFieldEdit[] { extensionNotice, extensionDays });
                    return;
                }
            }

            messages.AddNotApplicableMessageKey("ROI 000004");
        }
    }
}
