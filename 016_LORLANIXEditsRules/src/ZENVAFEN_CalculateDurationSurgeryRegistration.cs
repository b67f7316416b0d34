/*
 * Counts the days from the date in FK400202 to the date in FK400216 and writes them to FK400213.
 * The count is "0" when either date fails the check.
 */
using System;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.EditsRules
{
    public class ZENVAFEN_CalculateDurationSurgeryRegistration : cFunction
    {
        public ZENVAFEN_CalculateDurationSurgeryRegistration(IModule module)
            : base(module, "ZENVAFEN_Regis_Surgery_CalcLOS")
        {
        }
        public override void Execute(int occurrenceNumber)
        {
            int iLos = 0;

            if (cCommonMethods.IsDate(Module.Fields["FK400202"].FieldElements[1][eFieldValueKey.System])
                && cCommonMethods.IsDate(Module.Fields["FK400216"].FieldElements[1][eFieldValueKey.System]))
            {
                // The operands are reversed from the condition order: FK400216 is the later end
                // and FK400202 the start. An earlier FK400216 gives a negative count.
                DateTime dt1 = cCommonMethods.ParseDateTime(Module.Fields["FK400216"].FieldElements[1][eFieldValueKey.System]);
                DateTime dt2 = cCommonMethods.ParseDateTime(Module.Fields["FK400202"].FieldElements[1][eFieldValueKey.System]);
                iLos = dt1.Subtract(dt2).Days;
            }
            Module.Fields["FK400213"].FieldElements[1][eFieldValueKey.System] = iLos.ToString();
        }
    }

}
