/*
 * For one service-interruption occurrence, writes the day count between FK303303 and FK303304 into
 * FK303306 of that same occurrence. An empty string is written when either value fails IsDate.
 */
using LORLANIX.ClassInterfaces;

using LORLANIX.Common;

namespace LORLANIX.EditsRules
{
    public class MHRS_CalculateServInterruptLOS : cFunction
    {

        public MHRS_CalculateServInterruptLOS(IModule module)
            : base(module, "MHRS_CalculateServInterruptLOS")
        {
        }

        public override void Execute(int occurrenceNumber)
        {
            string strCalcLOS = "";

            string strMedServiceFromDateTime = Module.Fields["FK303303"].FieldElements[occurrenceNumber][eFieldValueKey.System];
            string strMedServiceToDateTime = Module.Fields["FK303304"].FieldElements[occurrenceNumber][eFieldValueKey.System];

            if (cCommonMethods.IsDate(strMedServiceFromDateTime) && cCommonMethods.IsDate(strMedServiceToDateTime))
            {
                strCalcLOS = cCommonMethods.DateDiffDays(strMedServiceFromDateTime, strMedServiceToDateTime).ToString();
                // Only an exact zero is raised to 1, so a same-day interruption counts as one day;
                // a negative difference is kept as it is.
                if (strCalcLOS == "0")
                {
                    strCalcLOS = "1";
                }
            }

            Module.Fields["FK303306"].FieldElements[occurrenceNumber][eFieldValueKey.System] = strCalcLOS.ToString();
        }
    }
}
