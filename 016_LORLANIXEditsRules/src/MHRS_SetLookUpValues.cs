/*
 * Copies the date in FK300007 to FK300106 when it is a valid date. When FK300211 has a non-empty
 * filter value, writes that value followed by ": MHRS " into FK300107.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Utility;
using LORLANIX.Common;

namespace LORLANIX.EditsRules
{
    public class MHRS_SetLookUpValues : cFunction
    {
        public MHRS_SetLookUpValues(IModule module)
            : base(module, "MHRS_SetLookUpValues")
        {
        }

        public override void Execute(int occurrenceNumber)
        {
            if (cCommonMethods.IsDate(Module.Fields["FK300007"].FieldElements[1][eFieldValueKey.System]))
            {
                Module.Fields["FK300106"].FieldElements[1][eFieldValueKey.System] = Module.Fields["FK300007"].FieldElements[1][eFieldValueKey.System];
            }

            if (Module.Fields["FK300211"].FieldElements[1][eFieldValueKey.Filter].Length > 0)// check to see if FK300211 has selected value
            {
                // Example: a filter value of 123 gives "123: MHRS ", with the trailing space kept.
                Module.Fields["FK300107"].FieldElements[1][eFieldValueKey.System] = Module.Fields["FK300211"].FieldElements[1][eFieldValueKey.Filter] + ": MHRS ";
            }
        }
    }
}
