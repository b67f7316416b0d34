/*
 * Fills the FK10007 date and FK10008 time System values from admission or discharge values. When
 * the user can edit CurrentDAD and no valid discharge input exists, the valid admission System
 * value (FK10302 for the date, FK10303 for the time) is copied. Otherwise a valid discharge System
 * value (FK10402 or FK10403) is used. The date and the time are decided independently.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.EditsRules;

public class DAD_SetVisitDateTime : cFunction
{
    public DAD_SetVisitDateTime(LORLANIX.ClassInterfaces.IModule module) : base(module, "DAD_DischDateTime_SetVisit")
    {
        Order = 94;
    }

    public override void Execute(int occurrenceNumber)
    {
        // If neither branch matches, FK10007 keeps whatever value it already had.
        if (Module.CoreController.CoreControlDetail.UserModuleOperations[eModuleID.CurrentDAD][eOperation.Edit] == eOperationAccess.Yes && !cCommonMethods.IsDate(Module.Fields["FK10402"].FieldElements[1][eFieldValueKey.Input]) && cCommonMethods.IsDate(Module.Fields["FK10302"].FieldElements[1][eFieldValueKey.System]))
        {
            Module.Fields["FK10007"].FieldElements[1][eFieldValueKey.System] = Module.Fields["FK10302"].FieldElements[1][eFieldValueKey.System];
        }
        else if (cCommonMethods.IsDate(Module.Fields["FK10402"].FieldElements[1][eFieldValueKey.System]))
        {
            Module.Fields["FK10007"].FieldElements[1][eFieldValueKey.System] = Module.Fields["FK10402"].FieldElements[1][eFieldValueKey.System];

        }

        // This check runs whichever date branch was taken; the return only skips the
        // discharge-time copy below.
        if (Module.CoreController.CoreControlDetail.UserModuleOperations[eModuleID.CurrentDAD][eOperation.Edit] == eOperationAccess.Yes && !cCommonMethods.IsTime(Module.Fields["FK10403"].FieldElements[1][eFieldValueKey.Input]) && cCommonMethods.IsTime(Module.Fields["FK10303"].FieldElements[1][eFieldValueKey.System]))
        {
            Module.Fields["FK10008"].FieldElements[1][eFieldValueKey.System] = Module.Fields["FK10303"].FieldElements[1][eFieldValueKey.System];
            return;
        }

        if (cCommonMethods.IsTime(Module.Fields["FK10403"].FieldElements[1][eFieldValueKey.System]))
        {
            Module.Fields["FK10008"].FieldElements[1][eFieldValueKey.System] = Module.Fields["FK10403"].FieldElements[1][eFieldValueKey.System];
        }
    }
}
