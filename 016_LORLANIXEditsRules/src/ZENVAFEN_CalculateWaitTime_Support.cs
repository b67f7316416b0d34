/*
 * Counts the days from the service date in FK400209 to the date in FK400508 and writes them to
 * FK400509. The count is "0" when either date is invalid.
 */
using System;
using LORLANIX.ClassInterfaces;
using System.Windows.Forms;
using LORLANIX.Common;
using LORLANIX.Utility;

namespace LORLANIX.EditsRules
{
    public class ZENVAFEN_CalculateWaitTime_Support : cFunction
    {
        public ZENVAFEN_CalculateWaitTime_Support(IModule module)
            : base(module, "ZENVAFEN_WaitTime_Support_CalcLOS")
        {
        }
        public override void Execute(int occurrenceNumber)
        {
            int iLos = 0;

            if (cCommonMethods.IsDate(Module.Fields["FK400209"].FieldElements[1][eFieldValueKey.System])// service date
                && cCommonMethods.IsDate(Module.Fields["FK400508"].FieldElements[1][eFieldValueKey.System]))// support service
            {
                DateTime dt1 = cCommonMethods.ParseDateTime(Module.Fields["FK400508"].FieldElements[1][eFieldValueKey.System]);
                DateTime dt2 = cCommonMethods.ParseDateTime(Module.Fields["FK400209"].FieldElements[1][eFieldValueKey.System]);
                // Whole days only. A date before the service date gives a negative count.
                iLos = dt1.Subtract(dt2).Days;
            }
            Module.Fields["FK400509"].FieldElements[1][eFieldValueKey.System] = iLos.ToString();
        }
    }
}
