/*
 * Fills derived values onto a record after an HL7 message has been mapped to it. Execute picks a
 * handler from the layout's module. Each handler stops for records already saved by a user, then
 * fills values that depend on the EVN event code. Each handler that gets past its early returns
 * calls UpdateVolume with the record's patient field and its volume key. UpdateVolume takes the
 * admit and discharge dates from the layout, passes them to cUpdateVolumeAltaZa and writes any new
 * volume ID back to the record. The handlers share no state: everything goes through the layout,
 * the transmission and the record.
 */
using System;
using System.Data;
using LORLANIX.ClientInterfaces.Plugin;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.HL7;
using LORLANIX.ClientInterfaces;

namespace LORLANIX.ClientInterfaces.LayoutPostFill
{
    /// <summary>
    /// Post-fill rules for one hospital: fills payer flags, unknown times and record links on DAD,
    /// NACRS and VALREFEN records, then tracks volume for every record that gets past the early returns.
    /// </summary>
    public class cLayoutPostFillAltaZa_HL7 : LayoutPostFill
    {
        public override void Execute(ILayout layout, IWinRecsRecord record, ITransmission transmission)
        {
            // Routing looks only at the layout's module. Any module not listed falls to default,
            // so the record stays as mapped and UpdateVolume is not called.
            switch (layout.ModuleId)
            {
                case eModuleID.CurrentDAD:
                case eModuleID.eModuleDAD_BI:
                    ProcessDAD(layout, record, transmission);
                    break;
                case eModuleID.CurrentNACRS3:
                case eModuleID.eModuleNACRS_BI:
                case eModuleID.eModuleNACRS_Lite:
                    ProcessNACRS(layout, record, transmission);
                    break;
                case eModuleID.eModuleVALREFEN:
                case eModuleID.eModuleVALREFEN_BI:
                    ProcessVALREFEN(layout, record, transmission);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Runs only when the record itself is an VALREFEN variant, because the layout switch alone does
        /// not check the record's module. Records already saved by a user are left untouched.
        /// </summary>
        private void ProcessVALREFEN(ILayout layout, IWinRecsRecord record, ITransmission transmission)
        {
            // The record's own module must be one of five VALREFEN variants. This admits Lite and
            // Single records, while the layout switch sends only two layout modules here.
            if (record.ModuleId != eModuleID.eModuleVALREFEN && record.ModuleId != eModuleID.eModuleVALREFEN_BI
                && record.ModuleId != eModuleID.eModuleVALREFEN_Lite && record.ModuleId != eModuleID.eModuleVALREFEN_Lite_BI
                && record.ModuleId != eModuleID.eModuleVALREFEN_Single)
                return;
            if (record.IsSavedByUser)
                return;

            // EVN decides which steps run. A01, A08 and A03 set the payer flags. Only A03 looks up
            // a link. Only A08 and A03 send the flags to cUpdateVALREFEN_RESP. Any other code goes
            // straight to the volume update.
            string evn = layout.LayoutElements["EVN"].GetValue(transmission);
            if (evn == "A01" || evn == "A08" || evn == "A03")
            {
                // An empty payment code leaves the record's payer flags as they are. Any non-empty
                // code rewrites all ten flags.
                string payment = layout.LayoutElements["ResponsiblePayment"].GetValue(transmission).Trim().ToUpper();
                if (payment.Length > 0)
                {
                    // Each code sets at most one flag to "1", and one- and two-digit forms count
                    // the same. For example, "4" or "04" sets FK101023 and clears the others. An
                    // unlisted code such as "9" writes "0" to all ten. FK101025, FK101028 and
                    // FK101030 are always written as "0".
                    string resp21 = payment == "1" || payment == "01" ? "1" : "0";
                    string resp22 = payment == "3" || payment == "03" ? "1" : "0";
                    string resp23 = payment == "4" || payment == "04" ? "1" : "0";
                    string resp24 = payment == "6" || payment == "06" ? "1" : "0";
                    string resp26 = payment == "2" || payment == "02" ? "1" : "0";
                    string resp27 = payment == "11" || payment == "0" ? "1" : "0";
                    string resp29 = payment == "7" || payment == "07" || payment == "5" || payment == "05" ? "1" : "0";
                    record.SetInterfaceInValue("FK101021", 1, resp21);
                    record.SetInterfaceInValue("FK101022", 1, resp22);
                    record.SetInterfaceInValue("FK101023", 1, resp23);
                    record.SetInterfaceInValue("FK101024", 1, resp24);
                    record.SetInterfaceInValue("FK101025", 1, "0");
                    record.SetInterfaceInValue("FK101026", 1, resp26);
                    record.SetInterfaceInValue("FK101027", 1, resp27);
                    record.SetInterfaceInValue("FK101028", 1, "0");
                    record.SetInterfaceInValue("FK101029", 1, resp29);
                    record.SetInterfaceInValue("FK101030", 1, "0");
                }
                if (evn == "A03")
                {
                    // The three trimmed layout values go to the VALREFEN link search, with the
                    // last two parameters empty. The first column of the returned row, parsed as a
                    // long, becomes FK100006. When no row comes back, FK100006 is left unchanged.
                    string value100107 = layout.LayoutElements["FK100107"].GetValue(transmission).Trim();
                    string value100104 = layout.LayoutElements["FK100104"].GetValue(transmission).Trim();
                    string value100908 = layout.LayoutElements["FK100908"].GetValue(transmission).Trim();
                    DataRow row = cSearchRecord_GetLinkID_VALREFEN.GetLinkId(value100107, value100104, value100908, "", "");
                    if (row != null)
                    {
                        record.SetSystemValue("FK100006", 1, cCommonMethods.ParseLong(row[0].ToString()).ToString());
                    }
                }
                if (evn == "A08" || evn == "A03")
                {
                    // Placed after the link lookup, so on A03 the lookup runs before the update
                    // call. The array holds FK101021 through FK101030 in order, ten entries, read
                    // with GetSystemValue.
                    string[] responsibleValues = new string[]
                    {
                        record.GetSystemValue("FK101021", 1),
                        record.GetSystemValue("FK101022", 1),
                        record.GetSystemValue("FK101023", 1),
                        record.GetSystemValue("FK101024", 1),
                        record.GetSystemValue("FK101025", 1),
                        record.GetSystemValue("FK101026", 1),
                        record.GetSystemValue("FK101027", 1),
                        record.GetSystemValue("FK101028", 1),
                        record.GetSystemValue("FK101029", 1),
                        record.GetSystemValue("FK101030", 1)
                    };
                    cUpdateVALREFEN_RESP.Execute(record.RecordKey.ToString(), record.GetSystemValue("FK100006", 1), responsibleValues);
                }
            }
            // Volume tracking runs for every VALREFEN record that reaches this point, even when the
            // event is not A01, A08 or A03.
            string patientID = record.GetSystemValue("FK100107", 1);
            UpdateVolume(layout, record, transmission, patientID, "FK100109");
        }

        private void ProcessNACRS(ILayout layout, IWinRecsRecord record, ITransmission transmission)
        {
            if (record.IsSavedByUser)
                return;

            // NACRS also accepts A04, unlike the DAD and VALREFEN handlers.
            string evn = layout.LayoutElements["EVN"].GetValue(transmission);
            if (evn == "A01" || evn == "A04" || evn == "A08" || evn == "A03")
            {
                // Each "unknown" pair below follows one rule. If the layout flag, trimmed and
                // upper-cased, is "Y" and the matching date field on the record holds a date, the
                // paired time field is set to "99:99". For example, "y " with a date in FK30214
                // sets FK30215. A missing layout element gives "" through the null-conditional and
                // leaves the time alone.
                string ambulanceArrUnknown = layout.LayoutElements["AmbulanceArrTimeUnknown"]?.GetValue(transmission).Trim().ToUpper() ?? "";
                if (!string.IsNullOrEmpty(ambulanceArrUnknown) && ambulanceArrUnknown == "Y" && cCommonMethods.IsDate(record.GetSystemValue("FK30214", 1)))
                {
                    record.SetInterfaceInValue("FK30215", 1, "99:99");
                }
                string ambulanceTranUnknown = layout.LayoutElements["AmbulanceTranTimeUnknown"]?.GetValue(transmission).Trim().ToUpper() ?? "";
                if (!string.IsNullOrEmpty(ambulanceTranUnknown) && ambulanceTranUnknown == "Y" && cCommonMethods.IsDate(record.GetSystemValue("FK30216", 1)))
                {
                    record.SetInterfaceInValue("FK30217", 1, "99:99");
                }
                string assessmentUnknown = layout.LayoutElements["AssessmentTimeUnknown"]?.GetValue(transmission).Trim().ToUpper() ?? "";
                if (!string.IsNullOrEmpty(assessmentUnknown) && assessmentUnknown == "Y" && cCommonMethods.IsDate(record.GetSystemValue("FK30502", 1)))
                {
                    record.SetInterfaceInValue("FK30503", 1, "99:99");
                }
                string dischargeUnknown = layout.LayoutElements["DischargeTimeUnknown"]?.GetValue(transmission).Trim().ToUpper() ?? "";
                if (!string.IsNullOrEmpty(dischargeUnknown) && dischargeUnknown == "Y" && cCommonMethods.IsDate(record.GetSystemValue("FK30305", 1)))
                {
                    record.SetInterfaceInValue("FK30306", 1, "99:99");
                }
                string leftERUnknown = layout.LayoutElements["TimeLeftERUnknown"]?.GetValue(transmission).Trim().ToUpper() ?? "";
                if (!string.IsNullOrEmpty(leftERUnknown) && leftERUnknown == "Y" && cCommonMethods.IsDate(record.GetSystemValue("FK30307", 1)))
                {
                    record.SetInterfaceInValue("FK30308", 1, "99:99");
                }
                string triageUnknown = layout.LayoutElements["TriageTimeUnknown"]?.GetValue(transmission).Trim().ToUpper() ?? "";
                if (!string.IsNullOrEmpty(triageUnknown) && triageUnknown == "Y" && cCommonMethods.IsDate(record.GetSystemValue("FK30206", 1)))
                {
                    record.SetInterfaceInValue("FK30207", 1, "99:99");
                }
                string nonPhysicianUnknown = layout.LayoutElements["NonPhysicianAssessmentTimeUnknown"]?.GetValue(transmission).Trim().ToUpper() ?? "";
                if (!string.IsNullOrEmpty(nonPhysicianUnknown) && nonPhysicianUnknown == "Y" && cCommonMethods.IsDate(record.GetSystemValue("FK30510", 1)))
                {
                    record.SetInterfaceInValue("FK30511", 1, "99:99");
                }
                string consultRequestUnknown = layout.LayoutElements["ConsultRequestTimeUnknown1"]?.GetValue(transmission).Trim().ToUpper() ?? "";
                if (!string.IsNullOrEmpty(consultRequestUnknown) && consultRequestUnknown == "Y" && cCommonMethods.IsDate(record.GetSystemValue("FK31503", 1)))
                {
                    record.SetInterfaceInValue("FK31504", 1, "99:99");
                }
                string consultArrivalUnknown = layout.LayoutElements["ConsultArrivalTimeUnknown1"]?.GetValue(transmission).Trim().ToUpper() ?? "";
                if (!string.IsNullOrEmpty(consultArrivalUnknown) && consultArrivalUnknown == "Y" && cCommonMethods.IsDate(record.GetSystemValue("FK31507", 1)))
                {
                    record.SetInterfaceInValue("FK31508", 1, "99:99");
                }
            }
            // Runs for every unsaved NACRS record whatever the EVN, with FK30022 as the patient
            // and FK30023 as the stored volume ID.
            string patientID = record.GetSystemValue("FK30022", 1);
            UpdateVolume(layout, record, transmission, patientID, "FK30023");
        }

        private void ProcessDAD(ILayout layout, IWinRecsRecord record, ITransmission transmission)
        {
            if (record.IsSavedByUser)
                return;

            string evn = layout.LayoutElements["EVN"].GetValue(transmission);
            if (evn == "A01" || evn == "A08" || evn == "A03")
            {
                // Same "unknown time" rule as NACRS, applied to FK10309 and FK10310.
                string leftERUnknown = layout.LayoutElements["TimeLeftERUnknown"]?.GetValue(transmission).Trim().ToUpper() ?? "";
                if (!string.IsNullOrEmpty(leftERUnknown) && leftERUnknown == "Y" && cCommonMethods.IsDate(record.GetSystemValue("FK10309", 1)))
                {
                    record.SetInterfaceInValue("FK10310", 1, "99:99");
                }
                // The patient service post-fill runs only for these three events, and only after
                // the time fill.
                new cLayoutPostFillPatientService_HL7_DAD().Execute(layout, record, transmission);
            }
            // DAD uses FK10020 as the patient and FK10021 as the volume key. This runs for every
            // unsaved DAD record, whatever the EVN.
            string patientID = record.GetSystemValue("FK10020", 1);
            UpdateVolume(layout, record, transmission, patientID, "FK10021");
        }

        private void UpdateVolume(ILayout layout, IWinRecsRecord record, ITransmission transmission, string patientID, string volumeKey)
        {
            // typeCode and locationCode are always "Scan". Only the dates vary.
            string admitDate = "";
            string dischargeDate = "";
            string typeCode = "Scan";
            string locationCode = "Scan";
            // For an import layout, both dates come from cCommonMethods.GetDateFormatWithBackSlash
            // instead of the transmission.
            if (layout.ModuleId == eModuleID.eModuleImport)
            {
                admitDate = cCommonMethods.GetDateFormatWithBackSlash();
                dischargeDate = admitDate;
            }
            else
            {
                admitDate = layout.LayoutElements["VH_Visit.AdmitDate"].GetValue(transmission);
                dischargeDate = layout.LayoutElements["VH_Visit.DischargeDate"].GetValue(transmission);
                // An empty discharge date falls back to the admit date, so a visit without a
                // discharge sends the same date twice.
                if (string.IsNullOrEmpty(dischargeDate))
                {
                    dischargeDate = admitDate;
                }
            }
            // The order is fixed: module type as a number, admit date, discharge date, type code,
            // location code.
            string[] volumeValues = new string[]
            {
                ((int)record.GetModule().ModuleElement.ModuleType).ToString(),
                admitDate,
                dischargeDate,
                typeCode,
                locationCode
            };
            // Import records send "0" as their key instead of their own record key.
            string recordKey = record.ModuleId == eModuleID.eModuleImport ? "0" : record.RecordKey.ToString();
            // An empty volumeKey gives 0. Otherwise the stored value is parsed, so "57" gives 57.
            long volumeId = cCommonMethods.ParseLong(volumeKey.Length == 0 ? "0" : record.GetSystemValue(volumeKey, 1));
            long newVolumeId = cUpdateVolumeAltaZa.Execute(patientID, recordKey, volumeId, volumeValues);
            // The new ID is written back only when it is positive, differs from the stored one and
            // the record is not an import. A stored 0 and a returned 57 store "57". A returned 0,
            // or 57 again, changes nothing.
            if (newVolumeId > 0 && record.ModuleId != eModuleID.eModuleImport && volumeId != newVolumeId)
            {
                record.SetSystemValue(volumeKey, 1, newVolumeId.ToString());
            }
        }
    }
}
