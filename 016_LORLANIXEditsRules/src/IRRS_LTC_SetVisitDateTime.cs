/*
 * Fills the system value of FK700005 with a date chosen by module ID, trying one or two source
 * fields in turn. Each source is tested on its display value, but its system value is what gets
 * copied. When no source holds a date, FK700005 keeps its previous value, and unlisted module IDs
 * change nothing. FK700005 is read by IRRS_LTC_CalculateAge as a display value and by
 * IRRS_LTC_SetEnctrID as a system value.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.EditsRules
{
    public class IRRS_LTC_SetVisitDateTime : cFunction
    {
        #region Methods

        #region Constructors

        public IRRS_LTC_SetVisitDateTime(IModule module) : base(module, "IRRS_LTC_DischDateTime_SetVisit")
        {
            // Order 93 is one above IRRS_LTC_CalculateAge's 92; that rule reads FK700005.
            Order = 93;
        }

        #endregion

        public override void Execute(int occurrenceNumber)
        {
            switch (Module.ModuleElement.ModuleID)
            {
                // FK700113 is tried first, and FK700603 is used only if FK700113's display is not
                // a date.
                case eModuleID.CurrentIRRS_01:
                    if (cCommonMethods.IsDate(Module.Fields["FK700113"].FieldElements[1][eFieldValueKey.Display]) == true)
                    {
                        Module.Fields["FK700005"].FieldElements[1][eFieldValueKey.System] = Module.Fields["FK700113"].FieldElements[1][eFieldValueKey.System];
                    }
                    else if (cCommonMethods.IsDate(Module.Fields["FK700603"].FieldElements[1][eFieldValueKey.Display]) == true)
                    {
                        Module.Fields["FK700005"].FieldElements[1][eFieldValueKey.System] = Module.Fields["FK700603"].FieldElements[1][eFieldValueKey.System];
                    }
                    break;
                // Routine and change records have a single source, FK700113, with no fallback.
                case eModuleID.CurrentIRRS_02:
                case eModuleID.CurrentIRRS_04:
                    if (cCommonMethods.IsDate(Module.Fields["FK700113"].FieldElements[1][eFieldValueKey.Display]) == true)
                    {
                        Module.Fields["FK700005"].FieldElements[1][eFieldValueKey.System] = Module.Fields["FK700113"].FieldElements[1][eFieldValueKey.System];
                    }
                    break;
                // Return records fall back from FK700113 to FK700405.
                case eModuleID.CurrentIRRS_03:
                    if (cCommonMethods.IsDate(Module.Fields["FK700113"].FieldElements[1][eFieldValueKey.Display]) == true)
                    {
                        Module.Fields["FK700005"].FieldElements[1][eFieldValueKey.System] = Module.Fields["FK700113"].FieldElements[1][eFieldValueKey.System];
                    }
                    else if (cCommonMethods.IsDate(Module.Fields["FK700405"].FieldElements[1][eFieldValueKey.Display]) == true)
                    {
                        Module.Fields["FK700005"].FieldElements[1][eFieldValueKey.System] = Module.Fields["FK700405"].FieldElements[1][eFieldValueKey.System];
                    }
                    break;
                // Discharge and tracking both take FK703402.
                case eModuleID.CurrentIRRS_05:
                case eModuleID.CurrentIRRS_06:
                    if (cCommonMethods.IsDate(Module.Fields["FK703402"].FieldElements[1][eFieldValueKey.Display]) == true)
                    {
                        Module.Fields["FK700005"].FieldElements[1][eFieldValueKey.System] = Module.Fields["FK703402"].FieldElements[1][eFieldValueKey.System];
                    }
                    break;
                // Referral takes FK700603 alone, the same field IRRS_LTC_CalculateAge uses as its
                // own fallback.
                case eModuleID.CurrentIRRS_0R:
                    if (cCommonMethods.IsDate(Module.Fields["FK700603"].FieldElements[1][eFieldValueKey.Display]) == true)
                    {
                        Module.Fields["FK700005"].FieldElements[1][eFieldValueKey.System] = Module.Fields["FK700603"].FieldElements[1][eFieldValueKey.System];
                    }
                    break;
                default:
                    break;
            }
        }

        #endregion
    }
}
