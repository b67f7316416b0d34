/*
 * Sets a default in field FK300902 when the discharge field FK300901 holds "0". It writes only to
 * the first element, and only for a positive occurrence.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Utility;
using LORLANIX.Common;

namespace LORLANIX.EditsRules
{
    public class MHRS_Default_D1b : cFunction
    {
        public MHRS_Default_D1b(IModule module)
            : base(module, "MHRS_Default_D1b")
        {
        }

        public override void Execute(int occurrenceNumber)
        {
            // Occurrence 0 and negative values end the rule without writing.
            if (occurrenceNumber <= 0)
                return;

            string discharge = Module.Fields["FK300901"].FieldElements[1][eFieldValueKey.System];
            IFieldElement ndsaOtherFieldElement = Module.Fields["FK300902"].FieldElements[1];

            if (discharge == "0") // Dead
            {
                ndsaOtherFieldElement[eFieldValueKey.System] = "300748";   // "Died Before Ceasing Care"
                ndsaOtherFieldElement[eFieldValueKey.System] = "8"; // "Died Before Ceasing Care"
            }
        }
    }
}
