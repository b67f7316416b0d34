/*
 * Fills FK700309 with a chart number from another system, but only before a user save and while
 * its display text is blank.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.EditsRules
{
    public class IRRS_LTC_SetHiddenOtherSystemChartNumber : cFunction
    {
        #region Entry Points

        public IRRS_LTC_SetHiddenOtherSystemChartNumber(IModule module) : base(module, "IRRS_LTC_HiddenOtherSystemChart_Set") { }

        public override void Execute(int occurrenceNumber)
        {
            // Assigned on both branches below, so it is set before its Length is read.
            string value;

            // After "N/A" is shown the display is no longer blank, so later runs skip the lookup.
            if (Module.GetUserSaved() != eUserSavedStatus.User && Module.Fields["FK700309"].FieldElements[1][eFieldValueKey.Display].Trim().Length == 0)
            {
                // A CurrentCCRS_01 module looks up by the number in FK700305; every other module
                // uses the clinic lookup with IRRS and FK700103.
                if (Module.ModuleElement.ModuleID == eModuleID.CurrentCCRS_01)
                {
                    value = cGetOtherSystemMRN_CPI.Execute(cCommonMethods.ParseLong(Module.Fields["FK700305"].FieldElements[1][eFieldValueKey.System]));
                }
                else
                {
                    value = cGetOtherSystemMRN_Clinic.Execute(eModuleType.IRRS, cCommonMethods.ParseLong(Module.Fields["FK700103"].FieldElements[1][eFieldValueKey.System]));
                }

                // A non-empty result becomes the system value; an empty one only sets the display
                // to "N/A" and leaves the system value as it was.
                if (value.Length > 0)
                {
                    Module.Fields["FK700309"].FieldElements[1][eFieldValueKey.System] = value;
                }
                else
                {
                    Module.Fields["FK700309"].FieldElements[1][eFieldValueKey.Display] = "N/A";
                }
            }
        }

        #endregion Entry Points
    }
}
