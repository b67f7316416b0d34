/*
 * Computes the time elapsed from start date and time (FK12017, FK12018) to end date and time
 * (FK12020, FK12021), reading the first element of each field. The result is written to FK12019 as
 * hours:minutes. If any of the four parts is not a valid date or time, FK12019 is set to an empty
 * string.
 */
using System;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.EditsRules
{
   public class DAD_CalculateMADE_FirstStageLabourDuration : cFunction
   {
      public DAD_CalculateMADE_FirstStageLabourDuration( IModule module) : base( module, "DAD_CalcMADE_Stage1")
      {
      }

      public override void Execute( int occurrenceNumber)
      {
         string sDuration = "";
         string sDateStart = Module.Fields["FK12017"].FieldElements[1][eFieldValueKey.Validate];
         string sTimeStart = Module.Fields["FK12018"].FieldElements[1][eFieldValueKey.Validate];
         string sDateEnd = Module.Fields["FK12020"].FieldElements[1][eFieldValueKey.Validate];
         string sTimeEnd = Module.Fields["FK12021"].FieldElements[1][eFieldValueKey.Validate];
         if
         (
            cCommonMethods.IsDate(sDateStart)
            && cCommonMethods.IsTime(sTimeStart)
            && cCommonMethods.IsDate(sDateEnd) && cCommonMethods.IsTime(sTimeEnd)
         )
         {
            TimeSpan ts = cCommonMethods.ParseDateTime(sDateEnd + " " + sTimeEnd).Subtract(cCommonMethods.ParseDateTime(sDateStart + " " + sTimeStart));
            // Hours are not wrapped at 24, so 26 hours 5 minutes gives "26:05". Each part is
            // truncated separately.
            sDuration = ((int)(ts.TotalMinutes / 60.0)).ToString("00") + ":" + ((int)(ts.TotalMinutes % 60.0)).ToString("00");
         }
         Module.Fields["FK12019"].FieldElements[1][eFieldValueKey.Validate] = sDuration;
      }
   }
}
