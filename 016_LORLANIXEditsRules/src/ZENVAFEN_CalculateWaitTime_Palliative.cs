/*
 * Counts the days from the service date in FK400209 to the date in FK400510 and writes them to
 * FK400511. The count is "0" when either date is invalid.
 */
using System;
using LORLANIX.ClassInterfaces;
using System.Windows.Forms;
using LORLANIX.Common;
using LORLANIX.Utility;

namespace LORLANIX.EditsRules
{
    public class ZENVAFEN_CalculateWaitTime_Palliative : cFunction
    {
        public ZENVAFEN_CalculateWaitTime_Palliative(IModule module)
            : base(module, "ZENVAFEN_WaitTime_Palliative_CalcLOS")
        {
        }
        public override void Execute(int occurrenceNumber)
        {
            int iLos = 0;

            if (cCommonMethods.IsDate(Module.Fields["FK400209"].FieldElements[1][eFieldValueKey.System])// service date
                && cCommonMethods.IsDate(Module.Fields["FK400510"].FieldElements[1][eFieldValueKey.System]))// palliative
            {
                DateTime dt1 = cCommonMethods.ParseDateTime(Module.Fields["FK400510"].FieldElements[1][eFieldValueKey.System]);
                DateTime dt2 = cCommonMethods.ParseDateTime(Module.Fields["FK400209"].FieldElements[1][eFieldValueKey.System]);
                // Whole days only, with any part day dropped. A date before the service date gives
                // a negative count.
                iLos = dt1.Subtract(dt2).Days;
            }
            Module.Fields["FK400511"].FieldElements[1][eFieldValueKey.System] = iLos.ToString();
        }
    }
}
