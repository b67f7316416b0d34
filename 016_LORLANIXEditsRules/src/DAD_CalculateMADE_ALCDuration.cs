/*
 * Computes a day count for each occurrence of the FK12303 start-date list and a total across all
 * of them. Each occurrence ends on its own FK12304 date. If that is not a valid date, it ends on
 * the next occurrence's start date instead, or, for the last occurrence, on the single FK10402
 * value. Day counts go to FK12306 and their sum goes to FK10611.
 */
using System;
using System.Collections.Generic;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.EditsRules
{
   public class DAD_CalculateMADE_ALCDuration : cFunction
   {
      public DAD_CalculateMADE_ALCDuration( IModule module) : base( module, "DAD_CalcMADE_ALC")
      {
      }

      public override void Execute( int occurrenceNumber)
      {
         long iTotalDuration = 0;
         List<IFieldEdit> fDate = Module.Fields["FK12303"].FieldEdits();
         List<IFieldEdit> fDischargeDate = Module.Fields["FK12304"].FieldEdits();
         foreach (IFieldEdit fieldEditDate in fDate)
         {
            long iDuration = 0;
            // Occurrence numbers start at 1 and list positions start at 0, so subtracting one
            // gives the same occurrence's end date.
            string sDischargeDate = fDischargeDate[fieldEditDate.OccurrenceNumber - 1].ValidateValue;
            if
            (
               !cCommonMethods.IsDate(fDischargeDate[fieldEditDate.OccurrenceNumber - 1].ValidateValue)
               && fieldEditDate.OccurrenceNumber < fDischargeDate.Count
            )
            {
               // Index occurrenceNumber is one past this occurrence in zero-based terms, so this
               // is the next occurrence's start date.
               sDischargeDate = fDate[fieldEditDate.OccurrenceNumber].ValidateValue;
            }
            else if
            (
               !cCommonMethods.IsDate(fDischargeDate[fieldEditDate.OccurrenceNumber - 1].ValidateValue)
               && fieldEditDate.OccurrenceNumber == fDischargeDate.Count
            )
            {
               sDischargeDate = Module.Fields["FK10402"].FieldElements[1][eFieldValueKey.Validate];
            }

            if (cCommonMethods.IsDate(fieldEditDate.ValidateValue) && cCommonMethods.IsDate(sDischargeDate))
            {
               TimeSpan ts = cCommonMethods.ParseDateTime(sDischargeDate).Subtract(cCommonMethods.ParseDateTime(fieldEditDate.ValidateValue));
               // The cast truncates toward zero, so 2.9 days becomes 2. An invalid start or end
               // leaves 0, and that 0 is still written and added to the total.
               iDuration = (int)ts.TotalDays;
            }
            Module.Fields["FK12306"].FieldElements[fieldEditDate.OccurrenceNumber][eFieldValueKey.Validate] = iDuration.ToString();
            iTotalDuration += iDuration;
         }
         Module.Fields["FK10611"].FieldElements[1][eFieldValueKey.Validate] = iTotalDuration.ToString(); 
      }
   }
}
