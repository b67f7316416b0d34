using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.EditsRules
{
    public class VALREFEN_SetVisitDateTime : cFunction
    {
        public VALREFEN_SetVisitDateTime(IModule module) : base(module, "VALREFEN_DischDateTime_SetVisit") { Order = 93; }
        public override void Execute(int occurrenceNumber)
        {
            switch (Module.ModuleElement.ModuleID)
            {
                case eModuleID.CurrentVALREFEN_Admit:
                    // The admission visit is always the admission date and never uses the discharge
                    // date.
                    if (cCommonMethods.IsDate(Module.Fields["FK100908"].FieldElements[1][eFieldValueKey.System]))
                    {
                        Module.Fields["FK100007"].FieldElements[1][eFieldValueKey.System] = Module.Fields["FK100908"].FieldElements[1][eFieldValueKey.System];
                    }
                    break;
                case eModuleID.CurrentVALREFEN_Disch:
                    // For these modules a valid discharge date overwrites the visit even when one
                    // is already set.
                    if (cCommonMethods.IsDate(Module.Fields["FK100905"].FieldElements[1][eFieldValueKey.System]))
                    {
                        //use discharge date time if present
                        Module.Fields["FK100007"].FieldElements[1][eFieldValueKey.System] = Module.Fields["FK100905"].FieldElements[1][eFieldValueKey.System];
                    }
                    else
                    {
                        //if discharge is not present and visit is empty, set visit using birth dates
                        if (cCommonMethods.IsDate(Module.Fields["FK100908"].FieldElements[1][eFieldValueKey.System]) &&
                            Module.Fields["FK100007"].FieldElements[1][eFieldValueKey.Display].Length == 0)
                        {
                            Module.Fields["FK100007"].FieldElements[1][eFieldValueKey.System] = Module.Fields["FK100908"].FieldElements[1][eFieldValueKey.System];
                        }
                    }
                    break;
                case eModuleID.CurrentVALREFEN_Interim:
                    if (cCommonMethods.IsDate(Module.Fields["FK100926"].FieldElements[1][eFieldValueKey.System]))
                    {
                        //use discharge date time if present
                        Module.Fields["FK100007"].FieldElements[1][eFieldValueKey.System] = Module.Fields["FK100926"].FieldElements[1][eFieldValueKey.System];
                    }
                    else
                    {
                        //if discharge is not present and visit is empty, set visit using birth date
                        if (cCommonMethods.IsDate(Module.Fields["FK100908"].FieldElements[1][eFieldValueKey.System]) &&
                            Module.Fields["FK100007"].FieldElements[1][eFieldValueKey.Display].Length == 0)
                        {
                            Module.Fields["FK100007"].FieldElements[1][eFieldValueKey.System] = Module.Fields["FK100908"].FieldElements[1][eFieldValueKey.System];
                        }
                    }
                    break;
                // Both follow-up modules share the FK100919 follow-up date.
                case eModuleID.CurrentVALREFEN_Follow:
                case eModuleID.CurrentVALREFEN_Post:
                    if (cCommonMethods.IsDate(Module.Fields["FK100919"].FieldElements[1][eFieldValueKey.System]))
                    {
                        //use discharge date time if present
                        Module.Fields["FK100007"].FieldElements[1][eFieldValueKey.System] = Module.Fields["FK100919"].FieldElements[1][eFieldValueKey.System];
                    }
                    else
                    {
                        //if discharge is not present and visit is empty, set visit using birth date
                        if (cCommonMethods.IsDate(Module.Fields["FK100908"].FieldElements[1][eFieldValueKey.System]) &&
                            Module.Fields["FK100007"].FieldElements[1][eFieldValueKey.Display].Length == 0)
                        {
                            Module.Fields["FK100007"].FieldElements[1][eFieldValueKey.System] = Module.Fields["FK100908"].FieldElements[1][eFieldValueKey.System];
                        }
                    }
                    break;
                // Any other module leaves the visit field unchanged.
                default:
                    break;
            }         
        }
    }
}
