/*
 * Writes to FK30520 the minute difference from the triage date and time (FK30206, FK30207) to the
 * assessment date and time (FK30502, FK30503). It writes "0" when any of the four values fails its
 * date or time check.
 */
using LORLANIX.Common;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules 
{
    public class NACRS_CalculatePhysAssessmentTriageDifference : cFunction
    {
        public NACRS_CalculatePhysAssessmentTriageDifference(IModule module) : base(module, "NACRS_CalcPhysAssessTriage")
        {
        }

        public override void Execute(int occurrenceNumber)
        {
            string resultminval = "0";
            string triageDate = Module.Fields["FK30206"].FieldElements[1][eFieldValueKey.System];
            string triageTime = Module.Fields["FK30207"].FieldElements[1][eFieldValueKey.System];
            string assessmentDate = Module.Fields["FK30502"].FieldElements[1][eFieldValueKey.System];
            string assessmentTime = Module.Fields["FK30503"].FieldElements[1][eFieldValueKey.System];

            if (cCommonMethods.IsDate(triageDate) && cCommonMethods.IsTime(triageTime)
                && cCommonMethods.IsDate(assessmentDate) && cCommonMethods.IsTime(assessmentTime))
            {
                // Each side is its date and time joined by one space, and triage is passed first.
                resultminval = cCommonMethods.DateDiffMinutes(triageDate + " " + triageTime, assessmentDate + " " + assessmentTime).ToString();
            }

            // Written on every run, so an earlier result becomes "0" once any input is invalid.
            Module.Fields["FK30520"].FieldElements[1][eFieldValueKey.System] = resultminval;
        }
    }
}
