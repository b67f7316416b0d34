/*
 * When the occurrence is above 0 and FK12012 shows "N", sets the System values of FK12013 to "0"
 * and FK12014 to "00"; any other answer leaves both fields as they were.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_SetMADE_AlcoholDuringPregnancy : cFunction
    {
        public DAD_SetMADE_AlcoholDuringPregnancy(IModule module) : base(module, "DAD_SetMADE_AlcoholDuringPregnancy") { }

        public override void Execute(int occurrenceNumber)
        {
            if (occurrenceNumber > 0)
            {
                // Reads element 1 whatever occurrenceNumber is, as do both writes below.
                string sAlcoholDuringPregnancy = Module.Fields["FK12012"].FieldElements[1][eFieldValueKey.Display];
                if (sAlcoholDuringPregnancy == "N")
                {
                    Module.Fields["FK12013"].FieldElements[1][eFieldValueKey.System] = "0";
                    Module.Fields["FK12014"].FieldElements[1][eFieldValueKey.System] = "00";
                }
            }
        }
    }
}
