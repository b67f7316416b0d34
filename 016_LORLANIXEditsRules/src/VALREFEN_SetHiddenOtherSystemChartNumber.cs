using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using System;
using System.Linq;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// Sets the MRN for both systems:
    /// 1. The patient's MRN for another system using link to another MRN
    /// 2. if not present, just set to NA
    /// Not applicable to: Policies 100000, 100003, 100004
    /// </summary>
    public class VALREFEN_SetHiddenOtherSystemChartNumber:cFunction
    {
        public VALREFEN_SetHiddenOtherSystemChartNumber(IModule module) : base(module, "VALREFEN_HiddenOtherSystemChart_Set") { }

        public override void Execute(int occurrenceNumber)
        {
            // These modules never look up or set the other-system number.
            if (Module.ModuleElement.ModuleID == eModuleID.None ||
                Module.ModuleElement.ModuleID == eModuleID.None ||
                Module.ModuleElement.ModuleID == eModuleID.None)
            {
                return;
            }
            // Looks up only for records not yet user saved with an empty FK100015, so an existing
            // value is never replaced.
            if (Module.GetUserSaved() != eUserSavedStatus.User && Module.Fields["FK100015"].FieldElements[1][eFieldValueKey.Display].Trim().Length == 0)
            {
                //Emed MR = from Emed to Iclass 
                string MRN = cGetOtherSystemMRN_Clinic.Execute(eModuleType.VALREFEN, cCommonMethods.ParseLong(Module.Fields["FK100006"].FieldElements[1][eFieldValueKey.Display]));
                if (MRN.Length > 0)
                {
                    Module.Fields["FK100015"].FieldElements[1][eFieldValueKey.Display] = MRN;
                }
                else
                {
                    //if no iclass value exists, set to NA
                    Module.Fields["FK100015"].FieldElements[1][eFieldValueKey.Display] = "N/A";
                }
            }
        }
    }
}
