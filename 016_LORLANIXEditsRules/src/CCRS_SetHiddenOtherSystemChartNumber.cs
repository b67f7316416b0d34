/*
 * Fills FK200015 at occurrence 1 with an MRN from another system. This runs only when the save
 * status is not User and FK200015's input value is blank after trimming. With module ID None, the
 * lookup uses FK200211 parsed as a long. Otherwise it uses the CCRS module type and FK200006. A
 * found value goes into the system value. An empty result puts "N/A" in the input value, which
 * stops later calls because the input is then no longer blank.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.EditsRules
{
    public class CCRS_SetHiddenOtherSystemChartNumber : cFunction
    {
        public CCRS_SetHiddenOtherSystemChartNumber(IModule module)
            : base(module, "CCRS_HiddenOtherSystemChart_Set")
        {
        }

        public override void Execute(int occurrenceNumber)

        {
            //if import or import-new, do not run
            if (Module.GetUserSaved() != eUserSavedStatus.User && Module.Fields["FK200015"].FieldElements[1][eFieldValueKey.Input].Trim().Length == 0)
            {
                string curValue;

                //if CPI
                if (Module.ModuleElement.ModuleID == eModuleID.None)
                {
                    curValue = cGetOtherSystemMRN_CPI.Execute(cCommonMethods.ParseLong(Module.Fields["FK200211"].FieldElements[1][eFieldValueKey.System]));
                }
                //if ED or Clinic module
                else
                {
                    curValue = cGetOtherSystemMRN_Clinic.Execute(eModuleType.CCRS, cCommonMethods.ParseLong(Module.Fields["FK200006"].FieldElements[1][eFieldValueKey.System]));
                }

                //if a value was found, save it, otherwise set textbox to N/A
                if (curValue.Length > 0)
                {
                    // Only the system value is set here and the input value stays blank, so a
                    // later call that passes the save-status test would look the value up again.
                    Module.Fields["FK200015"].FieldElements[1][eFieldValueKey.System] = curValue;
                }
                else
                {
                    //set N/A flag
                    Module.Fields["FK200015"].FieldElements[1][eFieldValueKey.Input] = "N/A";
                }
            }
        }
    }
}
