/*
 * Stamps the first FK10003 System value with the integer of eModuleID.CurrentDAD, written as a
 * string, each time the rule runs.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.EditsRules;

public class DAD_CCRtoDAD(LORLANIX.ClassInterfaces.IModule module) : cFunction(module, "DAD_CCRtoDAD")
{
    public override void Execute(int occurrenceNumber)
    {
        // Holds when the user may edit CurrentDAD and the FK10402 input is not a date; it writes
        // the same stamp and returns early.
        if (Module.CoreController.CoreControlDetail.UserModuleOperations[eModuleID.CurrentDAD][eOperation.Edit] == eOperationAccess.Yes && !cCommonMethods.IsDate(Module.Fields["FK10402"].FieldElements[1][eFieldValueKey.Input]))
        {
            Module.Fields["FK10003"].FieldElements[1][eFieldValueKey.System] = ((int)eModuleID.CurrentDAD).ToString();
            return;
        }

        Module.Fields["FK10003"].FieldElements[1][eFieldValueKey.System] = ((int)eModuleID.CurrentDAD).ToString();
    }
}
