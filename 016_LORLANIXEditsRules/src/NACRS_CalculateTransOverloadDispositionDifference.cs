/*
 * Writes to FK30519 the minute difference from the FK30517 date and FK30518 time to the discharge
 * date and time (FK30305, FK30306). It writes "0" when any of the four values fails its date or
 * time check.
 */
using LORLANIX.Common;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules 
{
    public class NACRS_CalculateTransOverloadDispositionDifference : cFunction
    {
        public NACRS_CalculateTransOverloadDispositionDifference(IModule module) : base(module, "NACRS_CalcTransOverDisp")
        {
        }

        public override void Execute(int occurrenceNumber)
        {
            string resultminval = "0";

            if (cCommonMethods.IsDate(Module.Fields["FK30517"].FieldElements[1][eFieldValueKey.System])
                && cCommonMethods.IsTime(Module.Fields["FK30518"].FieldElements[1][eFieldValueKey.System])
                && cCommonMethods.IsDate(Module.Fields["FK30305"].FieldElements[1][eFieldValueKey.System])
                && cCommonMethods.IsTime(Module.Fields["FK30306"].FieldElements[1][eFieldValueKey.System]))
            {
                // Each side is its date and time joined by one space, and the FK30517/FK30518
                // moment is passed first.
                resultminval = cCommonMethods.DateDiffMinutes(Module.Fields["FK30517"].FieldElements[1][eFieldValueKey.System] + " " + Module.Fields["FK30518"].FieldElements[1][eFieldValueKey.System],
                    Module.Fields["FK30305"].FieldElements[1][eFieldValueKey.System] + " " + Module.Fields["FK30306"].FieldElements[1][eFieldValueKey.System]).ToString();
            }

            // Written on every run, so an earlier result becomes "0" once any input is invalid.
            Module.Fields["FK30519"].FieldElements[1][eFieldValueKey.System] = resultminval;
        }
    }
}
