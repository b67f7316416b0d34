/*
 * Stores in occurrence 1 of FK2080410 the days between the received date FK2080404 and the sent
 * date FK2080803. While no sent date is valid, the duration is measured up to today.
 */
using System;

using LORLANIX.Common;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class ROI_SetRequestDuration : cFunction
    {

        public ROI_SetRequestDuration(IModule module)
            :
            base(module, "ROI_SetReqDuration")
        {
        }

        public override void Execute(int occurrenceNumber)
        {
            // Recalculates when the stored duration parses as 0, or when a specific occurrence
            // triggered the call.
            if ((cCommonMethods.ParseInteger(Module.Fields["FK2080410"].FieldElements[1][eFieldValueKey.Original]) == 0) || occurrenceNumber > 0)
            {
                CalculateDuration();
            }
        }

        /// <summary>
        /// Calc duration of the request using received date and sent date
        /// </summary>
        private void CalculateDuration()
        {
            string sentDate, receivedDate;
            int days = 0;

            receivedDate = Module.Fields["FK2080404"].FieldEdit(1).ValidateValue;
            sentDate = Module.Fields["FK2080803"].FieldEdit(1).ValidateValue;

            // A failure in the date helpers is swallowed, and the duration stays 0, which is still
            // written below.
            try
            {
                if (cCommonMethods.IsDate(receivedDate) == false)
                {
                    days = 1;   // Default to 1 day duration if received date not set
                }
                else
                {
                    if (cCommonMethods.IsDate(sentDate) == false)
                    {
                        // Today in yyyy-MM-dd form is used as the end date, so an unsent request
                        // grows by a day each day it is recalculated.
                        sentDate = DateTime.Now.ToString("yyyy-MM-dd");
                    }

                    days = (int)cCommonMethods.DateDiffDays(receivedDate, sentDate);
                }
            }
            catch
            {
            }

            Module.Fields["FK2080410"].FieldElements[1][eFieldValueKey.Original] = days.ToString();
        }

    }
}
