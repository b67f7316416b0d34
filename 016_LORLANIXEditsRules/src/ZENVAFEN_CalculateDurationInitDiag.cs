/*
 * Counts the days from the service date in FK400209 to the date in FK400202 and writes them to
 * FK400212. The count is "0" when either date is invalid.
 */
using System;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.EditsRules
{
    public class ZENVAFEN_CalculateDurationInitDiag : cFunction
    {
        public ZENVAFEN_CalculateDurationInitDiag(IModule module)
            : base(module, "ZENVAFEN_Disch_Admit_CalcLOS")
        {
        }
        public override void Execute(int occurrenceNumber)
        {
            int iLos = 0;

            if (cCommonMethods.IsDate(Module.Fields["FK400202"].FieldElements[1][eFieldValueKey.System])
                && cCommonMethods.IsDate(Module.Fields["FK400209"].FieldElements[1][eFieldValueKey.System]))
            {
                DateTime dt1 = cCommonMethods.ParseDateTime(Module.Fields["FK400202"].FieldElements[1][eFieldValueKey.System]);
                DateTime dt2 = cCommonMethods.ParseDateTime(Module.Fields["FK400209"].FieldElements[1][eFieldValueKey.System]);
                // TimeSpan.Days gives whole days only, so any part day is dropped. The value is
                // negative when FK400202 comes before the service date.
                iLos = dt1.Subtract(dt2).Days;

            }
            Module.Fields["FK400212"].FieldElements[1][eFieldValueKey.System] = iLos.ToString();
        }
    }
}
