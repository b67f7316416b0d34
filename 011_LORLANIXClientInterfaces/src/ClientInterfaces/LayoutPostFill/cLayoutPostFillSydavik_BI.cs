/*
 * Fills link and volume fields on an incoming record after a layout has been applied, with one
 * post-fill class per interface, each choosing its work from the layout's module ID in Execute.
 * The IRRS classes first run two shared helpers, which stamp the record's own key as encounter ID
 * (FK700108) and link ID (FK700103) for some modules. They then search for an existing visit link
 * only while FK700103 still reads as zero, so a key set by a helper stops the search. A found link
 * also supplies encounter and module-record IDs from fixed columns of the returned DataRow. The
 * VALREFEN paths search a link from transmission values, and the HL7 class for CPI, DAD, NACRS and
 * VALREFEN ends each path in UpdateVolume, which passes the record's key and event dates on and
 * writes back the returned volume record ID.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.ClientInterfaces.Plugin;
using LORLANIX.Common;
using System;
using System.Linq;
using System.Data;

namespace LORLANIX.ClientInterfaces.LayoutPostFill
{
    /// <summary>
    /// Post-fill for the VALREFEN eSCR admission, discharge, undo and visit modules, which all
    /// route to one method; any other module ID does nothing.
    /// </summary>
    internal  class cLayoutPostFillSydavik_BI : LayoutPostFill, ILayoutPostFill
    {      
        public override void Execute(ILayout layout, IWinRecsRecord record, ITransmission transmission)
        {
            eModuleID modID = layout.ModuleId;

            switch (modID)
            {
                case eModuleID.VALREFEN_eSCR_Admission:
                case eModuleID.VALREFEN_eSCR_Discharge:
                case eModuleID.VALREFEN_eSCR_UndoAdmit:
                case eModuleID.VALREFEN_eSCR_UndoDischarge:
                case eModuleID.VALREFEN_eSCR_Visit:
                    Execute_VALREFEN(layout, record, transmission);
                    break;
            }
        }

        /// <summary>
        /// Looks up the VALREFEN link from five values read from the transmission and stores column
        /// 0 of the matched row in FK100006; when no row matches nothing is written, so FK100006
        /// keeps its value.
        /// </summary>
        private void Execute_VALREFEN(ILayout layout, IWinRecsRecord record, ITransmission transmission)
        {
            // A record already saved by a user keeps its values, so the link is only filled on
            // records not yet saved by a user.
            if (record.IsSavedByUser)
            {
                return;
            }
            // Visits are listed in Execute but are skipped here, so they never get an VALREFEN link
            // from this class.
            if (record.ModuleId == eModuleID.VALREFEN_eSCR_Visit)
            {
                return;
            }

            // The link search runs only while the record has no VALREFEN link yet. A found value is
            // stored as parsed by ParseLong.
            if (cCommonMethods.ParseLong(record.GetSystemValue("FK100006", 1)) == 0)
            {
                // The five trimmed values go to the search in this order: account, admit
                // date/time, facility, attending, disposition; the A03 HL7 path below passes only
                // the first three.
                string val1 = layout.LayoutElements["FK100107"].GetValue(transmission).Trim(); //account
                string val2 = layout.LayoutElements["FK100104"].GetValue(transmission).Trim(); //admit dt/tm
                string val3 = layout.LayoutElements["FK100908"].GetValue(transmission).Trim(); //facility
                string val4 = layout.LayoutElements["FK100114"].GetValue(transmission).Trim(); //attending
                string val5 = layout.LayoutElements["FK100127"].GetValue(transmission).Trim(); //discharge disposition
                DataRow result = cSearchRecord_GetLinkID_VALREFEN.GetLinkId(val1, val2, val3, val4, val5);

                if (result != null)
                {
                    // Column 0 is passed through ParseLong and written back in its long string
                    // form.
                    record.SetSystemValue("FK100006", 1, cCommonMethods.ParseLong(result[0].ToString()).ToString());//VALREFEN Link
                }
            }
        }
    }

    /// <summary>
    /// Post-fill for seven IRRS eSCR modules on the BI interface; each of the seven goes through
    /// ProcessIRRS.
    /// </summary>
    internal class cLayoutPostFillLORLANIX_IRRS_BI : LayoutPostFill, ILayoutPostFill
    {
        public override void Execute(ILayout layout, IWinRecsRecord record, ITransmission transmission)
        {
            eModuleID modID = layout.ModuleId;

            switch (modID)
            {
                case eModuleID.IRRS_eSCR_Diagnosis_Therapeutic_Procedure:
                case eModuleID.IRRS_eSCR_Lab_Order:
                case eModuleID.IRRS_eSCR_Lab_Result:
                case eModuleID.IRRS_eSCR_New_Born:
                case eModuleID.IRRS_eSCR_Pharm_Result:
                case eModuleID.IRRS_eSCR_Visit:
                case eModuleID.IRRS_eSCR_CPI:
                    ProcessIRRS(layout, record, transmission);
                    break;
            }
        }

        /// <summary>
        /// Reads the result status for lab and pharm results, lets the two helpers stamp encounter
        /// and link IDs, then, only while FK700103 reads as zero, searches by patient IDs, visit
        /// date/time, patient class and a link value. From the found row it copies the link, the
        /// visit date, the encounter ID and FK704410, and it finishes with result-status defaults
        /// for lab and pharm results.
        /// </summary>
        private void ProcessIRRS(ILayout layout, IWinRecsRecord record, ITransmission transmission)
        {
            if (record.IsSavedByUser)
            {
                return;
            }

            // Stays empty for every module other than lab result and pharm result, so the RT, RG
            // and FR branches below apply only to those two.
            string resultStatus = "";
            if (layout.ModuleId == eModuleID.IRRS_eSCR_Lab_Result)
            {
                resultStatus = record.GetValidateValue("FK700114", 1).Trim();
            }
            else if (layout.ModuleId == eModuleID.IRRS_eSCR_Pharm_Result)
            {
                resultStatus = record.GetValidateValue("FK700115", 1).Trim();
            }

            // Encounter ID is set before link ID, and both helpers run before the FK700103 check
            // below, so a visit or an FR result gets its own key as link and skips the search.
            cLayoutPostFill_IRRS_Set_Enc_ID.Execute(layout, record);

            cLayoutPostFill_IRRS_Set_Link_ID.Execute(layout, record);

            // Read after the helpers run; both IDs go to the search even when one of them is zero.
            long pasPatientID = cCommonMethods.ParseLong(record.GetSystemValue("FK700305", 1));
            long masterPatientIndex = cCommonMethods.ParseLong(record.GetSystemValue("FK700111", 1));

            //pre-search can place a link ID, and we dont need to do the search
            if (cCommonMethods.ParseLong(record.GetSystemValue("FK700103", 1)) == 0)
            {
                // Non-result modules use FK700113 as the link value; lab and pharm results use
                // FK703402 only for status RT or RG, and with any other status, e.g. a blank one,
                // the link value stays empty.
                string linkValue = "";
                if (layout.ModuleId != eModuleID.IRRS_eSCR_Lab_Result && layout.ModuleId != eModuleID.IRRS_eSCR_Pharm_Result)
                {
                    linkValue = record.GetSystemValue("FK700113", 1);
                }
                else if (resultStatus == "RT" || resultStatus == "RG")
                {
                    linkValue = record.GetSystemValue("FK703402", 1);
                }

                string patientClass = record.GetValidateValue("FK700110", 1);
                string extraValue = record.GetValidateValue("FK700411", 1);

                // FK700603 is taken first; when its element is missing or its value is empty,
                // FK700405 is used, and with both missing the search gets an empty string.
                string visitDateTime = layout.LayoutElements["FK700603"]?.GetValue(transmission).Trim();
                if (string.IsNullOrEmpty(visitDateTime))
                {
                    visitDateTime = layout.LayoutElements["FK700405"]?.GetValue(transmission).Trim() ?? "";
                }

                // Only status RT remaps the class: RT with class 6 searches as class 3, while RG
                // with class 6 keeps 6.
                if (resultStatus == "RT")
                {
                    if (patientClass == "5" || patientClass == "6")
                    {
                        patientClass = "3";
                    }
                }

                DataRow result = cSearchRecord_GetLinkID_IRRS.GetLinkIdRow(pasPatientID, masterPatientIndex, visitDateTime, patientClass, linkValue, extraValue);
                if (result != null)
                {
                    // The row is read by position: column 0 link ID, 1 encounter ID, 3 visit
                    // date/time, 5 module-in record ID, 6 module-in link ID.
                    long FK700103_LinkID = cCommonMethods.ParseLong(result[0].ToString());
                    record.SetSystemValue("FK700103", 1, FK700103_LinkID.ToString());

                    // The visit date from the row is copied only into an empty FK700603, so a date
                    // already on the record is kept.
                    if (record.GetSystemValue("FK700603", 1).Length == 0)
                    {
                        record.SetSystemValue("FK700603", 1, result[3].ToString());
                    }

                    // The encounter ID from the row is taken only for non-visit modules, only when
                    // FK700108 still reads as zero after the helper, and only when it is positive.
                    if (record.GetModule().ModuleElement.ModuleID != eModuleID.IRRS_eSCR_Visit && cCommonMethods.ParseLong(record.GetSystemValue("FK700108", 1)) == 0)
                    {
                        long FK700108_LinkID = cCommonMethods.ParseLong(result[1].ToString());
                        if (FK700108_LinkID > 0)
                        {
                            record.SetSystemValue("FK700108", 1, FK700108_LinkID.ToString());

                            // FK704410 is filled only while empty: either with the module-in
                            // record ID or, for older visit links, through a second lookup.
                            if (record.GetSystemValue("FK704410", 1).Length == 0)
                            {
                                //FK700006 - module link id
                                long FK700006_ModuleInLinkID = cCommonMethods.ParseLong(result[6].ToString());
                                //FK700007 - module in record id
                                string FK700007_ModuleInRecordID = result[5].ToString();

                                // When the found link came in through a module other than lab or
                                // pharm result and carries a record ID, that ID goes straight into
                                // FK704410.
                                if (FK700006_ModuleInLinkID > 0 && FK700006_ModuleInLinkID != (long)eModuleID.IRRS_eSCR_Lab_Result && FK700006_ModuleInLinkID != (long)eModuleID.IRRS_eSCR_Pharm_Result && FK700007_ModuleInRecordID.Length > 0)
                                {
                                    record.SetSystemValue("FK704410", 1, FK700007_ModuleInRecordID);
                                }
                                else if (FK700007_ModuleInRecordID.Length == 0 && FK700006_ModuleInLinkID == (long)eModuleID.IRRS_eSCR_Visit && cCommonMethods.IsDate(record.GetValidateValue("FK700603", 1)))
                                {
                                    // Reached only for a visit-module link with no record ID and a
                                    // FK700603 that IsDate accepts. A negative whole-day
                                    // difference from the fixed cutoff date triggers the encounter
                                    // lookup; Days truncates toward zero, so 18:00 on the day
                                    // before the cutoff gives 0 and is not treated as earlier.
                                    if (DateTime.Parse(record.GetValidateValue("FK700603", 1)).Subtract(DateTime.Parse("2026/04/01")).Days < 0)
                                    {
                                        DataRow IRRScihiEncounterIDRow = cSearchRecord_GetLinkID_IRRS.GetIRRScihiEncounterIDRow(FK700103_LinkID, FK700108_LinkID);
                                        // A null row or an empty first column leaves FK704410
                                        // unchanged.
                                        if (IRRScihiEncounterIDRow != null && IRRScihiEncounterIDRow[0].ToString().Length > 0)
                                        {
                                            record.SetSystemValue("FK704410", 1, IRRScihiEncounterIDRow[0].ToString());
                                        }
                                    }
                                }
                            }
                        }
                    }
                }

                // These status defaults run whether or not the search found a row, but only inside
                // the branch where FK700103 read as zero.
                if (record.ModuleId == eModuleID.IRRS_eSCR_Lab_Result)
                {
                    // For RT or FR with no encounter ID yet, FK700102 is copied into FK700108;
                    // with a blank status and FK700114 reading zero, the status is set to RG
                    // through SetInterfaceInValue rather than SetSystemValue.
                    if ((resultStatus == "RT" || resultStatus == "FR") && cCommonMethods.ParseLong(record.GetSystemValue("FK700108", 1)) == 0)
                    {
                        record.SetSystemValue("FK700108", 1, record.GetSystemValue("FK700102", 1));
                    }
                    else if (resultStatus.Length == 0 && cCommonMethods.ParseLong(record.GetSystemValue("FK700114", 1)) == 0)
                    {
                        record.SetInterfaceInValue("FK700114", 1, "RG");
                    }

                    // FR with still no link also copies FK700102 into FK700103.
                    if (cCommonMethods.ParseLong(record.GetSystemValue("FK700103", 1)) == 0 && resultStatus == "FR")
                    {
                        record.SetSystemValue("FK700103", 1, record.GetSystemValue("FK700102", 1));
                    }

                    // Repeats the RG default without the blank-status condition, so it applies
                    // whenever FK700114 reads as zero through ParseLong.
                    if (cCommonMethods.ParseLong(record.GetSystemValue("FK700114", 1)) == 0)
                    {
                        record.SetInterfaceInValue("FK700114", 1, "RG");
                    }
                }
                else if (record.ModuleId == eModuleID.IRRS_eSCR_Pharm_Result)
                {
                    // Pharm results follow the lab rules with FK700115 as the status field; unlike
                    // lab results, they have no second RG default without the blank-status
                    // condition.
                    if ((resultStatus == "RT" || resultStatus == "FR") && cCommonMethods.ParseLong(record.GetSystemValue("FK700108", 1)) == 0)
                    {
                        record.SetSystemValue("FK700108", 1, record.GetSystemValue("FK700102", 1));
                    }
                    else if (resultStatus.Length == 0 && cCommonMethods.ParseLong(record.GetSystemValue("FK700115", 1)) == 0)
                    {
                        record.SetInterfaceInValue("FK700115", 1, "RG");
                    }

                    if (cCommonMethods.ParseLong(record.GetSystemValue("FK700103", 1)) == 0 && resultStatus == "FR")
                    {
                        record.SetSystemValue("FK700103", 1, record.GetSystemValue("FK700102", 1));
                    }
                }
            }
        }
    }

    /// <summary>
    /// Stamps the record's own key as link ID FK700103 when FK700103 reads as zero, for a visit or
    /// for a lab or pharm result with status FR. It then fills FK704409 from a patient-ID lookup if
    /// that field is blank. The class is declared abstract with only a static method, so callers
    /// invoke Execute directly.
    /// </summary>
    internal abstract class cLayoutPostFill_IRRS_Set_Link_ID
    {
        public static void Execute(ILayout layout, IWinRecsRecord record)
        {

            bool isLinkingNeeded = false;
            // The module ID is taken from the record's module, not from the layout that the
            // callers switch on.
            switch (record.GetModule().ModuleElement.ModuleID)
            {
                case eModuleID.IRRS_eSCR_Visit:
                    isLinkingNeeded = true;
                    break;
                case eModuleID.IRRS_eSCR_Lab_Result:
                    // Any other result status, e.g. RT or RG, leaves linking off.
                    if (record.GetValidateValue("FK700114", 1) == "FR")
                    {
                        isLinkingNeeded = true;
                    }
                    break;

                case eModuleID.IRRS_eSCR_Pharm_Result:
                    if (record.GetValidateValue("FK700115", 1) == "FR")
                    {
                        isLinkingNeeded = true;
                    }
                    break;
            }

            // A non-zero FK700103 is kept; e.g. a visit with record key 512 and FK700103 reading
            // zero gets "512".
            if (isLinkingNeeded && cCommonMethods.ParseLong(record.GetSystemValue("FK700103", 1)) == 0)
            {
                record.SetSystemValue("FK700103", 1, record.RecordKey.ToString());
            }

            // The patient-ID lookup runs for every module whenever FK704409 is blank after
            // trimming, whatever the linking decision above; a null row leaves the field blank.
            if (record.GetSystemValue("FK704409", 1).Trim().Length == 0)
            {
                long pasPatientID = cCommonMethods.ParseLong(record.GetSystemValue("FK700305", 1));
                long masterPatientIndex = cCommonMethods.ParseLong(record.GetSystemValue("FK700111", 1));

                DataRow result = cSearchRecord_GetLinkID_IRRS.GetIRRScihiPatientIDRow(pasPatientID, masterPatientIndex);
                if (result != null)
                {
                    record.SetSystemValue("FK704409", 1, result[0].ToString());
                }

            }
        }
    }

    /// <summary>
    /// Stamps the record's own key as encounter ID FK700108 for lab orders and visits, and for lab
    /// or pharm results with status FR or RT. A positive FK700108 is never overwritten. Like the
    /// link helper, it is declared abstract with a static method only.
    /// </summary>
    internal abstract class cLayoutPostFill_IRRS_Set_Enc_ID
    {
        public static void Execute(ILayout layout, IWinRecsRecord record)
        {
            // Returns at once when an encounter ID is already set, so the module switch runs only
            // for records without one.
            if (cCommonMethods.ParseLong(record.GetSystemValue("FK700108", 1)) > 0)
            {
                return;
            }
            bool isLinkingNeeded = false;
            switch (record.GetModule().ModuleElement.ModuleID)
            {
                case eModuleID.IRRS_eSCR_Lab_Order:
                case eModuleID.IRRS_eSCR_Visit:
                    isLinkingNeeded = true;
                    break;
                case eModuleID.IRRS_eSCR_Lab_Result:
                    if (record.GetValidateValue("FK700114", 1) == "FR" || record.GetValidateValue("FK700114", 1) == "RT")
                    {
                        isLinkingNeeded = true;
                    }
                    break;
                case eModuleID.IRRS_eSCR_Pharm_Result:
                    if (record.GetValidateValue("FK700115", 1) == "FR" || record.GetValidateValue("FK700115", 1) == "RT")
                    {
                        isLinkingNeeded = true;
                    }
                    break;
            }


            if (isLinkingNeeded)
            {
                record.SetSystemValue("FK700108", 1, record.RecordKey.ToString());
            }
        }
    }

    /// <summary>
    /// Post-fill for the same seven IRRS eSCR modules as the BI class, but driven by the HL7 event
    /// type in the EVN element instead of the result statuses.
    /// </summary>
    internal  class cLayoutPostFillLORLANIX_IRRS_HL7 : LayoutPostFill, ILayoutPostFill
    {
        public override void Execute(ILayout layout, IWinRecsRecord record, ITransmission transmission)
        {
            eModuleID modID = layout.ModuleId;

            switch (modID)
            {
                case eModuleID.IRRS_eSCR_Diagnosis_Therapeutic_Procedure:
                case eModuleID.IRRS_eSCR_Lab_Order:
                case eModuleID.IRRS_eSCR_Lab_Result:
                case eModuleID.IRRS_eSCR_New_Born:
                case eModuleID.IRRS_eSCR_Pharm_Result:
                case eModuleID.IRRS_eSCR_Visit:
                case eModuleID.IRRS_eSCR_CPI:
                    ProcessIRRS(layout, record, transmission);
                    break;
            }
        }

        /// <summary>
        /// Standard code for when the layout is either : IRRS_eSCR_Lab_Result, IRRS_eSCR_Pharm_Result, IRRS_eSCR_Lab_Order, IRRS_eSCR_Visit.
        /// These 4 data formats are similar enough that they can use the exact same code for this
        /// </summary>
        /// <param name="layout"></param>
        /// <param name="record"></param>
        private void ProcessIRRS(ILayout layout, IWinRecsRecord record, ITransmission transmission)
        {

            if (record.IsSavedByUser)
            {
                return;
            }

            // The event type decides which search runs below; types other than A01, A03 and A08
            // only get the helper stamps.
            string messageType = layout.LayoutElements["EVN"].GetValue(transmission);



            // Same helper order as the BI class: encounter ID, then link ID, then the search only
            // while FK700103 reads as zero.
            cLayoutPostFill_IRRS_Set_Enc_ID.Execute(layout, record);

            cLayoutPostFill_IRRS_Set_Link_ID.Execute(layout, record);

            //pre-search can place a link ID, and we dont need to do the search
            if (cCommonMethods.ParseLong(record.GetSystemValue("FK700103", 1)) == 0)
            {
                long pasPatientID = cCommonMethods.ParseLong(record.GetSystemValue("FK700305", 1));
                long masterPatientIndex = cCommonMethods.ParseLong(record.GetSystemValue("FK700111", 1));
                // Here FK700603 is read without the null-conditional and without the FK700405
                // fallback of the BI path.
                string visitDateTime = layout.LayoutElements["FK700603"].GetValue(transmission).Trim();

                // A01 searches only for lab orders, with patient class fixed to "3", and stores
                // only the link ID; A01 for any other module runs no search.
                if (messageType == "A01" && record.ModuleId == eModuleID.IRRS_eSCR_Lab_Order)
                {
                    DataRow result = cSearchRecord_GetLinkID_IRRS.GetLinkIdRow(pasPatientID, masterPatientIndex, visitDateTime, "3"); //inpatient/outpatient
                    if (result != null)
                    {
                        record.SetSystemValue("FK700103", 1, cCommonMethods.ParseLong(result[0].ToString()).ToString());
                    }
                }
                else if (messageType == "A03" | messageType == "A08")
                {
                    // A03 and A08 search with an empty patient class and take the link, encounter
                    // and FK704410 values from the row. Unlike the BI path, the visit date is not
                    // copied and the encounter ID is also taken for visit modules.
                    DataRow result = cSearchRecord_GetLinkID_IRRS.GetLinkIdRow(pasPatientID, masterPatientIndex, visitDateTime, "");
                    if (result != null)
                    {
                        long FK700103_LinkID = cCommonMethods.ParseLong(result[0].ToString());
                        record.SetSystemValue("FK700103", 1, FK700103_LinkID.ToString());

                        if (cCommonMethods.ParseLong(record.GetSystemValue("FK700108", 1)) == 0)
                        {
                            long FK700108_LinkID = cCommonMethods.ParseLong(result[1].ToString());
                            if (FK700108_LinkID > 0)
                            {
                                record.SetSystemValue("FK700108", 1, FK700108_LinkID.ToString());

                                if (record.GetSystemValue("FK704410", 1).Length == 0)
                                {
                                    //FK700006 - module link id
                                    long FK700006_ModuleInLinkID = cCommonMethods.ParseLong(result[6].ToString());
                                    //FK700007 - module in record id
                                    string FK700007_ModuleInRecordID = result[5].ToString();

                                    //if 700006 > 0 and its module_id is not IRRS Lab Result or IRRS Pharm Result
                                    if (FK700006_ModuleInLinkID > 0 && FK700006_ModuleInLinkID != (long)eModuleID.IRRS_eSCR_Lab_Result && FK700006_ModuleInLinkID != (long)eModuleID.IRRS_eSCR_Pharm_Result && FK700007_ModuleInRecordID.Length > 0)
                                    {
                                        record.SetSystemValue("FK704410", 1, FK700007_ModuleInRecordID);
                                    }
                                    else
                                    {
                                        //if 700006 = 0, Module ID = IRRC EScr Visit and 700603 determine if its triage or admissions
                                        if (FK700007_ModuleInRecordID.Length == 0 && FK700006_ModuleInLinkID == (long)eModuleID.IRRS_eSCR_Visit)
                                        {
                                            if (cCommonMethods.IsDate(record.GetValidateValue("FK700603", 1)))
                                            {
                                                // Same cutoff test as the BI path, written as a
                                                // whole-day count; a negative count means the
                                                // FK700603 date lies at least one full day before
                                                // the cutoff.
                                                long targetAdmitDate = (DateTime.Parse(record.GetValidateValue("FK700603", 1)).Subtract(DateTime.Parse("2026/04/01"))).Days;

                                                //admission date is before 2026/04/01
                                                if (targetAdmitDate < 0)
                                                {
                                                    DataRow IRRScihiEncounterIDRow = cSearchRecord_GetLinkID_IRRS.GetIRRScihiEncounterIDRow(FK700103_LinkID, FK700108_LinkID);
                                                    if (IRRScihiEncounterIDRow != null)
                                                    {
                                                        if (IRRScihiEncounterIDRow[0].ToString().Length > 0)
                                                        {
                                                            record.SetSystemValue("FK704410", 1, IRRScihiEncounterIDRow[0].ToString());
                                                        }
                                                    }
                                                }
                                            }
                                        }

                                    }
                                }

                            }
                        }//Modules that use the visit Link ID
                    }//found link ids from 700000 IRRS Visit

                    // The result-status default runs only on A03 and A08, after the search,
                    // whether or not a row was found; FK700114 or FK700115 is set to RG only when
                    // it reads as zero.
                    switch (record.ModuleId)
                    {
                        case eModuleID.IRRS_eSCR_Lab_Result:
                            if (cCommonMethods.ParseLong(record.GetSystemValue("FK700114", 1)) == 0)
                            {
                                record.SetInterfaceInValue("FK700114", 1, "RG");
                            }
                            break;
                        case eModuleID.IRRS_eSCR_Pharm_Result:
                            if (cCommonMethods.ParseLong(record.GetSystemValue("FK700115", 1)) == 0)
                            {
                                record.SetInterfaceInValue("FK700115", 1, "RG");
                            }
                            break;
                    }

                }
            }
        }
    }

    /// <summary>
    /// Post-fill for the employee chart module, which forwards chart and pull-list data to the
    /// pull-list update.
    /// </summary>
    internal  class cLayoutPostFillZenmeria_BI : LayoutPostFill, ILayoutPostFill
    {
        public override void Execute(ILayout layout, IWinRecsRecord record, ITransmission transmission)
        {
            switch (layout.ModuleId)
            {
                case eModuleID.Employee_Chart:
                    UpdatePullList(layout, record, transmission);
                    break;
            }
        }


        /// <summary>
        /// The chart number and pull notes are passed from the transmission untrimmed, together
        /// with six pull-list values from the record keyed by FK2060001; the update's outcome is
        /// not used here.
        /// </summary>
        private void UpdatePullList(ILayout layout, IWinRecsRecord record, ITransmission transmission)
        {
            ILayoutElement chartNumber = layout.LayoutElements["ChartNumber"];
            ILayoutElement pullNotes = layout.LayoutElements["PullNotes"];
            string chartNumberValue = chartNumber.GetValue(transmission);
            string pullnotesValue = pullNotes.GetValue(transmission);

            string pullListKey = record.GetSystemValue("FK2060001", 1);
            string pullReasonCode = record.GetSystemValue("FK2060205", 1); //ReasonCode
            string pullCreateDateTime = record.GetSystemValue("FK2060202", 1); //PullCreateDateTime
            string hospitalSector = record.GetSystemValue("FK2060203", 1);
            string pullCreateUserName = record.GetSystemValue("FK2060206", 1);
            string pullWorkstationName = record.GetSystemValue("FK2060207", 1);

            cUpdatePullList_Zenmeria.Execute(pullListKey, chartNumberValue, pullReasonCode, pullnotesValue, pullCreateDateTime, hospitalSector, pullCreateUserName, pullWorkstationName);
        }
    }

    /// <summary>
    /// Routes CPI, DAD abstracting, NACRS and VALREFEN result-link modules to their own handlers,
    /// each ending in UpdateVolume with a patient or account ID and the field that holds the volume
    /// record ID.
    /// </summary>
    internal class cLayoutPostFillZenmeria_HL7 : LayoutPostFill, ILayoutPostFill
    {
        public override void Execute(ILayout layout, IWinRecsRecord record, ITransmission transmission)
        {
            switch (layout.ModuleId)
            {
                case eModuleID.CentralPatientIndex: //CPI HL7 Message
                    Execute_CPI(layout, record, transmission);
                    break;
                case eModuleID.DAD_Abstracting_Admission:
                case eModuleID.DAD_Abstracting_Discharge:
                    Execute_DAD(layout, record, transmission);
                    break;
                case eModuleID.NACRS_eCloudyTime_First_Update:
                case eModuleID.NACRS_eCloudyTime_Update:
                case eModuleID.NACRS_eCloudyTime_Discharge:
                case eModuleID.NACRS_eCloudyTime_Discharge_Update:
                    Execute_NACRS(layout, record, transmission);
                    break;
                case eModuleID.VALREFEN_eResultLink_Single:
                case eModuleID.VALREFEN_eResultLink_Batch:
                    Execute_VALREFEN(layout, record, transmission);
                    break;
            }
        }


        /// <summary>
        /// DAD passes FK10020 as the patient ID and keeps the volume record ID in FK10021.
        /// </summary>
        private void Execute_DAD(ILayout layout, IWinRecsRecord record, ITransmission transmission)
        {
            string patientID = record.GetSystemValue("FK10020", 1);
            UpdateVolume(layout, record, transmission, patientID, "FK10021");
        }

        /// <summary>
        /// For A04, A03 and A08, a FK30403 value starting with "MD" moves the physician ID and name
        /// from FK30307/FK30308 into FK30305/FK30306 and blanks the source fields. Every event type
        /// then updates volume with FK30022 and FK30023.
        /// </summary>
        private void Execute_NACRS(ILayout layout, IWinRecsRecord record, ITransmission transmission)
        {
            string messageType = layout.LayoutElements["EVN"].GetValue(transmission);

            if (messageType == "A04" | messageType == "A03" | messageType == "A08")
            {
                var MD = record.GetValidateValue("FK30403", 1);
                // A null FK30403 skips the move.
                if (!(MD == null))
                {
                    if (cCommonMethods.Left(MD, 2) == "MD")
                    {
                        var temp_physician_id = record.GetValidateValue("FK30307", 1);
                        var temp_physician_name = record.GetValidateValue("FK30308", 1);
                        record.SetSystemValue("FK30305", 1, temp_physician_id);
                        record.SetSystemValue("FK30306", 1, temp_physician_name);
                        record.SetSystemValue("FK30307", 1, "");
                        record.SetSystemValue("FK30308", 1, "");
                    }
                }
            }

            string patientID = record.GetSystemValue("FK30022", 1);
            UpdateVolume(layout, record, transmission, patientID, "FK30023");
        }
        /// <summary>
        /// Runs the A03 link search, then the volume update keyed by account FK100107 with the
        /// volume ID in FK100109, then the A08 admission update; since A08 runs no search, it
        /// passes FK100006 as already stored on the record.
        /// </summary>
        private void Execute_VALREFEN(ILayout layout, IWinRecsRecord record, ITransmission transmission)
        {
            string messageType = layout.LayoutElements["EVN"].GetValue(transmission);
            // On A03 the VALREFEN link is searched with account, admit date/time and facility only.
            // Attending and disposition are passed empty.
            if (messageType == "A03")
            {
                string val1 = layout.LayoutElements["FK100107"].GetValue(transmission).Trim(); //account
                string val2 = layout.LayoutElements["FK100104"].GetValue(transmission).Trim(); //admit dt/tm
                string val3 = layout.LayoutElements["FK100908"].GetValue(transmission).Trim(); //facility

                DataRow result = cSearchRecord_GetLinkID_VALREFEN.GetLinkId(val1, val2, val3, "", "");

                if (result != null)
                {
                    record.SetSystemValue("FK100006", 1, cCommonMethods.ParseLong(result[0].ToString()).ToString());//VALREFEN Link
                }
            }

            // The account comes from the record, not from the trimmed transmission value used in
            // the search.
            string account = record.GetSystemValue("FK100107", 1);
            UpdateVolume(layout, record, transmission, account, "FK100109");

            // On A08 the admission is updated after the volume update, with the VALREFEN link and the
            // physician and visit fields in this fixed order.
            if (messageType == "A08")
            {
                var temp_valrefenLinkID = record.GetSystemValue("FK100006", 1);

                string[] temp_pcpFields = new string[]
                {
                    record.GetSystemValue("FK100210", 1), //Family physician id
                    record.GetSystemValue("FK100214", 1), //Family physician account id
                    record.GetSystemValue("FK100208", 1), //Admitting physician id
                    record.GetSystemValue("FK100205", 1), //Attending physician id
                    record.GetSystemValue("FK100207", 1), //Referring physician id
                    record.GetSystemValue("FK100112", 1), //Replacement account number
                    record.GetSystemValue("FK100111", 1), //Admission dt/tm
                    record.GetSystemValue("FK100110", 1), //discharge dt/tm
                    record.GetSystemValue("FK100203", 1), //Patient class id
                    record.GetSystemValue("FK100204", 1), //Admitting physician name
                    record.GetSystemValue("FK100212", 1), //physician details
                    record.GetSystemValue("FK100908", 1), //User ID
                    record.GetSystemValue("FK100114", 1), //Attending physician name
                    record.GetSystemValue("FK100115", 1), //Operator physician name
                    record.GetSystemValue("FK100118", 1), //Referring physician name
                };

                cUpdateVALREFENAdmission_Zenmeria.Execute(temp_valrefenLinkID, temp_pcpFields);
            }
        }

        /// <summary>
        /// For A01, A04, A03 and A08, removes repeated FK1602 occurrences in three passes. It then
        /// updates volume with the module data-access record key as patient ID and no volume field.
        /// </summary>
        private void Execute_CPI(ILayout layout, IWinRecsRecord record, ITransmission transmission)
        {
            string messageType = layout.LayoutElements["EVN"].GetValue(transmission);
            if (messageType == "A01" || messageType == "A04" || messageType == "A03" || messageType == "A08")
            {
                // occ starts as the FK1602 occurrence count and drops by one with each deletion in
                // the first and third passes.
                int occ = (from i in record.GetOccurrences("FK1602") select i).Count();

                // With zero or one occurrence there is nothing to de-duplicate. Other message types
                // skip the de-duplication; all of them go on to the volume update.
                if (occ > 1)
                {
                    int i;
                    // When occurrence 11 has object WK and a non-blank location, the highest of
                    // occurrences 10 down to 1 with the same object and location is deleted; e.g.
                    // if occurrences 4 and 7 both match, only 7 is removed.
                    if (occ >= 11)
                    {
                        string objectvalue = record.GetValidateValue("FK1603", 11);
                        string location = record.GetValidateValue("FK1612", 11);
                        if (objectvalue == "WK" && location.Trim().Length > 0)
                        {
                            for (i = 10; i > 0; i--)
                            {
                                if (objectvalue == record.GetValidateValue("FK1603", i) && location == record.GetValidateValue("FK1612", i))
                                {
                                    record.DeleteOccurrence("FK1602", i);
                                    occ--;
                                    break;
                                }
                            }
                        }
                    }

                    // Blank occurrences are checked from the last down to 2, so a deletion does
                    // not shift the indexes still to be checked; occurrence 1 is kept even if
                    // blank.
                    for (i = occ; i > 1; i += -1)
                    {
                        if (record.OccurrenceBlank("FK1602", i))
                        {
                            record.DeleteOccurrence("FK1602", i);
                        }
                    }

                    // For each occurrence with an object or loc-object value, the first later
                    // occurrence with equal FK1603, FK1604 and FK1612 is found. When i is 1 the
                    // later duplicate is deleted; otherwise occurrence i itself is deleted and i
                    // is stepped back, so the occurrence that moved into slot i is checked next.
                    // E.g. if 2 and 4 match, 2 is deleted and the former 3 is checked at slot 2.
                    for (i = 1; i < occ; i++)
                    {
                        bool deletedFirst = false;
                        string objectvalue = record.GetValidateValue("FK1603", i);
                        string locobject = record.GetValidateValue("FK1604", i);
                        string location = record.GetValidateValue("FK1612", i);
                        if (objectvalue.Trim().Length > 0 || locobject.Trim().Length > 0)
                        {
                            for (int j = i + 1; j <= occ; j++)
                            {
                                if (objectvalue == record.GetValidateValue("FK1603", j) && locobject == record.GetValidateValue("FK1604", j) && location == record.GetValidateValue("FK1612", j))
                                {
                                    int k = i;
                                    if (i == 1)
                                    {
                                        k = j;
                                    }
                                    record.DeleteOccurrence("FK1602", k);
                                    if (i > 1)
                                    {
                                        deletedFirst = true;
                                    }
                                    occ--;
                                    break;
                                }
                            }
                        }
                        if (!deletedFirst)
                        {
                            continue;
                        }
                        i--;
                    }
                }
            }
            // Runs for every event type, including those that skip the de-duplication; with an
            // empty volume key, UpdateVolume sends volume ID 0 and, for CPI, writes nothing back.
            UpdateVolume(layout, record, transmission, record.GetModule().ModuleDataAccess.RecordKey.ToString(), "");
        }

        /// <summary>
        /// Sends one volume update for the record and, unless it is a CPI record, stores a new
        /// positive volume record ID in volumeKey. Layouts 12101, 12103 and 12106 skip the update,
        /// 12104 sends DSE with the admit date as both dates, 12105 uses today's date for both, and
        /// any other layout sends Reser/Nouveau with the admit and discharge dates from the
        /// transmission.
        /// </summary>
        private void UpdateVolume(ILayout layout, IWinRecsRecord record, ITransmission transmission, string patientID, string volumeKey)
        {
            switch (layout.LayoutId)
            {
                case 12101:
                case 12103:
                case 12106:
                    return;
            }

            string eventDateTime = "";
            string admitDateTime = "";
            string transactionCode = ""; //Eg: DSE RESER, DSE NOUVEAU
            string transactionLabel = ""; //Eg: RESER, NOUVEAU

            if (layout.LayoutId == 12104) //handling for surgery discharge (DSE)
            {
                transactionCode = "DSE";
                transactionLabel = "DSE";
                eventDateTime = layout.LayoutElements["VH_Visit.AdmitDate.1"].GetValue(transmission);
                admitDateTime = eventDateTime;

            }
            else
            {
                transactionCode = "Reser"; //these transactionCode options need to be specifically "Reser", "Nouveau"
                transactionLabel = "Nouveau";

                switch (layout.LayoutId)
                {
                    case 12105: //since there are no times, using todays date for it, to add the DSE date, instead of 00:00
                        eventDateTime = cCommonMethods.GetDateFormatWithBackSlash();
                        admitDateTime = eventDateTime;
                        break;
                    default:
                        eventDateTime = layout.LayoutElements["VH_Visit.AdmitDate.1"].GetValue(transmission);
                        admitDateTime = layout.LayoutElements["VH_Visit.DischargeDate.1"].GetValue(transmission);
                        // The discharge date falls back to the admit date when it is null or
                        // empty, so the second date is empty only when both are.
                        if (string.IsNullOrEmpty(admitDateTime))
                        {
                            admitDateTime = eventDateTime;
                        }
                        break;
                }
            }

            // Five positional fields: the module type as its integer value, the event date, the
            // second date, the transaction code and the label.
            string[] userFields = new string[]
            {
                Convert.ToString((int)record.GetModule().ModuleElement.ModuleType),
                eventDateTime, //Admission Date Time
                admitDateTime, //Discharge Date Time
                transactionCode, //"Reser"
                transactionLabel //"Nouveau"
            };

            // CPI records send link ID 0; every other record sends its own record key.
            string linkID = record.ModuleId == eModuleID.CentralPatientIndex ? "0" : record.RecordKey.ToString();
            // An empty volumeKey gives ID 0 without reading the record; e.g. DAD with FK10021
            // holding "37" sends 37.
            long volumeRecordID = cCommonMethods.ParseLong(volumeKey.Length == 0 ? "0" : record.GetSystemValue(volumeKey, 1));
            long result = cUpdateVolume.Execute(patientID, linkID, volumeRecordID, userFields);

            // The result is written only when it is positive, the record is not CPI, and the value
            // differs: sending 0 and getting 88 stores "88", getting 37 back for 37 writes
            // nothing, and a result of 0 or less leaves the field as it is.
            if (result > 0 && record.ModuleId != eModuleID.CentralPatientIndex && volumeRecordID != result)
            {
                record.SetSystemValue(volumeKey, 1, result.ToString());
            }
        }
    }
}
