/*
 * Writes to FK30208 the minute difference from the arrival date and time (FK30204, FK30205) to the
 * triage date and time (FK30206, FK30207). It writes "0" when any of the four values fails its
 * date or time check.
 */
using LORLANIX.Common;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules 
{
    public class NACRS_CalculateTriageArrivalDifference : cFunction
    {
        public NACRS_CalculateTriageArrivalDifference(IModule module) : base(module, "NACRS_CalcTriageArrival")
        {
        }

        public override void Execute(int occurrenceNumber)
        {
            string resultminval = "0";

            if (cCommonMethods.IsDate(Module.Fields["FK30204"].FieldElements[1][eFieldValueKey.System])
                && cCommonMethods.IsTime(Module.Fields["FK30205"].FieldElements[1][eFieldValueKey.System])
                && cCommonMethods.IsDate(Module.Fields["FK30206"].FieldElements[1][eFieldValueKey.System])
                && cCommonMethods.IsTime(Module.Fields["FK30207"].FieldElements[1][eFieldValueKey.System]))
            {
                // Each side is its date and time joined by one space, and arrival is passed first.
                resultminval = cCommonMethods.DateDiffMinutes(Module.Fields["FK30204"].FieldElements[1][eFieldValueKey.System] + " " + Module.Fields["FK30205"].FieldElements[1][eFieldValueKey.System],
                    Module.Fields["FK30206"].FieldElements[1][eFieldValueKey.System] + " " + Module.Fields["FK30207"].FieldElements[1][eFieldValueKey.System]).ToString();
            }

            // Written on every run, so an earlier result becomes "0" once any input is invalid.
            Module.Fields["FK30208"].FieldElements[1][eFieldValueKey.System] = resultminval;
        }
    }
}
