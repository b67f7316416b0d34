/*
 * Derives a labour interval from start date and time (FK12017, FK12018) to delivery date and time
 * (FK11908, FK11909). The interval is written to FK11919 as days:hours:minutes and to FK11920 as
 * total hours rounded up. When any date or time part is invalid, a positive hour count already in
 * FK11920 is turned back into days:hours:00. Failing that, FK11919 is emptied. Each field is
 * assigned only when its text differs.
 */
using System;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.EditsRules
{
   public class DAD_Calculate_LabourDuration : cFunction
   {
      public DAD_Calculate_LabourDuration( IModule module) : base( module, "DAD_Calc_Stage_Duration")
      {
      }

      public override void Execute( int occurrenceNumber)
      {
         string sDuration = "";

         // Hold int value until done calculating interval between labour start and newborn delivery
         int iHours = cCommonMethods.ParseInteger( Module.Fields["FK11920"].FieldElements[1][eFieldValueKey.Validate]);

         string sDate = Module.Fields["FK12017"].FieldElements[1][eFieldValueKey.Validate];
         string sTime = Module.Fields["FK12018"].FieldElements[1][eFieldValueKey.Validate];
         string sNBDate = Module.Fields["FK11908"].FieldElements[1][eFieldValueKey.Validate];
         string sNBTime = Module.Fields["FK11909"].FieldElements[1][eFieldValueKey.Validate];

         if
         (
            cCommonMethods.IsDate( sDate)
            && cCommonMethods.IsTime( sTime)
            && cCommonMethods.IsDate( sNBDate)
            && cCommonMethods.IsTime( sNBTime)
         )
         {
            TimeSpan ts = cCommonMethods.ParseDateTime( sNBDate + " " + sNBTime).Subtract( cCommonMethods.ParseDateTime( sDate + " " + sTime));
            // Example: 3075 minutes gives 3075/1440 = 2 days, 51.25 mod 24 = 3 hours and 3075 mod
            // 60 = 15 minutes, so the text is "02:03:15".
            sDuration = ( ( int)(ts.TotalMinutes / 1440.0)).ToString( "00") + ":" 
               + ( ( int)(ts.TotalMinutes / 60.0 % 24.0)).ToString( "00") + ":" 
               + ( ( int)( ts.TotalMinutes % 60.0)).ToString( "00");

            // Calculate total hours from labour duration
            iHours = (int)( ts.TotalMinutes / 60.0);

            // Any leftover minute rounds the hours up, so 3075 minutes (51 h 15 min) stores 52.
            if (( int)( ts.TotalMinutes % 60.0) > 0)
            {
               iHours++;
            }

            if (Module.Fields["FK11919"].FieldElements[1][eFieldValueKey.Validate] != sDuration)
            {
               Module.Fields["FK11919"].FieldElements[1][eFieldValueKey.Validate] = sDuration;
            }

            if 
            ( 
               Module.Fields["FK11920"].FieldElements[1][eFieldValueKey.Validate] != iHours.ToString()
            )
            {
               Module.Fields["FK11920"].FieldElements[1][eFieldValueKey.Validate] = iHours.ToString();
            }
         }
         else if(iHours > 0)
         {
            // Built from whole hours only, so the minutes are always 00. For example, 52 hours
            // gives "02:04:00".
            sDuration = ( iHours / 24).ToString( "00") + ":" 
               + ( iHours % 24).ToString( "00") + ":"
               + "00";

            if (Module.Fields["FK11919"].FieldElements[1][eFieldValueKey.Validate] != sDuration)
            {
               Module.Fields["FK11919"].FieldElements[1][eFieldValueKey.Validate] = sDuration;
            }
         }
         else if(Module.Fields["FK11919"].FieldElements[1][eFieldValueKey.Validate] != sDuration)
         {
            // Reached when the dates are incomplete and the stored hours are 0 or less, or fail to
            // parse, so FK11919 becomes empty.
            Module.Fields["FK11919"].FieldElements[1][eFieldValueKey.Validate] = sDuration;
         }
      }
   }
}
