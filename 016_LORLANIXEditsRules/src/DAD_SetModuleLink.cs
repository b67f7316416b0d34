/*
 * Sets the first FK10004 System value to code 7002 when the user has edit access to CurrentDAD and
 * the FK10402 input is not a valid date, and to 7001 in every other case.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.EditsRules;

public class DAD_SetModuleLink(LORLANIX.ClassInterfaces.IModule module) : cFunction(module, "DAD_ModLink_Set")
{
    public override void Execute(int occurrenceNumber)
    {

        if (Module.CoreController.CoreControlDetail.UserModuleOperations[eModuleID.CurrentDAD][eOperation.Edit] == eOperationAccess.Yes && !cCommonMethods.IsDate(Module.Fields["FK10402"].FieldElements[1][eFieldValueKey.Input]))
        {
            Module.Fields["FK10004"].FieldElements[1][eFieldValueKey.System] = "7002";
            return;
        }

        Module.Fields["FK10004"].FieldElements[1][eFieldValueKey.System] = "7001";
    }
}
