/*
 * Computes a whole-day count between two date inputs and stores it as a system value. Execute
 * subtracts FK400209 from FK400518 and writes the days to FK400519, or writes 0 when either input
 * is not a date.
 */
using System;

using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.EditsRules
{
    public class ZENVAFEN_CalculateWaitTime_Psychiatry : cFunction
    {
        public ZENVAFEN_CalculateWaitTime_Psychiatry(IModule module) :
            base(module, "ZENVAFEN_WaitTime_Psychiatry_CalcLOS")
        {
        }

        public override void Execute(int occurrenceNumber)
        {
            // Stays 0 unless both inputs pass IsDate, so a blank or malformed date still writes
            // "0".
            int numOfDays = 0;

            if (cCommonMethods.IsDate(Module.Fields["FK400209"].FieldElements[1][eFieldValueKey.Input]) &&
                cCommonMethods.IsDate(Module.Fields["FK400518"].FieldElements[1][eFieldValueKey.Input]))
            {
                DateTime dtReferralDate = cCommonMethods.ParseDateTime(Module.Fields["FK400518"].FieldElements[1][eFieldValueKey.Input]),
                    dtSearchDate = cCommonMethods.ParseDateTime(Module.Fields["FK400209"].FieldElements[1][eFieldValueKey.Input]);
                TimeSpan timeSpan = dtReferralDate.Subtract(dtSearchDate);
                // TimeSpan.Days drops any partial day and turns negative when FK400518 is the
                // earlier date, so 2 days 23 hours gives 2.
                numOfDays = timeSpan.Days;
            }

            Module.Fields["FK400519"].FieldElements[1][eFieldValueKey.System] = numOfDays.ToString();
        }
    }
}
