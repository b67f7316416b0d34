/*
 * Counts the calendar months from the service date in FK400209 to the discharge date in FK400702
 * and writes the count to FK400706. The result is "0" when either date is invalid.
 */
using System;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;


namespace LORLANIX.EditsRules
{
    public class ZENVAFEN_CalculateDurationDispositionToInitDiag : cFunction
    {
        public ZENVAFEN_CalculateDurationDispositionToInitDiag(IModule module)
            : base(module, "ZENVAFEN_Disch_Diag_CalcLOS")
        {
        }
        public override void Execute(int occurrenceNumber)
        {
            int iLosMonth = 0;

            if (cCommonMethods.IsDate(Module.Fields["FK400702"].FieldElements[1][eFieldValueKey.System]) // Discharge date
                && cCommonMethods.IsDate(Module.Fields["FK400209"].FieldElements[1][eFieldValueKey.System])) // Service date
            {
                DateTime dt1 = cCommonMethods.ParseDateTime(Module.Fields["FK400702"].FieldElements[1][eFieldValueKey.System]);
                DateTime dt2 = cCommonMethods.ParseDateTime(Module.Fields["FK400209"].FieldElements[1][eFieldValueKey.System]);
                int iYears1 = dt1.Year;
                int iYears2 = dt2.Year;
                int iMonths1 = dt1.Month;
                int iMonths2 = dt2.Month;
                // Days of the month are ignored. For example, 31 January to 1 February gives 1,
                // and 1 January to 31 January gives 0. A discharge in an earlier month gives a
                // negative count.
                iLosMonth = iYears1 * 12 + iMonths1 - (iYears2 * 12 + iMonths2);
            }
            Module.Fields["FK400706"].FieldElements[1][eFieldValueKey.System] = iLosMonth.ToString();
        }
    }
}
