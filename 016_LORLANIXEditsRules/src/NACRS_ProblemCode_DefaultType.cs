/*
 * When an occurrence above 0 triggers, hands the FK30705 element of that occurrence and FK30704's
 * display text to cDefaultProblemType, which decides the value; occurrence 0 does nothing.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.EditsRules
{
    public class NACRS_ProblemCode_DefaultType : cFunction
    {
        public NACRS_ProblemCode_DefaultType(IModule module) : base(module, "NACRS_ProbCode_DefaultType")
        {
        }

        public override void Execute(int occurrenceNumber)
        {
            if (occurrenceNumber > 0)
            {
                cDefaultProblemType.Execute(Module.Fields["FK30705"].FieldElements[occurrenceNumber],
                    Module.Fields["FK30704"].FieldElements[occurrenceNumber][eFieldValueKey.Display]);
            }
        }
    }
}
