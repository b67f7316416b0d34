/*
 * Handles one HL7 event type for the chart deficiency module: it finds the visit record that the
 * message refers to, loads it, and when the recode marks a completed deficiency, closes the
 * matching open deficiency occurrence. After closing one, it checks every occurrence, stamps the
 * record's resolved date and status when none remain open, recalculates the day counts and saves.
 * OnProcessEvent keeps the EventProcessor it receives in a field so the private helpers can reach
 * the mappings, HL7 state and log.
 */
using System;

using CSharpFunctionalExtensions;

using LORLANIX.ClassInterfaces;
using LORLANIX.ClientInterfaces;
using LORLANIX.ClientInterfaces.Plugin;
using LORLANIX.Common;
using LORLANIX.HL7.BIConvertor;
using LORLANIX.Tools;

using HL7EventType = LORLANIX.HL7.HL7EventType;

namespace LORLANIX.HL7.QueueWorker
{
   internal class T03 : HL7Event, IT03
   {
      private EventProcessor eventProcessor = null!;

      public override HL7EventType EventType => HL7EventType.T03;

      /// <summary>
      /// Only the DEF module type maps to a module; any other type is logged as an error and yields
      /// eModuleID.None.
      /// </summary>
      public override eModuleID GetModuleID(EventProcessor eventProcessor)
      {
         eModuleType moduleType = eventProcessor.GetModuleType();

         //there is only chart module
         if (moduleType == eModuleType.DEF)
         {
            return eModuleID.ChartDeficiency;
         }

         eventProcessor.LogErrorUnknownModuleType(moduleType);
         return eModuleID.None;
      }

      protected override void OnProcessEvent(EventProcessor eventProcessor)
      {
         // ReSharper disable once InconsistentNaming
         this.eventProcessor = eventProcessor;

         eventProcessor.CheckModuleID();


         // Runs after CheckModuleID; any module other than chart deficiency is logged, and the
         // record is then neither fetched nor closed.
         if (eventProcessor.MapFieldList.ModuleID != eModuleID.ChartDeficiency)
         {
            eventProcessor.LogError($"Chart Deficiency: {eventProcessor.HL7.MessageEvent}");
            return;
         }

         IWinRecsRecord record = eventProcessor.GetRecord(eventProcessor.MapFieldList.ModuleID);
         long recordKey = eventProcessor.GetVisitRecordKey(record, Layout.VisitLayout, Transaction.Transmission, EventType);

         ProcessRecord_Defiency(recordKey, record);

         eventProcessor.CloseRecord(record);
      }

      private void ProcessRecord_Defiency(long recordKey, IWinRecsRecord record)
      {
         // The result is set before the key checks, so failed lookups still report their negative
         // or zero key.
         eventProcessor.HL7.InterchangeResult = new InterchangeResult(0, recordKey);

         // Going by the logged messages, a negative key means several records matched and zero
         // means none; both stop before the record is loaded.
         if (recordKey < 0)
         {
            eventProcessor.InterchangeMessages.LogError($"[{record.ModuleType}] Could not complete deficiency (multiple matching records returned) ", 0, "", 0, record.ModuleId);
            return;
         }

         if (recordKey == 0)
         {
            eventProcessor.InterchangeMessages.LogError($"[{record.ModuleType}] Could not complete deficiency (no matching record returned) ", 0, "", 0, record.ModuleId);
            return;
         }

         bool result  = ModuleRecordFiller.Execute(eventProcessor.InterchangeMessages, eventProcessor.Api, record, recordKey);

         if (result == false)
         {
            eventProcessor.InterchangeMessages.LogError($"[{record.ModuleType}] Could not complete deficiency (load record failed) ", 0, "", 0, record.ModuleId, recordKey);
            return;

         }

         //update the occurrence using the ClosuresyncNumber....
         if (eventProcessor.HL7.EventRecode == HL7EventRecodeType.CompleteDEF)
         {
            // Only a CompleteDEF recode closes an occurrence; other recodes still log success
            // after the load.
            int matchingOccurrence = GetGetMatchOccurrence(record, MapFieldType.DeficiencyCode, "FK2070403", "FK2070408");
            // Zero means no open occurrence matched, so the record is left unedited and unsaved.
            if (matchingOccurrence > 0)
            {
               record.Edit();

               // The matched occurrence gets today's date and status "8", plus its resolution text
               // from the HL7 mapping when that field is mapped.
               record.SetSystemValue("FK2070406", matchingOccurrence, cCommonMethods.GetDateFormatWithBackSlash(DateTime.Now));
               record.SetSystemValue("FK2070414", matchingOccurrence, "8");
               UpdateFieldValue(record, matchingOccurrence, MapFieldType.DEF_RESOLUTION_TEXT, "FK2070415");

               SetDeficiencyMainStatus(record);

               // Save errors are logged one by one, yet LogSuccess below still runs.
               IWinRecsApiResult<bool> saveResults = eventProcessor.Api.SaveRecord(record);
               if (saveResults.IsError)
               {
                  foreach (IWinRecsApiError saveError in saveResults.Errors)
                  {
                     eventProcessor.LogError(saveError.Message, record, record.RecordKey);
                  }
               }
            }
         }

         eventProcessor.LogSuccess(record);
      }

      private int GetGetMatchOccurrence(IWinRecsRecord record, MapFieldType mapField, string occurrenceKey, string xfieldKey)
      {
         // An unmapped deficiency code field gives 0, the same result as no match.
         MapField? member = eventProcessor.MapFieldList[mapField];
         if (member == null)
         {
            return 0;
         }
         
         int defCount = record.GetOccurrenceCount(occurrenceKey);
         // Finds the lookup ID for the mapped field's HL7 value, then scans occurrences 1 to
         // defCount in order and returns the first whose stored ID equals it and whose status is
         // not "8"; for example, with three occurrences where 1 has status "8" and 2 matches, the
         // result is 2.
         long recordValueID = record.FindLookupIdByInterfaceIn(xfieldKey, member.GetValue(eventProcessor.HL7));

         for (int index = 1; index <= defCount; index++)
         {
            string systemDefValue = record.GetSystemValue("FK2070408", index);
         
            if (cCommonMethods.ParseLong(systemDefValue) == recordValueID && record.GetSystemValue("FK2070414", index) != "8")
            {
               return index;
            }
         }
         
         return 0;
      }
      
      //7.2.2 - DeficiencyProcessing 
      //Once all corresponding Deficiency Batches Sets are closed, the Chart Deficiency Date Resolved is then set
      //and the Deficiency Status is then changed to “Resolved”. The system then calculates the Number of Days in Chart Deficiency”
      private void SetDeficiencyMainStatus(IWinRecsRecord record)
      {
         int totalDefCount = record.GetOccurrenceCount("FK2070403");
         bool isClosed = true;
         // Any occurrence whose status is not "8" keeps the header open; zero occurrences leave
         // isClosed true.
         for (int index = 1; index <= totalDefCount; index++)
         {
            string orgStatus = record.GetSystemValue("FK2070414", index);
            if (orgStatus != "8")
            {
               isClosed = false;
               break;
            }
         }

         //Resolved
         if (isClosed == true)
         {
            record.SetSystemValue("FK2070505", 1, cCommonMethods.GetDateFormatWithBackSlash(DateTime.Now));
            record.SetSystemValue("FK2070503", 1, "8");
         }

         // Day counts are recomputed even when the deficiency stays open.
         CalculateHeadDays(record);
      }

      private void CalculateHeadDays(IWinRecsRecord record)
      {
         string receivedDate;
         string dateResolved;

         receivedDate = record.GetValidateValue("FK2070504", 1);
         dateResolved = record.GetValidateValue("FK2070505", 1);

         // If either value is not a date, the day fields are left unchanged.
         if (cCommonMethods.IsDate(receivedDate) && cCommonMethods.IsDate(dateResolved))
         {
            long TotalDays = (long)cCommonMethods.DateDiffDays(receivedDate, dateResolved);
            long HolidayDays = cCommonMethods.ParseLong(record.GetValidateValue("FK2070510", 1));
            long OutpatientDays = cCommonMethods.ParseLong(record.GetValidateValue("FK2070511", 1));
            long WeekendDays = cCommonMethods.ParseLong(record.GetValidateValue("FK2070512", 1));

            // Head days subtract holiday, outpatient and weekend days from the span, e.g. 10 - 1 -
            // 0 - 2 = 7; a same-day resolution with no deductions stores 1 for both counts.
            long totalHeadDays = (long)(TotalDays - HolidayDays - OutpatientDays - WeekendDays);

            if (totalHeadDays == 0 && TotalDays == 0)
            {
               totalHeadDays = 1;
            }

            if (TotalDays == 0)
            {
               TotalDays = 1;
            }

            record.SetSystemValue("FK2070507", 1, TotalDays.ToString());
            record.SetSystemValue("FK2070506", 1, totalHeadDays.ToString());
         }
      }

      private void UpdateFieldValue(IWinRecsRecord record, int occurrence, MapFieldType mapField, string fieldKey)
      {
         MapField? member = eventProcessor.MapFieldList[mapField];
         if (member != null)
         {
            // Writes the mapped HL7 value as interface input; an unmapped field leaves the
            // occurrence unchanged.
            record.SetInterfaceInValue(fieldKey, occurrence, member.GetValue(eventProcessor.HL7));
         }
      }
   }
}
