/*
 * Writes a link code into FK200004 at occurrence 1: "7027" when the module ID is None, and "7026"
 * otherwise.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class CCRS_SetModuleLink : cFunction
    {
        public CCRS_SetModuleLink(IModule module)
            : base(module, "CCRS_ModLink_Set")
        {
        }

        public override void Execute(int occurrenceNumber)
        {
            // This value stays in place unless a branch below replaces it.
            string curValue = "7026";//28 days
            if (Module.ModuleElement.ModuleID == eModuleID.None)
            {
                curValue = "7027";//CPI
            }
            else if (Module.ModuleElement.ModuleID == eModuleID.None)
            {
                curValue = "7028";//NDI New Born
            }
            else if (Module.ModuleElement.ModuleID == eModuleID.None)
            {
                curValue = "7029";//NDI Perinatal
            }
            else if (Module.ModuleElement.ModuleID == eModuleID.None)
            {
                curValue = "7031";//NDI Mother
            }
            else if (Module.ModuleElement.ModuleID == eModuleID.None)
            {
                curValue = "7032";//NDI Dependent
            }
            else if (Module.ModuleElement.ModuleID == eModuleID.None)
            {
                curValue = "7033";//NDI Attendant
            }
            else if (Module.ModuleElement.ModuleID == eModuleID.None)
            {
                curValue = "7035";//NDI Fetal
            }
           else if (Module.ModuleElement.ModuleID == eModuleID.None)
            {
                curValue = "7036";//NDI Operative
            }
            else if (Module.ModuleElement.ModuleID == eModuleID.None)
            {
                curValue = "7037";//NDI Mother 56 hours 
            }

            // The code is written on every call, whatever the occurrence number, and replaces any
            // earlier value.
            Module.Fields["FK200004"].FieldElements[1][eFieldValueKey.System] = curValue;
        }
    }
}
