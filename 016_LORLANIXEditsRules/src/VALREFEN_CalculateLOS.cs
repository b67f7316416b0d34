/*
 * Computes the encounter length of stay in whole days, from the admission date in FK100908 to a
 * discharge date. The result goes to the record's losDays setting and to FK100925. The discharge
 * date comes from FK100905 when it is valid. Otherwise, depending on the module, it is a date
 * fetched by the module's link key or the current time. The raw day count is saved as the
 * discharge elapsed time before, for some modules, the interrupt days in FK101109 are subtracted.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using System;
using System.Linq;

namespace LORLANIX.EditsRules
{
   public class VALREFEN_CalculateLOS : cFunction
    {
        public VALREFEN_CalculateLOS(IModule module) : base(module, "VALREFEN_Disch_Admit_CalcLOS") { Order = 93; }
        public override void Execute(int occurrenceNumber)
        {
            // This stays 0 when the admission date is invalid, so both outputs become "0".
            int length_stay = 0;
             //Encounter Los Calculation
             if (cCommonMethods.IsDate(Module.Fields["FK100908"].FieldElements[1][eFieldValueKey.System]))
             {
                    DateTime admit_date = cCommonMethods.ParseDateTime(Module.Fields["FK100908"].FieldElements[1][eFieldValueKey.System]);
                    DateTime discharge_date;

                    if (cCommonMethods.IsDate(Module.Fields["FK100905"].FieldElements[1][eFieldValueKey.System]))
                    {
                        discharge_date = cCommonMethods.ParseDateTime(Module.Fields["FK100905"].FieldElements[1][eFieldValueKey.System]);
                    }
                    else 
                    {
                        //policy 100000 (transfer) => get LOS from source
                        if (Module.ModuleElement.ModuleID == eModuleID.None)
                        {
                            // The lookup result is used only if it passes the date check; anything
                            // else falls back to the current time.
                            string admitDate = cGetDischargeDate_VALREFEN_ByLinkID.Execute(Module.ModuleDataAccess.LinkKey);
                            if (cCommonMethods.IsDate(admitDate))
                            {
                                discharge_date = cCommonMethods.ParseDateTime(admitDate);
                            }
                            else
                            {
                                discharge_date = DateTime.Now;
                            }
                        }
                        else
                        {
                            discharge_date = DateTime.Now;
                        }
                    }

                 // Days counts whole elapsed days, so an admission at 22:00 and a discharge at
                 // 06:00 the next day give 0.
                 TimeSpan ts = discharge_date.Subtract(admit_date);
                 length_stay = ts.Days;

                 Module.ModuleElement.RecordElement[eRecordSettingKey.DischargeElapsedTime] = length_stay.ToString();
                 if (Module.ModuleElement.ModuleID == eModuleID.None ||
                         Module.ModuleElement.ModuleID == eModuleID.None ||
                         Module.ModuleElement.ModuleID == eModuleID.None)
                 {
                     // Each interrupt occurrence's Display value is parsed as an integer and
                     // subtracted, so the interrupt days as currently shown reduce the stay.
                     foreach (IFieldElement iLOSElem in Module.Fields["FK101109"].FieldElements)
                     {
                         length_stay -= cCommonMethods.ParseInteger(iLOSElem[eFieldValueKey.Display]);
                     }
                 }

                 // The clamp keeps the LOS from going negative when interrupts exceed the stay or
                 // discharge comes before admission.
                 if (length_stay < 0)
                 {
                     length_stay = 0;
                 }
             }

             Module.ModuleElement.RecordElement[eRecordSettingKey.losDays] = length_stay.ToString();
             Module.Fields["FK100925"].FieldElements[1][eFieldValueKey.Display] = length_stay.ToString();
           
        }
    }
}
