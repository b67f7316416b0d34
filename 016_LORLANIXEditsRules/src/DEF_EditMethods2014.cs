/*
 * Fiscal-year 2014 date-order check for deficiency details: each start/end pair is compared, and
 * message DEF 000001 is raised when DateDiffDays(start, end) is negative.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.EditsRules
{
    public class DEF_EditMethods2014 : DEF_EditMethodsBase
    {
        internal DEF_EditMethods2014()
        {
        }

        /// <summary>
        /// Occurrences are 1-based and the lists 0-based, so occurrence 3 reads index 2. Occurrence
        /// 0 checks every start date against the end date with its occurrence number and stops at
        /// the first failure, so at most one message is created. Negative numbers check nothing.
        /// </summary>
        public override void DEF_DetailStartEndDate_Check(IMessages messages, int occurrenceNumber, System.Collections.Generic.List<IFieldEdit> startDate, System.Collections.Generic.List<IFieldEdit> endtDate)
        {
            if (occurrenceNumber > 0)
            {
                CheckEndDate(messages, startDate[occurrenceNumber - 1], endtDate[occurrenceNumber - 1]);
            }
            else if (occurrenceNumber == 0)
            {
                foreach (IFieldEdit startDateDetail in startDate)
                {
                    if (CheckEndDate(messages, startDateDetail, endtDate[startDateDetail.OccurrenceNumber - 1]))
                    {
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Returns true only when a message was created; a passing pair marks the key not
        /// applicable instead.
        /// </summary>
        private bool CheckEndDate(IMessages messages, IFieldEdit startDate, IFieldEdit endDate)
        {
            if (cCommonMethods.DateDiffDays(startDate.ValidateValue, endDate.ValidateValue) < 0)
            {
                messages.Create("DEF 000001", [startDate, endDate]);
                return true;
            }
            else
            {
                messages.AddNotApplicableMessageKey("DEF 000001");
            }

            return false;
        }
    }
}
