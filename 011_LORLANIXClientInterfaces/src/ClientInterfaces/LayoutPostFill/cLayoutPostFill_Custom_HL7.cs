/*
 * Holds four post-fill rule sets that adjust a record after an HL7 ADT transmission has been
 * mapped into it, each keyed on the trigger event read from the layout's EVN element.
 * cLayoutPostQuaviTia_HL7 and cLayoutPostFillDalsarex_HL7 dispatch on the layout's module. For DAD
 * modules they fill organization, unit and special-care-unit history; NACRS modules get default
 * times; IRRS modules are delegated to cLayoutPostFillLORLANIX_IRRS_HL7. The DAD paths hand A03
 * and A08 (only A08 for Dalsarex) to cLayoutPostFillPatientService_HL7_DAD, which writes into the
 * last transfer occurrence and back-fills the previous one. cLayoutPostFillDalsarex_HL7_NACRS
 * fills NACRS flags, default dates, the province code and repeating consult fields.
 */
using System;
using LORLANIX.ClientInterfaces.LayoutPostFill;
using LORLANIX.ClientInterfaces.Plugin;
using System.Collections.Generic;
using System.Linq;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess.Cache.LookUps;
using LORLANIX.Common;
using LORLANIX.HL7;
using System.Data;

namespace LORLANIX.ClientInterfaces.LayoutPostFill
{
    /// <summary>
    /// Routes the two DAD modules to Execute_DAD and the four NACRS modules to Execute_NACRS; other
    /// modules pass through unchanged. Unlike the IRRS paths, neither branch checks IsSavedByUser.
    /// </summary>
    internal class cLayoutPostQuaviTia_HL7 : LayoutPostFill, ILayoutPostFill
    {
        public override void Execute(ILayout layout, IWinRecsRecord record, ITransmission transmission)
        {
            switch (layout.ModuleId)
            {
                case eModuleID.CurrentDAD: //DAD CAD-CDI Transferred In/Out
                case eModuleID.CurrentCCR: //DAD CAD-CDI Terminate
                    Execute_DAD(layout, record, transmission);
                    break;
                case eModuleID.CurrentNACRS3: //NACRS
                case eModuleID.CurrentNACRS1: //NACRS
                case eModuleID.CurrentNACRS2: //NACRS
                case eModuleID.CurrentNACRS0: //NACRS
                    Execute_NACRS(layout, record, transmission);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Handles only A01, A03, A06 and A08. For A01 and A06, the layout's FK10302 and FK10303
        /// values are copied into FK10908 and FK10909 on occurrence 1, but only when FK10302 is
        /// non-empty after trimming. A03 and A08 go to the patient-service post-fill instead, so
        /// each event takes at most one path.
        /// </summary>
        public void Execute_DAD(ILayout layout, IWinRecsRecord record, ITransmission transmission)
        {
            string segType = layout.LayoutElements["EVN"].GetValue(transmission);
            if (segType != "A01" && segType != "A03" && segType != "A08" && segType != "A06")
            {
                return;
            }

            // The null-conditional gives null when the layout has no FK10302 element, and the null
            // check that follows then skips the copy.
            string dischargeDate = layout.LayoutElements["FK10302"]?.GetValue(transmission).Trim();
            if (dischargeDate != null && dischargeDate.Length > 0)
            {
                if (segType == "A01" || segType == "A06")
                {
                    // The values copied here are the raw layout values, not the trimmed value used
                    // in the test above.
                    record.SetInterfaceInValue("FK10908", 1, layout.LayoutElements["FK10302"]?.GetValue(transmission));
                    record.SetInterfaceInValue("FK10909", 1, layout.LayoutElements["FK10303"]?.GetValue(transmission));
                }
            }
            if (segType == "A03" || segType == "A08")
            {//DAD ADT - post fill
                // The patient-service A01 branch is never reached from here, because A01 is
                // excluded by this condition.
                cLayoutPostFillPatientService_HL7_DAD patientService = new cLayoutPostFillPatientService_HL7_DAD();
                patientService.Execute(layout, record, transmission);
            }
        }

        /// <summary>
        /// Runs for A01, A03, A04 and A08. For each date and time pair on occurrence 1, a valid
        /// date with no usable time gets the time "99:99".
        /// </summary>
        private void Execute_NACRS(ILayout layout, IWinRecsRecord record, ITransmission transmission)
        {
            string eventIdentifier = layout.LayoutElements["EVN"].GetValue(transmission);
            if (eventIdentifier != "A04" && eventIdentifier != "A03" && eventIdentifier != "A08" && eventIdentifier != "A01")
            {
                return;
            }

            // The first two pairs fill a time only when it is empty, so a non-empty but invalid
            // time is kept. The later six pairs also overwrite any value IsTime rejects.
            if (cCommonMethods.IsDate(record.GetValidateValue("FK31303", 1)) &&
                record.GetValidateValue("FK31304", 1).Length == 0)
            {
                record.SetInterfaceInValue("FK31304", 1, "99:99");
            }
            if (cCommonMethods.IsDate(record.GetValidateValue("FK31305", 1)) &&
                record.GetValidateValue("FK31306", 1).Length == 0)
            {
                record.SetInterfaceInValue("FK31306", 1, "99:99");
            }
            if (cCommonMethods.IsDate(record.GetValidateValue("FK30214", 1)) &&
                !(cCommonMethods.IsTime(record.GetValidateValue("FK30215", 1))))
            {
                record.SetInterfaceInValue("FK30215", 1, "99:99");
            }
            if (cCommonMethods.IsDate(record.GetValidateValue("FK30216", 1)) &&
                !(cCommonMethods.IsTime(record.GetValidateValue("FK30217", 1))))
            {
                record.SetInterfaceInValue("FK30217", 1, "99:99");
            }
            if (cCommonMethods.IsDate(record.GetValidateValue("FK30206", 1)) &&
                !(cCommonMethods.IsTime(record.GetValidateValue("FK30207", 1))))
            {
                record.SetInterfaceInValue("FK30207", 1, "99:99");
            }
            if (cCommonMethods.IsDate(record.GetValidateValue("FK30502", 1)) &&
                !(cCommonMethods.IsTime(record.GetValidateValue("FK30503", 1))))
            {
                record.SetInterfaceInValue("FK30503", 1, "99:99");
            }
            if (cCommonMethods.IsDate(record.GetValidateValue("FK30307", 1)) &&
                !(cCommonMethods.IsTime(record.GetValidateValue("FK30308", 1))))
            {
                record.SetInterfaceInValue("FK30308", 1, "99:99");
            }
            if (cCommonMethods.IsDate(record.GetValidateValue("FK30510", 1)) &&
                !(cCommonMethods.IsTime(record.GetValidateValue("FK30511", 1))))
            {
                record.SetInterfaceInValue("FK30511", 1, "99:99");
            }
        }
    }

    /// <summary>
    /// Routes the CentralPatientIndex module to the special-care-unit rules and the seven IRRS
    /// modules to the shared IRRS post-fill; other modules are left unchanged.
    /// </summary>
    internal class cLayoutPostFillDalsarex_HL7 : LayoutPostFill, ILayoutPostFill
    {
        public override void Execute(ILayout layout, IWinRecsRecord record, ITransmission transmission)
        {
            var moduleId = layout.ModuleId;

            switch (moduleId)
            {
                case eModuleID.CentralPatientIndex:          // DAD
                    ProcessDAD(layout, record, transmission);
                    break;
                case eModuleID.CurrentIRRS_01:     // IPC_O_CDI_IN
                case eModuleID.CurrentIRRS_02:     // IPC_O_CDI_OUT
                case eModuleID.CurrentIRRS_03:     // IP_O_CDI_IN
                case eModuleID.CurrentIRRS_04:     // IP_O_CDI_OUT
                case eModuleID.CurrentIRRS_05:     // IP_O_Daysurg_IN
                case eModuleID.CurrentIRRS_06:     // IP_O_Daysurg_OUT
                case eModuleID.CurrentIRRS_0R:     // ED registration
                    ProcessIRRS(layout, record, transmission);
                    break;
            }
        }

        /// <summary>
        /// Maintains the special-care-unit (SCU) history occurrences. A08 is delegated to the
        /// patient-service post-fill and returns. A01 and A03 first fill a missing province. Then
        /// A01 and A06 update a known SCU, A02 closes the last SCU and may open the next, A03
        /// closes the last, and A12 cancels the last. Other events return at once.
        /// </summary>
        private void ProcessDAD(ILayout layout, IWinRecsRecord record, ITransmission transmission)
        {
            string eventIdentifier = layout.LayoutElements["EVN"].GetValue(transmission);

            if (eventIdentifier == "A08")
            {//DAD ADT - post fill
                var patientService = new cLayoutPostFillPatientService_HL7_DAD();
                patientService.Execute(layout, record, transmission);
                return;
            }

            // A02, A06 and A12 are accepted here but skip the province step, which runs only for
            // A01 and A03.
            if (eventIdentifier != "A01" && eventIdentifier != "A02" && eventIdentifier != "A03" && eventIdentifier != "A06" && eventIdentifier != "A12")
            {
                return;
            }

            if (eventIdentifier == "A01" || eventIdentifier == "A03")
            {
                AssignHCNProvince(record);
            }

            // These five layout elements must exist, because GetValue is called on them without a
            // null check.
            ILayoutElement leAdmitDate = layout.LayoutElements["DAD_SpecialCare.SCUAdmitDate.1"];
            ILayoutElement leAdmitTime = layout.LayoutElements["DAD_SpecialCare.SCUAdmitTime.1"];
            ILayoutElement leDischargeDate = layout.LayoutElements["DAD_SpecialCare.SCUDischargeDate.1"];
            ILayoutElement leDischargeTime = layout.LayoutElements["DAD_SpecialCare.SCUDischargeTime.1"];
            ILayoutElement leScuNumber = layout.LayoutElements["DAD_SpecialCare.SCUNumber.1"];
            string scuAdmitDate = leAdmitDate.GetValue(transmission);
            string scuAdmitTime = leAdmitTime.GetValue(transmission);
            string scuDischargeDate = leDischargeDate.GetValue(transmission);
            string scuDischargeTime = leDischargeTime.GetValue(transmission);
            string scuNumber = leScuNumber.GetValue(transmission);
            // A non-null row with a positive RecordId counts as a known SCU number. The A02 branch
            // adds an occurrence only in that case.
            var scuRow = record.FindLookupByInterfaceIn("FK11403", scuNumber);
            // An A01 or A06 with an unknown SCU number writes nothing, because none of the later
            // branches handle these events.
            if (eventIdentifier == "A01" || eventIdentifier == "A06")
            {
                //900714:  1) If SCU number already exists in "Special Care Unit History", we should just update the data rather than create new occurrence.
                if (scuRow != null && scuRow.RecordId > 0)
                {
                    // Occurrence 1 is overwritten with the number and admit values, and its
                    // discharge date and time are cleared.
                    AssignSCUValues(record, 1, scuNumber, scuAdmitDate, scuAdmitTime, "", "");
                    return;
                }
            }
            // The occurrence count serves as the index of the last occurrence. Example: with three
            // SCU entries, occurrence 3 is read and updated.
            int lastOccurrence = record.GetOccurrenceCount("FK11402");
            string existedLastScuNumber = record.GetValidateValue("FK11403", lastOccurrence);
            string existedLastScuDischargeDate = record.GetValidateValue("FK11406", lastOccurrence);
            string existedLastScuDischargeTime = record.GetValidateValue("FK11407", lastOccurrence);
            if (eventIdentifier == "A02")
            {
                //1) Update the last record's discharge date and time.
                if (existedLastScuNumber.Length > 0 && existedLastScuNumber != "99")
                {
                    // Either a discharge date or a discharge time is enough here, and
                    // UpdateSCUValues still fills only the fields that are blank.
                    if (scuDischargeDate.Trim().Length > 0 || scuDischargeTime.Trim().Length > 0)
                    {
                        UpdateSCUValues(record, lastOccurrence, false, "", "", "", scuDischargeDate, scuDischargeTime);
                    }
                }

                //2) Add a new occurrence for this SCU number.
                if (scuAdmitDate.Trim().Length > 0 || scuAdmitTime.Trim().Length > 0)
                {
                    // Without a known SCU row nothing is added, even when admit values are
                    // present.
                    if (scuRow != null && scuRow.RecordId > 0)
                    {
                        //900792: when the last SCU number is 99, we should update Admit date and time for 99 SCU number, not create a new occurrence 
                        if (existedLastScuNumber.Length == 0 || existedLastScuNumber == "99")
                        {
                            //900920: should update a "99" to a specific SCU
                            UpdateSCUValues(record, lastOccurrence, true, scuNumber, scuAdmitDate, scuAdmitTime, "", "");
                            return;
                        }
                        // Example: occurrence 2 holds SCU 12 and an A02 brings known SCU 34.
                        // Occurrence 2 first receives the message's discharge values if it had
                        // none, then GetNextOccurrence creates a new occurrence that gets 34 with
                        // its admit date and time.
                        int occurrence = GetNextOccurrence(record, "FK11402", "FK11403");
                        AssignSCUValues(record, occurrence, scuNumber, scuAdmitDate, scuAdmitTime, "", "");
                    }
                }
                return;
            }

            if (eventIdentifier == "A03")
            {
                //1) Update the last record's discharge date and time.
                if (scuDischargeDate.Trim().Length > 0 && scuDischargeTime.Trim().Length > 0 &&
                    existedLastScuDischargeDate.Trim().Length == 0 &&
                    existedLastScuDischargeTime.Trim().Length == 0)
                {
                    //901104: If there's already discharge date and time on the last occurence, do NOT update it.
                    UpdateSCUValues(record, lastOccurrence, false, scuNumber, "", "", scuDischargeDate, scuDischargeTime);
                }
                return;
            }

            // Example: with two occurrences and no discharge on the second, the second is deleted.
            // With one occurrence holding SCU 12, it becomes 99 with empty admit date and time. A
            // last occurrence that already has a discharge value blocks the cancel.
            if (eventIdentifier == "A12")
            {
                //900920: Support A12 message to cancel the last SCU transaction
                if (existedLastScuDischargeDate.Trim().Length == 0 && existedLastScuDischargeTime.Trim().Length == 0)
                {
                    //1) delete the last occurrence if there's more than one occurrence
                    if (lastOccurrence > 1)
                    {
                        record.DeleteOccurrence("FK11402", lastOccurrence);
                        return;
                    }
                    //2) if the last occurrence's scu number is not 99, update it to 99
                    if (existedLastScuNumber != "99")
                    {
                        UpdateSCUValues(record, lastOccurrence, true, "99", "", "", "", "");
                    }
                }
                return;
            }
        }

        /// <summary>
        /// Fills FK10107 on occurrence 1 only when it is blank, using the integer in FK10105. The
        /// range 101–5042 gives ON, a set of exact values gives the other codes, and anything above
        /// 6200 gives OC. Example: 5710 gives NU, while 5043, 5150 or exactly 6200 match nothing
        /// and leave the field empty.
        /// </summary>
        private void AssignHCNProvince(IWinRecsRecord record)
        {//IPISC, ONTARIO_HCN
            int hcnPrefix = cCommonMethods.ParseInteger(record.GetValidateValue("FK10105", 1));
            if (record.GetValidateValue("FK10107", 1).Trim().Length == 0)
            {
                string sProvincialCode = "";
                if (hcnPrefix >= 101 && hcnPrefix <= 5042)
                {
                    sProvincialCode = "ON";
                }
                else if (hcnPrefix == 5100)
                {
                    sProvincialCode = "QC";
                }
                else if (hcnPrefix == 5200)
                {
                    sProvincialCode = "MB";
                }
                else if (hcnPrefix == 5300)
                {
                    sProvincialCode = "AB";
                }
                else if (hcnPrefix == 5400)
                {
                    sProvincialCode = "BC";
                }
                else if (hcnPrefix == 5500)
                {
                    sProvincialCode = "NB";
                }
                else if (hcnPrefix == 5600)
                {
                    sProvincialCode = "NL";
                }
                else if (hcnPrefix == 5700)
                {
                    sProvincialCode = "NT";
                }
                else if (hcnPrefix == 5710)
                {
                    sProvincialCode = "NU";
                }
                else if (hcnPrefix == 5800)
                {
                    sProvincialCode = "NS";
                }
                else if (hcnPrefix == 5900)
                {
                    sProvincialCode = "PE";
                }
                else if (hcnPrefix == 6000)
                {
                    sProvincialCode = "SK";
                }
                else if (hcnPrefix == 6100)
                {
                    sProvincialCode = "YT";
                }
                else if (hcnPrefix > 6200)
                {
                    sProvincialCode = "OC";
                }
                if (sProvincialCode.Length > 0)
                {
                    record.SetInterfaceInValue("FK10107", 1, sProvincialCode);
                }
            }
        }

        /// <summary>
        /// Writes all five SCU fields at occurrence occ and overwrites existing values, even with
        /// empty strings. Only the SCU number is stored as an interface-in value; the dates and
        /// times are system values.
        /// </summary>
        private void AssignSCUValues(IWinRecsRecord record, int occ, string scuNumber, string scuAdmitDate, string scuAdmitTime, string scuDischargeDate, string scuDischargeTime)
        {
            record.SetInterfaceInValue("FK11403", occ, scuNumber);
            record.SetSystemValue("FK11404", occ, scuAdmitDate);
            record.SetSystemValue("FK11405", occ, scuAdmitTime);
            record.SetSystemValue("FK11406", occ, scuDischargeDate);
            record.SetSystemValue("FK11407", occ, scuDischargeTime);
        }

        /// <summary>
        /// With isCreate true, writes the SCU number and admit date and time and ignores the
        /// discharge arguments. With false, ignores the number and admit arguments and fills
        /// discharge date and time only where each is blank after trimming.
        /// </summary>
        private void UpdateSCUValues(IWinRecsRecord record, int occ, bool isCreate, string scuNumber, string scuAdmitDate, string scuAdmitTime, string scuDischargeDate, string scuDischargeTime)
        {
            if (isCreate)
            {//900920: when there's no admit date and admit time for an existing SCU, should only update admit date and admit time
                record.SetInterfaceInValue("FK11403", occ, scuNumber);
                record.SetSystemValue("FK11404", occ, scuAdmitDate);
                record.SetSystemValue("FK11405", occ, scuAdmitTime);
            }
            else
            {
                //900549: If the discharge date and time was mapped due to multi-mapping , the post-fill should NOT update the discharge date and time again.
                if (record.GetValidateValue("FK11406", occ).Trim().Length == 0)
                {
                    record.SetSystemValue("FK11406", occ, scuDischargeDate);
                }
                if (record.GetValidateValue("FK11407", occ).Trim().Length == 0)
                {
                    record.SetSystemValue("FK11407", occ, scuDischargeTime);
                }
            }
        }

        /// <summary>
        /// Reuses the last occurrence only when its xfieldKey field exists and ParseLong does not
        /// turn it into a positive number; otherwise it creates an occurrence and returns that one.
        /// Example: a last occurrence holding SCU "12" or "99" causes a new occurrence to be
        /// created.
        /// </summary>
        private int GetNextOccurrence(IWinRecsRecord record, string occurrenceKey, string xfieldKey)
        {
            int occ = record.GetOccurrenceCount(occurrenceKey);
            bool exists = record.OccurrenceExists(xfieldKey, occ);
            if (!exists)
            {
                occ = record.CreateOccurrence(occurrenceKey);
            }
            else if (cCommonMethods.ParseLong(record.GetSystemValue(xfieldKey, occ)) > 0)
            {
                occ = record.CreateOccurrence(occurrenceKey);
            }
            return occ;
        }

        /// <summary>
        /// Unlike ProcessDAD, this path skips records a user has saved before delegating to a new
        /// cLayoutPostFillLORLANIX_IRRS_HL7 instance.
        /// </summary>
        private void ProcessIRRS(ILayout layout, IWinRecsRecord record, ITransmission transmission)
        {
            if (record.IsSavedByUser)
            {
                return;
            }

            cLayoutPostFillLORLANIX_IRRS_HL7 cLayoutPostFillLORLANIX_IRRS_HL7 = new cLayoutPostFillLORLANIX_IRRS_HL7();
            cLayoutPostFillLORLANIX_IRRS_HL7.Execute(layout, record, transmission);
        }
    }

    /// <summary>
    /// Applies NACRS rules to occurrence 1 in a fixed order: the arrival-update flag, arrival mode
    /// "G", the sub-acute and ALC fields, default dates from FK30210, the province code, and then
    /// the repeated consult fields.
    /// </summary>
    internal class cLayoutPostFillDalsarex_HL7_NACRS : LayoutPostFill, ILayoutPostFill
    {
        public override void Execute(ILayout layout, IWinRecsRecord record, ITransmission transmission)
        {
            //Patient information - postfill
            string eventIdentifier = layout.LayoutElements["EVN"].GetValue(transmission);
            // A07 is handled only by this flag step, because the sub-acute, ALC and discharge-date
            // steps below exclude it.
            if (eventIdentifier == "A04" || eventIdentifier == "A03" || eventIdentifier == "A08" || eventIdentifier == "A07")
            {
                //900622: Set the flag for update arrival date, if the arrival date and arrival time is not empty, the flag is Y, otherwise the flag is N
                string arrivalDate = record.GetValidateValue("FK31303", 1);
                string arrivalTime = record.GetValidateValue("FK31304", 1);
                string isUpdateArrivalDate = record.GetValidateValue("FK31302", 1);
                // Example: a valid arrival date and time with the flag "N" changes it to "Y". A
                // date with no time, or a flag that is already set while both fields are empty,
                // leaves the flag unchanged.
                if (cCommonMethods.IsDate(arrivalDate) && cCommonMethods.IsTime(arrivalTime) && isUpdateArrivalDate != "Y")
                {
                    record.SetInterfaceInValue("FK31302", 1, "Y");
                }
                else if (arrivalDate.Trim().Length == 0 && arrivalTime.Trim().Length == 0 && isUpdateArrivalDate.Trim().Length == 0)
                {
                    record.SetInterfaceInValue("FK31302", 1, "N");
                }
            }

            // This check runs for every event, not only the four listed above.
            if (cCommonMethods.IsDate(record.GetValidateValue("FK30214", 1)) &&
                cCommonMethods.IsTime(record.GetValidateValue("FK30215", 1)) &&
                record.GetValidateValue("FK30202", 1).Trim().Length == 0
                )
            {
                record.SetInterfaceInValue("FK30202", 1, "G");      //900795
            }

            if (eventIdentifier == "A04" || eventIdentifier == "A03" || eventIdentifier == "A08")
            {
                //Sub-Acute Admit/Activated Date
                //IPISC - Criteria for section
                //IPISC - Field remapping
                string patientClassification = record.GetValidateValue("FK30405", 1);
                // For matching classifications, valid FK30305/FK30306 values are replaced by the
                // sub-acute admit pair FK30505/FK30506 if that pair is valid. Otherwise they are
                // replaced by FK30307/FK30308 if those pass IsDate and IsTime. The replaced
                // activate values then move into FK30307/FK30308.
                if (cCommonMethods.Left(patientClassification, 1) == "7" && cCommonMethods.SubString(patientClassification, 2, 3) == "310")
                {
                    //900795: When the Sub-message Event = A04 or A03 or A08, and the Patient Classification = 7*310, excute the following rules
                    //set SubAcuteAdmitDateTime and SubAcuteActivateDateTime
                    string subAcuteAdmitDate = record.GetValidateValue("FK30505", 1);
                    string subAcuteAdmitTime = record.GetValidateValue("FK30506", 1);
                    string escId = record.GetValidateValue("FK30307", 1);
                    string escName = record.GetValidateValue("FK30308", 1);
                    string activateDate = record.GetValidateValue("FK30305", 1);
                    string activateTime = record.GetValidateValue("FK30306", 1);
                    if (cCommonMethods.IsDate(activateDate) && cCommonMethods.IsTime(activateTime))
                    {
                        // All six values were read before any write, so the move uses the values
                        // as they were on entry. Example: activate pair A with a valid sub-acute
                        // pair S leaves S in FK30305/FK30306 and A in FK30307/FK30308.
                        bool isUpdate = false;
                        if (cCommonMethods.IsDate(subAcuteAdmitDate) && cCommonMethods.IsTime(subAcuteAdmitTime))
                        {
                            record.SetSystemValue("FK30305", 1, subAcuteAdmitDate);
                            record.SetSystemValue("FK30306", 1, subAcuteAdmitTime);
                            isUpdate = true;
                        }
                        else if (cCommonMethods.IsDate(escId) && cCommonMethods.IsTime(escName))
                        {
                            record.SetSystemValue("FK30305", 1, escId);
                            record.SetSystemValue("FK30306", 1, escName);
                            isUpdate = true;
                        }
                        if (isUpdate)
                        {
                            record.SetSystemValue("FK30307", 1, activateDate);
                            record.SetSystemValue("FK30308", 1, activateTime);
                        }
                    }
                    //PreAcuteAdmitDaysCount
                    if (record.GetValidateValue("FK30408", 1).Trim().Length == 0)
                    {                        
                        record.SetInterfaceInValue("FK30408", 1, "1");
                    }
                    //SubAcuteConfirmationCode
                    if (record.GetValidateValue("FK30417", 1).Trim().Length == 0)
                    {
                        record.SetInterfaceInValue("FK30417", 1, "Y");
                    }
                }
                else
                {
                    // A non-matching classification clears FK30307 and FK30308 on every A04, A03
                    // or A08.
                    record.SetSystemValue("FK30307", 1, "");
                    record.SetSystemValue("FK30308", 1, "");
                }
                //Alternate Level of Care/Experimental Activation Date
                //IPISC - Criteria for section
                //900766: Only update the field FK30513 when it is empty.
                if (record.GetValidateValue("FK30513", 1).Trim().Length == 0 &&
                   cCommonMethods.IsDate(record.GetValidateValue("FK30510", 1)) &&
                   cCommonMethods.IsTime(record.GetValidateValue("FK30511", 1))
                   )
                {//ALC/Experimental Activation Date
                    record.SetInterfaceInValue("FK30513", 1, "11003");  //900795
                }
            }

            //2) Arrival mode
            string sArrivalMode = record.GetValidateValue("FK30202",1).Trim();
            // Applies to any event. A value already present in either FK30214 or FK30215 blocks
            // the copy, and so does an arrival mode that is empty or "N".
            if (sArrivalMode.Length > 0 && sArrivalMode != "N" &&
                record.GetValidateValue("FK30214",1).Trim().Length == 0 &&
                record.GetValidateValue("FK30215",1).Trim().Length == 0 &&
                cCommonMethods.IsDate(record.GetValidateValue("FK30210",1)))
            {
                record.SetInterfaceInValue("FK30214",1,record.GetValidateValue("FK30210",1));
                record.SetInterfaceInValue("FK30215",1,"99:99");
            }
            //3) sdd admitData whrn admitDate does not exist and sdd is not equal 61 or 62 or 63
            if (eventIdentifier == "A03" || eventIdentifier == "A08")
            {
                var sdd = record.GetValidateValue("FK30409", 1).Trim();
                // Codes 61, 62 and 63, an empty code, or any existing FK30502 or FK30503 value
                // block the copy.
                if (sdd.Length > 0 && sdd != "61" && sdd != "62" && sdd != "63" &&
                    record.GetValidateValue("FK30502", 1).Trim().Length == 0 &&
                    record.GetValidateValue("FK30503", 1).Trim().Length == 0 &&
                    cCommonMethods.IsDate(record.GetValidateValue("FK30210", 1))
                    )
                {
                    record.SetInterfaceInValue("FK30502", 1, record.GetValidateValue("FK30210", 1));
                    record.SetInterfaceInValue("FK30503", 1, "99:99");
                }
            }

            //Set ProvincialCode base on HCNLastHCN
            int hcnPrefix = cCommonMethods.ParseInteger(record.GetValidateValue("FK30107", 1));
            if (record.GetValidateValue("FK30104", 1).Trim().Length == 0)
            {
                string sProvincialCode = "";
                if (hcnPrefix >= 101 && hcnPrefix <= 5042)
                {
                    sProvincialCode = "ON";
                }
                else if (hcnPrefix == 5100)
                {
                    sProvincialCode = "QC";
                }
                else if (hcnPrefix == 5200)
                {
                    sProvincialCode = "MB";
                }
                else if (hcnPrefix == 5300)
                {
                    sProvincialCode = "AB";
                }
                else if (hcnPrefix == 5400)
                {
                    sProvincialCode = "BC";
                }
                else if (hcnPrefix == 5500)
                {
                    sProvincialCode = "NB";
                }
                else if (hcnPrefix == 5600)
                {
                    sProvincialCode = "NL";
                }
                else if (hcnPrefix == 5700)
                {
                    sProvincialCode = "NT";
                }
                else if (hcnPrefix == 5710)
                {
                    sProvincialCode = "NU";
                }
                else if (hcnPrefix == 5800)
                {
                    sProvincialCode = "NS";
                }
                else if (hcnPrefix == 5900)
                {
                    sProvincialCode = "PE";
                }
                else if (hcnPrefix == 6000)
                {
                    sProvincialCode = "SK";
                }
                else if (hcnPrefix == 6100)
                {
                    sProvincialCode = "YT";
                }
                else if (hcnPrefix > 6200)
                {
                    sProvincialCode = "OC";
                }
                if (sProvincialCode.Length > 0)
                {
                    record.SetInterfaceInValue("FK30104",1,sProvincialCode);
                }
            }

            // Runs last and for every event, after all the occurrence-1 rules.
            RepeatConsult(layout, record, transmission);
        }

        /// <summary>
        /// Copies every repetition of each repeater-enabled HL7 field into successive record
        /// occurrences of its field key. Each element must be a LayoutElement with an
        /// HL7MappingSource, and the transmission must be an HL7Transmission, because the as-cast
        /// results are used without a check.
        /// </summary>
        private void RepeatConsult(ILayout layout, IWinRecsRecord record, ITransmission transmission)
        {
            IEnumerable<ILayoutElement> repeatedLayoutElements = layout.LayoutElements.Where(e => e.IsRepeaterSupported).ToList();
            foreach (ILayoutElement currentLayoutElement in repeatedLayoutElements)
            {
                LayoutElement le = currentLayoutElement as LayoutElement;
                string fieldKey = le.GetFieldKey();
                LORLANIX.HL7.HPath path = (le.Source as MappingSource.HL7MappingSource).Path;

                // Only the first segment set of the path's segment is read. A missing segment or
                // field yields null, and the element is then skipped.
                LORLANIX.HL7.SegmentSet segmentSet = (transmission as Transmission.HL7Transmission).Data.Segment(path)?.SegmentSet(1);
                LORLANIX.HL7.Field f = segmentSet?.Field(path);

                // A null or zero repeat count skips the element.
                int? repeatCount = f?.RepeatCount;
                if (repeatCount.HasValue && repeatCount > 0)
                {
                    int i = 1;
                    var rx = f.Repeats();
                    foreach (var rep in rx)
                    {
                        int c = path.Component;
                        string val = rep.GetValue(c);
                        string fieldKeyNew = fieldKey;
                        // Repetition i, counting from 1, maps to the occurrence SetUpOccurrence
                        // returns for that index. The value is written only if that occurrence
                        // exists afterwards.
                        int next = record.SetUpOccurrence(fieldKeyNew, i, out _);
                        if (record.OccurrenceExists(fieldKeyNew, next))
                        {
                            // For these keys, one timestamp component feeds both a date and a time
                            // field. Date keys keep its leading eight characters and time keys a
                            // four-character slice, and each is then reformatted.
                            if (fieldKeyNew== "FK31503" || fieldKeyNew == "FK31507")
                            {
                                val = cCommonMethods.FormatDateFlat(cCommonMethods.Left(val, 8));
                            }
                            else if (fieldKeyNew == "FK31504" || fieldKeyNew == "FK31508")
                            {
                                val = cCommonMethods.FormatTimeFlat(cCommonMethods.SubString(val, 8, 4));
                            }
                            record.SetInterfaceInValue(fieldKeyNew, next, val);
                        }
                        i = i + 1;
                    }
                }
            }
        }
    }

    /// <summary>
    /// Maintains the DAD patient-service transfer occurrences. An A01 fills only organization and
    /// unit on occurrence 1. A03 and A08 write into the last FK10903 occurrence and align the
    /// previous occurrence's leave values. Other events do nothing.
    /// </summary>
    internal class cLayoutPostFillPatientService_HL7_DAD : LayoutPostFill, ILayoutPostFill
    {
        public override void Execute(ILayout layout, IWinRecsRecord record, ITransmission transmission)
        {
            string eventIdentifier = layout.LayoutElements["EVN"].GetValue(transmission);
            if (eventIdentifier == "A01")
            {
                // Patient registration/update - postfill
                long lDeath = cCommonMethods.ParseLong(record.GetSystemValue("FK10906", 1));
                long lTransDatasetId = cCommonMethods.ParseLong(record.GetSystemValue("FK10903", 1));
                //900223: update org & unit only when the patient class has been determined.
                if (lDeath > 0 || lTransDatasetId > 0)
                {
                    // Organization and unit come from layout elements FK10302 and FK10303 and are
                    // written only while FK10908 is blank; a missing element or empty value leaves
                    // the target as it was.
                    if (record.GetValidateValue("FK10908", 1).Trim().Length == 0)
                    {	//900251
                        string sOrg = layout.LayoutElements["FK10302"]?.GetValue(transmission).Trim();
                        string sUnit = layout.LayoutElements["FK10303"]?.GetValue(transmission).Trim();
                        if (!string.IsNullOrEmpty(sOrg))
                        {
                            record.SetInterfaceInValue("FK10908", 1, sOrg);
                        }
                        if (!string.IsNullOrEmpty(sUnit))
                        {
                            record.SetInterfaceInValue("FK10909", 1, sUnit);
                        }
                    }
                }
                return;
            }

            if (eventIdentifier != "A08" && eventIdentifier != "A03")
            {
                return;
            }

            {
                // Every write below targets this count, which is the last transfer occurrence.
                // Example: with three occurrences, occurrence 3 is filled and occurrence 2 may be
                // back-filled.
                int transDataCount = record.GetOccurrenceCount("FK10903");
                string organization = layout.LayoutElements["FK10908"]?.GetValue(transmission).Trim();
                string unit = layout.LayoutElements["FK10909"]?.GetValue(transmission).Trim();
                string leaveDate = layout.LayoutElements["FK10910"]?.GetValue(transmission).Trim();
                string leaveTime = layout.LayoutElements["FK10911"]?.GetValue(transmission).Trim();
                string admitDate = layout.LayoutElements["FK10402"]?.GetValue(transmission).Trim();
                //IPIC: A03 message with movementto =99, if leave date,time and transfer reason is empty, set the first occurrence data to leave date and time
                if (!string.IsNullOrEmpty(admitDate))
                {
                    // The fallback applies when the layout has no FK10910 element, or on A03 with
                    // an empty leave date, and only if the last occurrence already has an FK10908
                    // value. The admit date and the FK10403 time then become the leave values.
                    if (layout.LayoutElements["FK10910"] == null || (string.IsNullOrEmpty(leaveDate) && eventIdentifier == "A03"))
                    {
                        //900365: set the leave date and time when movement occurred.
                        if (!(string.IsNullOrEmpty(record.GetValidateValue("FK10908", transDataCount))))
                        {
                            leaveDate = admitDate;
                            leaveTime = layout.LayoutElements["FK10403"]?.GetValue(transmission).Trim();
                        }
                    }
                }
                string currentAdmitDate = layout.LayoutElements["FK10906"]?.GetValue(transmission).Trim();
                // Each value is written only when non-empty, so a blank or absent layout element
                // never clears a stored field.
                if (!string.IsNullOrEmpty(currentAdmitDate))
                {
                    record.SetInterfaceInValue("FK10906", transDataCount, currentAdmitDate);
                }
                string currentAdmitTime = layout.LayoutElements["FK10907"]?.GetValue(transmission).Trim();
                if (!string.IsNullOrEmpty(currentAdmitTime))
                {
                    record.SetInterfaceInValue("FK10907", transDataCount, currentAdmitTime);
                }
                string patientClass = layout.LayoutElements["FK10903"]?.GetValue(transmission).Trim();
                if (!string.IsNullOrEmpty(patientClass))
                {
                    record.SetInterfaceInValue("FK10903", transDataCount, patientClass);
                }

                if (!string.IsNullOrEmpty(organization))
                {
                    record.SetInterfaceInValue("FK10908", transDataCount, organization);
                }
                if (!string.IsNullOrEmpty(unit))
                {
                    record.SetInterfaceInValue("FK10909", transDataCount, unit);
                }
                if (!string.IsNullOrEmpty(leaveDate))
                {
                    record.SetInterfaceInValue("FK10910", transDataCount, leaveDate);
                }
                if (!string.IsNullOrEmpty(leaveTime))
                {
                    record.SetInterfaceInValue("FK10911", transDataCount, leaveTime);
                }

                // The previous occurrence's FK10910 takes the last occurrence's FK10908 when the
                // two differ and that value passes IsDate. Its FK10911 takes FK10909 when they
                // differ and that value passes IsTime. With a single occurrence, nothing is
                // back-filled.
                if (transDataCount > 1)
                {
                    string lastLeaveDate = record.GetSystemValue("FK10910", transDataCount - 1);
                    string currentAdmitDateTrimmed = record.GetSystemValue("FK10908", transDataCount);
                    if (lastLeaveDate != currentAdmitDateTrimmed && cCommonMethods.IsDate(currentAdmitDateTrimmed))
                    {
                        record.SetSystemValue("FK10910", transDataCount - 1, currentAdmitDateTrimmed);
                    }

                    string lastLeaveTime = record.GetSystemValue("FK10911", transDataCount - 1);
                    string currentAdmitTimeTrimmed = record.GetSystemValue("FK10909", transDataCount);
                    if (lastLeaveTime != currentAdmitTimeTrimmed && cCommonMethods.IsTime(currentAdmitTimeTrimmed))
                    {
                        record.SetSystemValue("FK10911", transDataCount - 1, currentAdmitTimeTrimmed);
                    }
                }
            }
        }
    }
}
