/*
 * Fills the coder number in the field's first occurrence from the current user's ID, depending on
 * the field's configured default. Modules owned by eModuleOwner.Module return before any value is
 * read.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.ModuleManagement;

internal static class cDefaultCoderNumber
{
    public static void Execute(IModule module, string fieldKey)
    {
        if (module.ModuleOwner is eModuleOwner.Module or eModuleOwner.Module)
            return;

        long defaultValue = cCommonMethods.ParseLong(module.Fields[fieldKey].FieldDetail.DefaultValue);

        long currentValue = cCommonMethods.ParseLong(module.Fields[fieldKey].FieldElements[1][eFieldValueKey.System]);

        if (module.ModuleOwner is eModuleOwner.Module or eModuleOwner.Module)
        {
            if (currentValue > 0)
                return;

            module.Fields[fieldKey].FieldElements[1][eFieldValueKey.System] = "1";
            return;
        }

        // Only a default of 2 triggers this. Current 0 becomes the user ID; current 3 or 15 stays
        // as it is.
        if (defaultValue == 2 && currentValue < 10 && currentValue != 3)
            module.Fields[fieldKey].FieldElements[1][eFieldValueKey.System] = module.CoreController.CoreControlDetail.User.UserID.ToString();
    }
}
