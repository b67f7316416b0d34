/*
 * Applies NACRS-style data rules to HL7 records for the inpatient, swing, day surgery and bed
 * board modules, and passes IRRS-family records to the shared IRRS HL7 post-fill. Execute_NACRS
 * handles only A04, A03, A08 and A07 events for records not saved by a user. It derives flags and
 * default end dates and times from other fields of the record, copies repeating HL7 fields into
 * record occurrences through RepeatConsult, and finally defaults the coding system of occurrences
 * that carry a date or time.
 */
using System;
using System.Linq;
using LORLANIX.ClassInterfaces;
using LORLANIX.ClientInterfaces.Plugin;
using LORLANIX.Common;
using LORLANIX.HL7;

namespace LORLANIX.ClientInterfaces.LayoutPostFill
{
    class cLayoutPostFillObvenex_HL7 :LayoutPostFill, ILayoutPostFill
    {
        public override void Execute(ILayout layout, IWinRecsRecord record, ITransmission transmission)
        {

            var moduleId = layout.ModuleId;
            switch (moduleId)
            {
                case eModuleID.IP:
                case eModuleID.SWING:
                case eModuleID.DAYSURGERY:
                case eModuleID.BEDBOARD:
                    Execute_NACRS(layout, record, transmission);
                    break;
                case eModuleID.CurrentIRRS_01:
                case eModuleID.IRIS_INPATIENT:
                case eModuleID.IRIS_DIAG:
                case eModuleID.IRIS_EMERGENCY:
                case eModuleID.IRIS_OUTPATIENT:
                case eModuleID.IRIS_DIALYSIS:
                case eModuleID.IRIS_REFERRAL:
                    ProcessIRRS(layout, record, transmission);
                    break;
            }

        }

        private void Execute_NACRS(ILayout layout, IWinRecsRecord record, ITransmission transmission)
        {
            if (record.IsSavedByUser)
                return;

            string eventType = layout.LayoutElements["EVN"].GetValue(transmission);
            if ((eventType != "A04") && (eventType != "A03") && (eventType != "A08") && (eventType != "A07"))
                return;

            string obsAdmDate = record.GetValidateValue("FK31303", 1);
            string obsAdmTime = record.GetValidateValue("FK31304", 1);
            string obsAdmProgram = record.GetValidateValue("FK31302", 1);
            // Y is set once a valid date and time exist; N is set only when the date, the time and
            // the flag are all blank. Any other mix, such as a date without a time, leaves FK31302
            // as it is.
            if ((cCommonMethods.IsDate(obsAdmDate)) && (cCommonMethods.IsTime(obsAdmTime)) && (obsAdmProgram != "Y"))
            {
                record.SetInterfaceInValue("FK31302", 1, "Y");
            }
            else if ((obsAdmDate.Trim().Length == 0) && (obsAdmTime.Trim().Length == 0) && (obsAdmProgram.Trim().Length == 0))
            {
                record.SetInterfaceInValue("FK31302", 1, "N");
            }



            // A valid end date and time with a blank FK30202 defaults it to G, which the next
            // block then treats as a real code.
            if ((cCommonMethods.IsDate(record.GetValidateValue("FK30214", 1))) && (cCommonMethods.IsTime(record.GetValidateValue("FK30215", 1))) && (record.GetValidateValue("FK30202", 1).Trim().Length == 0))
                record.SetInterfaceInValue("FK30202", 1, "G");
            
            string exceptionReasonCode = record.GetValidateValue("FK30202", 1);
            // Blank, null and N codes need no end values; any other code fills a blank FK30214 and
            // FK30215 from FK30210 and 99:99, with no date check on FK30210.
            if ((exceptionReasonCode == null)||(exceptionReasonCode.Length == 0)||(exceptionReasonCode == "N"))
            { }
            else
            {
                string responsibilityEndDate = record.GetValidateValue("FK30214", 1);
                string responsibilityEndTime = record.GetValidateValue("FK30215", 1);
                if (((responsibilityEndDate != null) && (responsibilityEndDate.Length == 0)) && ((responsibilityEndTime != null) && (responsibilityEndTime.Length == 0)))
                {
                    record.SetInterfaceInValue("FK30214", 1, record.GetValidateValue("FK30210", 1));
                    record.SetInterfaceInValue("FK30215", 1, "99:99");
                }

            }
            

            if ((eventType == "A04") || (eventType == "A03") || (eventType == "A08"))
            {
                string pcuICUDesignation = record.GetValidateValue("FK30405", 1);
                // The designation qualifies when its first character is 7 and SubString(value, 2,
                // 3) returns 310.
                if (((cCommonMethods.Left(pcuICUDesignation, 1) == "7") && (cCommonMethods.SubString(pcuICUDesignation, 2, 3) == "310")))
                {
                    if ((eventType == "A03") || (eventType == "A08"))
                    {
                        string conversionDate = record.GetValidateValue("FK30505", 1);
                        string conversionTime = record.GetValidateValue("FK30506", 1);

                        // These are read before FK30307 and FK30308 are overwritten below, so the
                        // fallback restores the earlier stored values, not the assume-care values
                        // copied in.
                        string originalConvDate = record.GetValidateValue("FK30307", 1);
                        string originalConvTime = record.GetValidateValue("FK30308", 1);

                        string assumeCareDate = record.GetValidateValue("FK30305", 1);
                        string assumeCareTime = record.GetValidateValue("FK30306", 1);

                        // The assume-care date and time are moved into FK30307 and FK30308.
                        // FK30305 and FK30306 are then replaced by the conversion date and time,
                        // or by the earlier stored pair if the conversion pair is not valid.
                        // Without a valid assume-care pair, nothing here changes.
                        if (cCommonMethods.IsDate(assumeCareDate) && cCommonMethods.IsTime(assumeCareTime))
                        {
                            record.SetSystemValue("FK30307", 1, assumeCareDate);
                            record.SetSystemValue("FK30308", 1, assumeCareTime);

                            if (cCommonMethods.IsDate(conversionDate) && cCommonMethods.IsTime(conversionTime))
                            {
                                record.SetSystemValue("FK30305", 1, conversionDate);
                                record.SetSystemValue("FK30306", 1, conversionTime);
                            }
                            else if (cCommonMethods.IsDate(originalConvDate) && cCommonMethods.IsTime(originalConvTime))
                            {
                                record.SetSystemValue("FK30305", 1, originalConvDate);
                                record.SetSystemValue("FK30306", 1, originalConvTime);
                            }
                        }
                    }

                    if (record.GetValidateValue("FK30408", 1).Trim() != "1")
                        record.SetInterfaceInValue("FK30408", 1, "1");

                    if (record.GetValidateValue("FK30417", 1).Trim() != "1")
                        record.SetInterfaceInValue("FK30417", 1, "Y");
                }
                else
                {
                    // Designations that do not qualify have FK30307 and FK30308 cleared on every
                    // A04, A03 and A08.
                    record.SetSystemValue("FK30307", 1, "");
                    record.SetSystemValue("FK30308", 1, "");
                }

                if (cCommonMethods.IsDate(record.GetValidateValue("FK30510", 1)))
                {
                    var typeOfCareCode = record.GetValidateValue("FK30513", 1).Trim();
                    // Any value other than 11003, blank included, is replaced once FK30510 holds a
                    // date.
                    if ((typeOfCareCode.Length == 0) || (typeOfCareCode != "11003"))
                    {
                        record.SetInterfaceInValue("FK30513", 1, "11003");
                    }
                }
            }

            // Trimmed, so whitespace-only end fields count as blank here; FK30210 must also be a
            // date, which the earlier fill does not require.
            string exceptionReasonCodeFK30202 = record.GetValidateValue("FK30202", 1).Trim();
            if ((exceptionReasonCodeFK30202.Length > 0) && (exceptionReasonCodeFK30202 != "N")
               && (record.GetValidateValue("FK30214", 1).Trim().Length == 0) && (record.GetValidateValue("FK30215", 1).Trim().Length == 0)
               && (cCommonMethods.IsDate(record.GetValidateValue("FK30210", 1))))
            {
                record.SetInterfaceInValue("FK30214", 1, record.GetValidateValue("FK30210", 1));
                record.SetInterfaceInValue("FK30215", 1, "99:99");
            }


            if ((eventType == "A03") || (eventType == "A08"))
            {
                string reasonDischargeCodeFK30409 = record.GetValidateValue("FK30409", 1).Trim();
                // Codes 61, 62 and 63 get no default; any other non-empty code fills a blank
                // FK30502 and FK30503 from FK30210 and 99:99.
                if ((reasonDischargeCodeFK30409.Length > 0) && (reasonDischargeCodeFK30409 != "61") &&
                    (reasonDischargeCodeFK30409 != "62") && (reasonDischargeCodeFK30409 != "63")
                     && (record.GetValidateValue("FK30502", 1).Trim().Length == 0) && (record.GetValidateValue("FK30503", 1).Trim().Length == 0)
                     && (cCommonMethods.IsDate(record.GetValidateValue("FK30210", 1))))
                {
                    record.SetInterfaceInValue("FK30502", 1, record.GetValidateValue("FK30210", 1));
                    record.SetInterfaceInValue("FK30503", 1, "99:99");
                }
            }

            // Must run before the loop below, which looks at the occurrences it creates.
            RepeatConsult(layout, record, transmission);
            
            for (var occurrence = 1; occurrence <= record.GetOccurrenceCount("FK31506"); occurrence++)
            {
                var codingSystem = record.GetValidateValue("FK31506", occurrence);
                var date = record.GetValidateValue("FK31503", occurrence);
                var time = record.GetValidateValue("FK31504", occurrence);

                // Only an exactly empty coding system is defaulted, and a valid date or a valid
                // time alone is enough.
                if (codingSystem == "" && (cCommonMethods.IsDate(date) || cCommonMethods.IsTime(time)))
                {
                    record.SetInterfaceInValue("FK31506", occurrence, "33000");
                }
            }
        }

        

        private void RepeatConsult(ILayout layout, IWinRecsRecord record, ITransmission transmission)
        {
            // Each element that supports repeats is used as a LayoutElement with an HL7 mapping
            // source; its field key names the record field that receives the repeats.
            var simpleElements = layout.LayoutElements.Where(e => e.IsRepeaterSupported).ToList();
            foreach (var e in simpleElements)
            {
                var element = e as LayoutElement;
                var codingSystemId = element.GetFieldKey();

                var hl7Element = element.Source as MappingSource.HL7MappingSource;
                var path = hl7Element.Path;
                var segment = (transmission as Transmission.HL7Transmission).Data.Segment(path);
                var segmentset = segment?.SegmentSet(1);
                var segField = segmentset?.Field(path);
                // RepeatCount is nullable through the chain of null-conditionals; a missing
                // segment or field gives null, and null > 0 is false, so the element is skipped.
                var segCount = segField?.RepeatCount;

                if (segCount > 0)
                {
                    var repCount = segCount.Value;
                    var repeats = segField.Repeats();
                    // Occurrences are numbered from 1 in the order of the repeats. Each is created
                    // through SetUpOccurrence, whose returned number is used for the existence
                    // check and the write.
                    var newOccurrence = 1;

                    foreach (var repeat in repeats)
                    {
                        var component = path.Component;
                        var value = repeat.GetValue(component);
                        var resultRecord = record.SetUpOccurrence(codingSystemId, newOccurrence, out var resultMessage);
                        if (record.OccurrenceExists(codingSystemId, resultRecord))
                        {
                            // Date fields take the first 8 characters of the HL7 value and time
                            // fields the 4 characters from SubString(value, 8, 4), so the date and
                            // the time come from one timestamp.
                            if (codingSystemId == "FK31503" || codingSystemId == "FK31507")
                                value = cCommonMethods.FormatDateFlat(cCommonMethods.Left(value, 8));
                            else if (codingSystemId == "FK31504" || codingSystemId == "FK31508")
                                value = cCommonMethods.FormatTimeFlat(cCommonMethods.SubString(value, 8, 4));
                            record.SetInterfaceInValue(codingSystemId, resultRecord, value);
                        }

                        newOccurrence++;
                    }
                }
            }

        }

        private void ProcessIRRS(ILayout layout, IWinRecsRecord record, ITransmission transmission)
        {
            if (record.IsSavedByUser)
                return;
            // Records saved by a user are skipped before delegating, and a new instance does the
            // IRRS work on each call.
            new cLayoutPostFillLORLANIX_IRRS_HL7().Execute(layout, record, transmission);
        }

    }
}
