/*
 * Counts the days from the service date in FK400209 to the date in FK400514 and writes them to
 * FK400515. The count is "0" when either date is invalid.
 */
using System;
using LORLANIX.ClassInterfaces;
using System.Windows.Forms;
using LORLANIX.Common;
using LORLANIX.Utility;

namespace LORLANIX.EditsRules
{
    public class ZENVAFEN_CalculateWaitTime_Nutritional : cFunction
    {
        public ZENVAFEN_CalculateWaitTime_Nutritional(IModule module)
            : base(module, "ZENVAFEN_WaitTime_Nutritional_CalcLOS")
        {
            // Order is set to 94, one after the diagnosis-age calculation.
            Order = 94;
        }
        public override void Execute(int occurrenceNumber)
        {
            int iLos = 0;

            if (cCommonMethods.IsDate(Module.Fields["FK400209"].FieldElements[1][eFieldValueKey.System])// service date
                && cCommonMethods.IsDate(Module.Fields["FK400514"].FieldElements[1][eFieldValueKey.System]))// nutritional advise
            {
                DateTime dt1 = cCommonMethods.ParseDateTime(Module.Fields["FK400514"].FieldElements[1][eFieldValueKey.System]);
                DateTime dt2 = cCommonMethods.ParseDateTime(Module.Fields["FK400209"].FieldElements[1][eFieldValueKey.System]);
                // Whole days only. A date in FK400514 before the service date gives a negative
                // count.
                iLos = dt1.Subtract(dt2).Days;
            }
            Module.Fields["FK400515"].FieldElements[1][eFieldValueKey.System] = iLos.ToString();
        }
    }
}
