/*
 * Writes to FK30516 the minute difference from the arrival date and time (FK30204, FK30205) to the
 * FK30514 date and FK30515 time. It writes "0" when any of the four values fails its date or time
 * check.
 */
using LORLANIX.Common;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules 
{
    public class NACRS_CalculateNurseAssessmentArrivalDifference : cFunction
    {
        public NACRS_CalculateNurseAssessmentArrivalDifference(IModule module) : base(module, "NACRS_CalcNurseAssessArrival")
        {
        }

        public override void Execute(int occurrenceNumber)
        {
            string resultminval = "0";

            if (cCommonMethods.IsDate(Module.Fields["FK30204"].FieldElements[1][eFieldValueKey.System])
                && cCommonMethods.IsTime(Module.Fields["FK30205"].FieldElements[1][eFieldValueKey.System])
                && cCommonMethods.IsDate(Module.Fields["FK30514"].FieldElements[1][eFieldValueKey.System])
                && cCommonMethods.IsTime(Module.Fields["FK30515"].FieldElements[1][eFieldValueKey.System]))
            {
                // Each side is its date and time joined by one space, and the arrival moment is
                // passed first to DateDiffMinutes.
                resultminval = cCommonMethods.DateDiffMinutes(Module.Fields["FK30204"].FieldElements[1][eFieldValueKey.System] + " " + Module.Fields["FK30205"].FieldElements[1][eFieldValueKey.System],
                    Module.Fields["FK30514"].FieldElements[1][eFieldValueKey.System] + " " + Module.Fields["FK30515"].FieldElements[1][eFieldValueKey.System]).ToString();
            }

            // Written on every run, so the "0" default clears a result once any input becomes
            // invalid.
            Module.Fields["FK30516"].FieldElements[1][eFieldValueKey.System] = resultminval;
        }
    }
}
