/*
 * Writes to FK30504 the minute difference from the arrival date and time (FK30204, FK30205) to the
 * assessment date and time (FK30502, FK30503). It writes "0" when any of the four values fails its
 * date or time check.
 */
using LORLANIX.Common;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules 
{
    public class NACRS_CalculatePhysAssessmentArrivalDifference : cFunction
    {
        public NACRS_CalculatePhysAssessmentArrivalDifference(IModule module) : base(module, "NACRS_CalcPhysAssessArrival")
        {
        }

        public override void Execute(int occurrenceNumber)
        {
            string resultminval = "0";
            string arrivalDate = Module.Fields["FK30204"].FieldElements[1][eFieldValueKey.System];
            string arrivalTime = Module.Fields["FK30205"].FieldElements[1][eFieldValueKey.System];
            string assessmentDate = Module.Fields["FK30502"].FieldElements[1][eFieldValueKey.System];
            string assessmentTime = Module.Fields["FK30503"].FieldElements[1][eFieldValueKey.System];

            if (cCommonMethods.IsDate(arrivalDate) && cCommonMethods.IsTime(arrivalTime)
                && cCommonMethods.IsDate(assessmentDate) && cCommonMethods.IsTime(assessmentTime))
            {
                // Each side is its date and time joined by one space, and arrival is passed first.
                resultminval = cCommonMethods.DateDiffMinutes(arrivalDate + " " + arrivalTime, assessmentDate + " " + assessmentTime).ToString();
            }

            // Written on every run, so an earlier result becomes "0" once any input is invalid.
            Module.Fields["FK30504"].FieldElements[1][eFieldValueKey.System] = resultminval;
        }
    }
}
