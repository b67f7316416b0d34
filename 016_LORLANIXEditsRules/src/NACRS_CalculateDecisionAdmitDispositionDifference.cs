/*
 * Writes to FK30507 the minute difference from the decision date and time (FK30505, FK30506) to
 * the discharge date and time (FK30305, FK30306). It writes "0" when any of the four values fails
 * its date or time check.
 */
using LORLANIX.Common;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules 
{
    public class NACRS_CalculateDecisionAdmitDispositionDifference : cFunction
    {
        public NACRS_CalculateDecisionAdmitDispositionDifference(IModule module) : base(module, "NACRS_CalcDecisionDisp")
        {
        }

        public override void Execute(int occurrenceNumber)
        {
            string resultminval = "0";
            string decisionedDate = Module.Fields["FK30505"].FieldElements[1][eFieldValueKey.System];
            string decisionedTime = Module.Fields["FK30506"].FieldElements[1][eFieldValueKey.System];
            string dischargeDate = Module.Fields["FK30305"].FieldElements[1][eFieldValueKey.System];
            string dischargeTime = Module.Fields["FK30306"].FieldElements[1][eFieldValueKey.System];

            if (cCommonMethods.IsDate(decisionedDate) && cCommonMethods.IsTime(decisionedTime)
                && cCommonMethods.IsDate(dischargeDate) && cCommonMethods.IsTime(dischargeTime))
            {
                // Each side is built by joining its date and time with one space, and the decision
                // moment is passed first.
                resultminval = cCommonMethods.DateDiffMinutes(decisionedDate + " " + decisionedTime, dischargeDate + " " + dischargeTime).ToString();
            }

            // Written on every run, so the "0" default replaces an earlier result once any input
            // becomes invalid.
            Module.Fields["FK30507"].FieldElements[1][eFieldValueKey.System] = resultminval;
        }
    }
}
