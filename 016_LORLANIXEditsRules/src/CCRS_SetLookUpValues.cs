/*
 * Copies FK200007 to FK200011 at occurrence 1 when FK200007 is a date. When FK200140's input value
 * is not empty, it also sets FK200012 to that input followed by ": CCRS ".
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.EditsRules
{
    public class CCRS_SetLookUpValues : cFunction
    {
        public CCRS_SetLookUpValues(IModule module)
            : base(module, "CCRS_SetLookUpValues")
        {
        }

        public override void Execute(int occurrenceNumber)
        {
            //set local Date Of Last Physical Examination PreOp
            if (cCommonMethods.IsDate(Module.Fields["FK200007"].FieldElements[1][eFieldValueKey.System]))
            {
                Module.Fields["FK200011"].FieldElements[1][eFieldValueKey.System] = Module.Fields["FK200007"].FieldElements[1][eFieldValueKey.System];
            }

            //preface the narrative with the format for patient safety events
            if (Module.Fields["FK200140"].FieldElements[1][eFieldValueKey.Input].Length > 0)
            {
                // For example, an input of "Fall" gives "Fall: CCRS ". The field is replaced, not
                // appended to, so repeated calls do not stack the prefix.
                Module.Fields["FK200012"].FieldElements[1][eFieldValueKey.System]
                    = Module.Fields["FK200140"].FieldElements[1][eFieldValueKey.Input] + ": CCRS ";
            }
        }
    }
}
