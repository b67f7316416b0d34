/*
 * Adjusts NACRS records after HL7 mapping for A04, A03, A08 and A07 events. It derives the
 * consult-request flag and the FK30202 code with its paired date/time fields, and it clears or
 * backfills times with "99:99". It also forces some codes and derives a province code.
 * RepeatConsult then copies repeating HL7 fields into record occurrences. The steps read the
 * record with GetValidateValue after earlier steps have written to it, so moving a block can
 * change its inputs. The final loop covers every FK31506 occurrence, including any that
 * RepeatConsult adds.
 */
using System;
using System.Linq;
using LORLANIX.ClientInterfaces.Plugin;
using LORLANIX.Common;
using LORLANIX.HL7;
using LORLANIX.Results;
using LORLANIX.ClassInterfaces;
using LORLANIX.ClientInterfaces;

namespace LORLANIX.ClientInterfaces.LayoutPostFill
{
    internal class cLayoutPostFillNorberen_HL7 : LayoutPostFill, ILayoutPostFill
    {
        public override void Execute(ILayout layout, IWinRecsRecord record, ITransmission transmission)
        {
            // Only NACRS layouts are handled, and there is no IsSavedByUser check.
            switch (layout.ModuleId)
            {
                case eModuleID.CurrentNACRS3:
                case eModuleID.eModuleNACRS_BI:
                case eModuleID.eModuleNACRS_Lite:
                case eModuleID.eModuleNACRS_Lite_BI:
                    Execute_NACRS(layout, record, transmission);
                    break;
                default:
                    break;
            }
        }
        private void Execute_NACRS(ILayout layout, IWinRecsRecord record, ITransmission transmission)
        {
            // *FK30202 Code G (only if FK30214/FK30215 has the value or FK30210 has the value)  
            // *FK30214/FK30215 = FK30210, FK30215 = 99:99 if there's no value for FK30214/FK30215
            string evn = layout.LayoutElements["EVN"].GetValue(transmission);
            // A07 passes this gate, but several later blocks act only on A04, A03 or A08.
            if (evn != "A04" && evn != "A03" && evn != "A08" && evn != "A07")
                return;

            #region Consult
            string consultdate = record.GetValidateValue("FK31303", 1);
            string consulttime = record.GetValidateValue("FK31304", 1);
            string consultreq = record.GetValidateValue("FK31302", 1);
            // FK31302 becomes "Y" when the date and time are both valid, and "N" only when all
            // three values are blank. Mixed cases, such as a date without a time, leave it
            // unchanged.
            if (cCommonMethods.IsDate(consultdate) && cCommonMethods.IsTime(consulttime) && consultreq != "Y")
            {
                record.SetInterfaceInValue("FK31302", 1, "Y");
            }
            else if (consultdate.Trim().Length == 0 && consulttime.Trim().Length == 0 && consultreq.Trim().Length == 0)
            {
                record.SetInterfaceInValue("FK31302", 1, "N");
            }
            #endregion

            #region MedRecords
            // "G" is written whenever FK30214 and FK30215 hold a valid date and time, replacing
            // any existing code.
            if (cCommonMethods.IsDate(record.GetValidateValue("FK30214", 1)) && cCommonMethods.IsTime(record.GetValidateValue("FK30215", 1)))
            {
                record.SetInterfaceInValue("FK30202", 1, "G");
            }
            // Read after the "G" step. On A04 or A07, an empty code becomes "N" and FK30214
            // through FK30217 are cleared. The local copy still holds the empty value, so the
            // non-empty block below does not run in the same call.
            string exceprtionCode = record.GetValidateValue("FK30202", 1);
            if ((exceprtionCode != null) && (exceprtionCode.Length == 0))
            {
                if (evn == "A04" || evn == "A07")
                {
                    record.SetInterfaceInValue("FK30202", 1, "N");
                    record.SetSystemValue("FK30214", 1, "");
                    record.SetSystemValue("FK30215", 1, "");
                    record.SetSystemValue("FK30216", 1, "");
                    record.SetSystemValue("FK30217", 1, "");
                }
            }
            // Any non-empty code other than "N" fills each fully empty date/time pair with
            // FK30210's value and "99:99". Code "N" clears both pairs instead.
            if ((exceprtionCode != null) && (exceprtionCode.Length > 0))
            {
                if (exceprtionCode != "N")
                {
                    string adate = record.GetValidateValue("FK30214", 1);
                    string atime = record.GetValidateValue("FK30215", 1);
                    if ((adate != null) && (adate.Length == 0) && (atime != null) && (atime.Length == 0))
                    {
                        record.SetInterfaceInValue("FK30214", 1, record.GetValidateValue("FK30210", 1));
                        record.SetInterfaceInValue("FK30215", 1, "99:99");
                    }
                    string adate2 = record.GetValidateValue("FK30216", 1);
                    string atime2 = record.GetValidateValue("FK30217", 1);
                    if ((adate2 != null) && (adate2.Length == 0) && (atime2 != null) && (atime2.Length == 0))
                    {
                        record.SetInterfaceInValue("FK30216", 1, record.GetValidateValue("FK30210", 1));
                        record.SetInterfaceInValue("FK30217", 1, "99:99");
                    }
                }
                else
                {
                    record.SetSystemValue("FK30214", 1, "");
                    record.SetSystemValue("FK30215", 1, "");
                    record.SetSystemValue("FK30216", 1, "");
                    record.SetSystemValue("FK30217", 1, "");
                }
            }
            // FK30103 is cleared when FK30102 is "0" or "1".
            string staffpractitioner = record.GetValidateValue("FK30102", 1);
            if ((staffpractitioner != null) && (staffpractitioner == "0") || (staffpractitioner == "1"))
            {
                record.SetSystemValue("FK30103", 1, "");
            }
            if (evn == "A04" || evn == "A03" || evn == "A08")
            {
                string healthinfo = record.GetValidateValue("FK30405", 1);
                // Applies when the first character is "7" and cCommonMethods.SubString(healthinfo,
                // 2, 3) returns "310". Any other value on A03 clears FK30307 and FK30308 instead.
                if (cCommonMethods.Left(healthinfo, 1) == "7" && cCommonMethods.SubString(healthinfo, 2, 3) == "310")
                {
                    if (evn == "A03" || evn == "A08")
                    {
                        string odate = record.GetValidateValue("FK30505", 1);
                        string otime = record.GetValidateValue("FK30506", 1);
                        string adate = record.GetValidateValue("FK30307", 1);
                        string atime = record.GetValidateValue("FK30308", 1);
                        string ddate = record.GetValidateValue("FK30305", 1);
                        string dtime = record.GetValidateValue("FK30306", 1);
                        // With a valid discharge date and time, these are first copied to FK30307
                        // and FK30308. adate and atime still hold the values read before that
                        // copy, so the branches below use the earlier values. If no pair is valid,
                        // FK30306 becomes "99:99". Otherwise a valid FK30505/FK30506 pair replaces
                        // the discharge, or else the earlier FK30307/FK30308 pair does.
                        if (cCommonMethods.IsDate(ddate) && cCommonMethods.IsTime(dtime))
                        {
                            record.SetSystemValue("FK30307", 1, ddate);
                            record.SetSystemValue("FK30308", 1, dtime);
                            if (!cCommonMethods.IsDate(odate) && !cCommonMethods.IsTime(otime) && !cCommonMethods.IsDate(adate) && !cCommonMethods.IsTime(atime) && cCommonMethods.IsDate(ddate))
                            {
                                record.SetSystemValue("FK30306", 1, "99:99");
                            }
                            else if (cCommonMethods.IsDate(odate) && cCommonMethods.IsTime(otime))
                            {
                                record.SetSystemValue("FK30305", 1, odate);
                                record.SetSystemValue("FK30306", 1, otime);
                            }
                            else if (cCommonMethods.IsDate(adate) && cCommonMethods.IsTime(atime))
                            {
                                record.SetSystemValue("FK30305", 1, adate);
                                record.SetSystemValue("FK30306", 1, atime);
                            }
                        }
                    }
                    // FK30408 is forced to "1" for matching records.
                    if (record.GetValidateValue("FK30408", 1).Trim() != "1")
                    {
                        record.SetInterfaceInValue("FK30408", 1, "1");
                    }
                    if (record.GetValidateValue("FK30417", 1).Trim() != "1")
                    {
                        record.SetInterfaceInValue("FK30417", 1, "Y");
                    }
                }
                else if (evn == "A03")
                {
                    record.SetSystemValue("FK30307", 1, "");
                    record.SetSystemValue("FK30308", 1, "");
                }
                // Any valid FK30510 date forces FK30513 to "11003".
                if (cCommonMethods.IsDate(record.GetValidateValue("FK30510", 1)))
                {
                    string leavecode = record.GetValidateValue("FK30513", 1).Trim();
                    if (string.IsNullOrEmpty(leavecode) || leavecode != "11003")
                    {
                        record.SetInterfaceInValue("FK30513", 1, "11003");
                    }
                }
            }
            // A second backfill of FK30214/FK30215 from FK30210, for all four events. It needs a
            // non-empty code other than "N", both fields blank, and FK30210 holding a valid date,
            // which the earlier fill did not check.
            string grp = record.GetValidateValue("FK30202", 1).Trim();
            if (grp.Length > 0 && grp != "N" && record.GetValidateValue("FK30214", 1).Trim().Length == 0 && record.GetValidateValue("FK30215", 1).Trim().Length == 0 && cCommonMethods.IsDate(record.GetValidateValue("FK30210", 1)))
            {
                record.SetInterfaceInValue("FK30214", 1, record.GetValidateValue("FK30210", 1));
                record.SetInterfaceInValue("FK30215", 1, "99:99");
            }
            if (evn == "A03" || evn == "A08")
            {
                string admstatus = record.GetValidateValue("FK30409", 1).Trim();
                // On A03 or A08, the status must be non-empty and not 61, 62 or 63, FK30502 and
                // FK30503 must be blank, and FK30210 must hold a date. Then FK30210 and "99:99"
                // are copied in.
                if (admstatus.Length > 0 && admstatus != "61" && admstatus != "62" && admstatus != "63" && record.GetValidateValue("FK30502", 1).Trim().Length == 0 &&
                    record.GetValidateValue("FK30503", 1).Trim().Length == 0 && cCommonMethods.IsDate(record.GetValidateValue("FK30210", 1)))
                {
                    record.SetInterfaceInValue("FK30502", 1, record.GetValidateValue("FK30210", 1));
                    record.SetInterfaceInValue("FK30503", 1, "99:99");
                }
            }
            // A province is derived only when FK30104 is blank.
            int os_province = cCommonMethods.ParseInteger(record.GetValidateValue("FK30107", 1));
            if (record.GetValidateValue("FK30104", 1).Trim().Length == 0)
            {
                string province = "";
                // For example, 2500 gives "ON", 5710 gives "NU" and 6300 gives "OC". A value of 0,
                // 5050 or exactly 6200 matches no branch, so FK30104 stays blank.
                if (101 <= os_province && os_province <= 5042)
                {
                    province = "ON";
                }
                else if (os_province == 5100)
                {
                    province = "QC";
                }
                else if (os_province == 5200)
                {
                    province = "MB";
                }
                else if (os_province == 5300)
                {
                    province = "AB";
                }
                else if (os_province == 5400)
                {
                    province = "BC";
                }
                else if (os_province == 5500)
                {
                    province = "NB";
                }
                else if (os_province == 5600)
                {
                    province = "NL";
                }
                else if (os_province == 5700)
                {
                    province = "NT";
                }
                else if (os_province == 5710)
                {
                    province = "NU";
                }
                else if (os_province == 5800)
                {
                    province = "NS";
                }
                else if (os_province == 5900)
                {
                    province = "PE";
                }
                else if (os_province == 6000)
                {
                    province = "SK";
                }
                else if (os_province == 6100)
                {
                    province = "YT";
                }
                else if (os_province > 6200)
                {
                    province = "OC";
                }
                if (province.Length > 0)
                {
                    record.SetInterfaceInValue("FK30104", 1, province);
                }
            }
            #endregion

            #region Consult
            RepeatConsult(layout, record, transmission);
            // The occurrence count is read again on each pass. An occurrence with an empty FK31506
            // but a valid date or time gets "33000". A null consult value is skipped.
            for (int i = 1; i <= record.GetOccurrenceCount("FK31506"); i++)
            {
                string consult = record.GetValidateValue("FK31506", i);
                string consultDate = record.GetValidateValue("FK31503", i);
                string consultTime = record.GetValidateValue("FK31504", i);
                if (consult != null && consult.Length == 0)
                {
                    if (cCommonMethods.IsDate(consultDate) || cCommonMethods.IsTime(consultTime))
                    {
                        record.SetInterfaceInValue("FK31506", i, "33000");
                    }
                }
            }
            #endregion
        }

        private void RepeatConsult(ILayout layout, IWinRecsRecord record, ITransmission transmission)
        {
            // Only layout elements marked as repeater-supported are copied.
            var selectElements = from e in layout.LayoutElements where e.IsRepeaterSupported == true select e;

            foreach (ILayoutElement e in selectElements.ToList())
            {
                // The element, its mapping source and the transmission are cast with "as" to their
                // HL7 types, to reach the path and the message data.
                LayoutElement ele = e as LayoutElement;
                string fieldKey = ele.GetFieldKey();
                HPath path = (ele.Source as MappingSource.HL7MappingSource).Path;
                // Only the first segment set is used. A missing segment or field gives null, and
                // the RepeatCount check then skips the element.
                Field field = (transmission as Transmission.HL7Transmission).Data.Segment(path)?.SegmentSet(1)?.Field(path);

                if (field?.RepeatCount > 0)
                {
                    foreach (Repeat repeat in field.Repeats())
                    {
                        int componentNumber = path.Component;
                        string fieldValue = repeat.GetValue(componentNumber);

                        // Each repeat gets an occurrence from SetUpOccurrence and supplies the
                        // component at path.Component. The value is written only if that
                        // occurrence exists.
                        int occurrence = record.SetUpOccurrence(fieldKey, 1, out _);
                        if (record.OccurrenceExists(fieldKey, occurrence))
                        {
                            // Date keys keep the first 8 characters, formatted by FormatDateFlat.
                            // Time keys need at least 8 trimmed characters and take four
                            // characters from offset 8 through cCommonMethods.SubString. A shorter
                            // time, and any other key, is written as received.
                            if (fieldKey == "FK31503" || fieldKey == "FK31507")
                            {
                                fieldValue = cCommonMethods.FormatDateFlat(cCommonMethods.Left(fieldValue, 8));
                            }
                            else if ((fieldKey == "FK31504" || fieldKey == "FK31508") && fieldValue.Trim().Length >= 8)
                            {
                                fieldValue = cCommonMethods.FormatTimeFlat(cCommonMethods.SubString(fieldValue, 8, 4));
                            }
                            record.SetInterfaceInValue(fieldKey, occurrence, fieldValue);
                        }
                    }
                }
            }
        }
    }
}
