using System;

using System.Data;   // for GetLinkID

using LORLANIX.ClassInterfaces;
using LORLANIX.ClientInterfaces.Plugin;   // IWinRecsPlugin etc
using LORLANIX.HL7.LayoutPostFill;
using LORLANIX.Common;

namespace LORLANIX.ClientInterfaces.LayoutPostFill
{
    /// <summary>
    /// Post-fill hook for HL7 messages that routes the record to CCRS, VALREFEN or IRRS handling by the
    /// layout's module. Modules not listed fall through with no change.
    /// </summary>
    class cLayoutPostFillTorbeRo_HL7 : LayoutPostFill, ILayoutPostFill
    {
        public override void Execute(ILayout layout, IWinRecsRecord record,
                                      ITransmission transmission)
        {
            switch (layout.ModuleId)   //Guarenteed Non-Zero
            {
                case eModuleID.CurrentCCRS_0A:
                case eModuleID.CCRSMaster:
                case eModuleID.CCRSMasterContinuingCare:
                case eModuleID.CCRSMasterMental:
                case eModuleID.CCRSMasterEmerg:
                case eModuleID.CCRSMasterEmergOther:
                case eModuleID.CCRSMasterACTT:
                case eModuleID.CCRSMasterRAH:
                case eModuleID.CCRSMasterMentalRAH:
                case eModuleID.CCRSMasterMentalGLH:
                    ProcessCCRS(layout, record, transmission);
                    break;
                case eModuleID.CurrentVALREFEN_Admit:
                case eModuleID.VALREFENMaster:
                    ProcessVALREFEN(layout, record, transmission);
                    break;
                case eModuleID.CurrentIRRS_01:
                case eModuleID.IRRSMasterContinuingCare:
                case eModuleID.IRRSMasterContinuingCareRTC:
                case eModuleID.IRRSMasterContinuingCarePGH:
                case eModuleID.IRRSMasterContinuingCarePGHRTC:
                    ProcessIRRS(layout, record, transmission);
                    break;
            }
        }

        /// <summary>
        /// CCRS handling applies only to interface-driven fills. A01/A08 on the listed CCRS modules
        /// set the payment flag when the responsible payment is "U". A03 looks up the admission
        /// link and copies its LinkID, date and time onto the record.
        /// </summary>
        private void ProcessCCRS(ILayout layout, IWinRecsRecord record, ITransmission transmission)
        {
            if (record.IsSavedByUser || record.IsSavedByBatchInterface)  //Message into record maintenance/batch maint (Not insurance check)
            {
                return;
            }
            string EVN = layout.LayoutElements["EVN"].GetValue(transmission);
            if (EVN == "A01" || EVN == "A08")
            {
                // Only these CCRS modules take the payment flag. The Mental, ContinuingCare, RAH
                // and GLH variants reach this method but return here.
                if (record.ModuleId != eModuleID.CCRSMasterEmerg && record.ModuleId != eModuleID.CCRSMasterEmergOther && record.ModuleId != eModuleID.CCRSMasterACTT && record.ModuleId != eModuleID.CCRSMaster && record.ModuleId != eModuleID.CurrentCCRS_0A)
                {
                    return;
                }
                // The value is trimmed and upper-cased, so " u" and "U" both set the flag.
                string RespPayment = layout.LayoutElements["ResponsiblePayment"].GetValue(transmission).Trim().ToUpper();
                if (RespPayment == "U")
                {
                    record.SetInterfaceInValue("FK200232", 1, "Y");
                }
            }
            else if (EVN == "A03")
            {
                string ACCT = layout.LayoutElements["FK200211"].GetValue(transmission).Trim();
                string MRN = layout.LayoutElements["FK200140"].GetValue(transmission).Trim();
                string VisitDt = layout.LayoutElements["FK200302"].GetValue(transmission).Trim();

                // The lookup uses account, MRN and visit date, with the last two criteria left
                // empty. A null row means no earlier admission was found, and the record is left
                // unlinked.
                DataRow LinkRow = cSearchRecord_GetLinkID_CCRS.GetLinkIdRow(ACCT, MRN, VisitDt, "", "");
                if (LinkRow != null)
                {
                    // ParseLong normalises the LinkID text. The date and time columns are copied
                    // through as they come.
                    record.SetSystemValue("FK200006", 1, cCommonMethods.ParseLong(LinkRow[0].ToString()).ToString());  //FK200006 LinkID
                    record.SetSystemValue("FK200110", 1, (LinkRow[1]).ToString());  //use messages date values
                    record.SetSystemValue("FK200212", 1, (LinkRow[2]).ToString());  //use messages time values
                }
            }
        }

        /// <summary>
        /// IRRS handling for interface-driven fills. It sets the accountability flag, finds the
        /// admission link when none is stored, seeds the initial stage for the PGH modules, and
        /// clears the hospital code unless this is an online form.
        /// </summary>
        private void ProcessIRRS(ILayout layout, IWinRecsRecord record, ITransmission transmission)
        {
            if (record.IsSavedByUser || record.IsSavedByBatchInterface)  //Message into record maintenance/batch maint (Not insurance check)
            {
                return;
            }
            string EVN = layout.LayoutElements["EVN"].GetValue(transmission);
            string RespPayment;
            if (EVN == "A01" || EVN == "A08" || EVN == "A03")
            {
                // This list includes IRRSMasterContinuingCareRAH, which Execute never routes here.
                // On A01/A08/A03 any other module returns before the link lookup and the
                // hospital-code step.
                if (record.ModuleId != eModuleID.CurrentIRRS_01 && record.ModuleId != eModuleID.IRRSMasterContinuingCare && record.ModuleId != eModuleID.IRRSMasterContinuingCareRTC && record.ModuleId != eModuleID.IRRSMasterContinuingCareRAH && record.ModuleId != eModuleID.IRRSMasterContinuingCarePGH && record.ModuleId != eModuleID.IRRSMasterContinuingCarePGHRTC)
                {
                    return;
                }
                RespPayment = layout.LayoutElements["ResponsiblePayment"].GetValue(transmission).Trim().ToUpper();
                if (RespPayment == "U")
                {
                    record.SetInterfaceInValue("FK700362", 1, "1");  //Accountability indicator
                }
            }
            // Only look for a link when the stored LinkID parses to 0, so an existing link is
            // never overwritten.
            if (cCommonMethods.ParseLong(record.GetSystemValue("FK700103",1)) == 0) //LinkID
            {
                //look for ACCTNbr/MRN, then ACCTNbr/HN match   VisitDate is null
                long MRN = cCommonMethods.ParseLong(record.GetSystemValue("FK700305",1));
                long ACCTNbr = cCommonMethods.ParseLong(record.GetSystemValue("FK700111",1));
                string HealthNumber = layout.LayoutElements["FK700603"].GetValue(transmission).Trim();//Health Number
                // An RTC admission searches with the "3" criterion. A03/A08 search without it and
                // also take the ClientID from the second column.
                if (EVN == "A01" && record.ModuleId == eModuleID.IRRSMasterContinuingCareRTC)
                {
                    DataRow LinkRow = cSearchRecord_GetLinkID_IRRS.GetLinkIdRow(MRN, ACCTNbr, HealthNumber, "3");
                    if (LinkRow != null)
                    {
                        record.SetSystemValue("FK700103", 1, cCommonMethods.ParseLong(LinkRow[0].ToString()).ToString());  //LinkID
                    }
                }
                else if (EVN == "A03" || EVN == "A08")  //find the admission link
                {
                    DataRow LinkRow = cSearchRecord_GetLinkID_IRRS.GetLinkIdRow(MRN, ACCTNbr, HealthNumber, "");
                    if (LinkRow != null)
                    {
                        record.SetSystemValue("FK700103", 1, cCommonMethods.ParseLong(LinkRow[0].ToString()).ToString());  //LinkID
                        record.SetSystemValue("FK700108", 1, cCommonMethods.ParseLong(LinkRow[1].ToString()).ToString());  //ClientID
                    }
                    // The stage field is checked as a number, so a blank or non-numeric value
                    // counts as 0 and gets "RG".
                    if (record.ModuleId == eModuleID.IRRSMasterContinuingCarePGH)  //populate initial stage choice - otherwise get error on the screen
                    {
                        if (cCommonMethods.ParseLong((record.GetSystemValue("FK700114", 1))) == 0)
                        {
                            record.SetInterfaceInValue("FK700114", 1, "RG");
                        }
                    }
                    else if (record.ModuleId == eModuleID.IRRSMasterContinuingCarePGHRTC)  //populate initial stage choice - otherwise get error on the screen
                    {
                        if (cCommonMethods.ParseLong((record.GetSystemValue("FK700115", 1))) == 0)
                        {
                            record.SetInterfaceInValue("FK700115", 1, "RG");
                        }
                    }
                }
            }
            // Runs for every event that gets past the early return, including events other than
            // A01/A08/A03.
            if (record.GetValidateValue("FK700304", 1) != "ON"    //Not Online Form
                && record.GetValidateValue("FK700303", 1).Trim().Length > 0)  //But hospital code was filled in
            {
                record.SetSystemValue("FK700303", 1, "");  //Clear Hospital Code - will leave if Online Form 
            }
        }

        /// <summary>
        /// VALREFEN handling. Module and save-origin checks come first, then the family fields are set
        /// on a "U" payment, and A03 copies the admission LinkID.
        /// </summary>
        private void ProcessVALREFEN(ILayout layout, IWinRecsRecord record, ITransmission transmission)
        {
            // This list also allows VALREFEN mental-health and DCM modules, though Execute only routes
            // VALREFEN and VALREFENMaster here.
            if (record.ModuleId != eModuleID.CurrentVALREFEN_Admit && record.ModuleId != eModuleID.VALREFENMaster && record.ModuleId != eModuleID.VALREFENMasterMentalHealth_AD && record.ModuleId != eModuleID.VALREFENMasterMentalHealth_Child && record.ModuleId != eModuleID.VALREFENMasterDCM)
            {
                return;
            }
            if (record.IsSavedByUser || record.IsSavedByBatchInterface)   //Message into record maintenance/batch maint (Not insurance check)
            {
                return;
            }

            string EVN = layout.LayoutElements["EVN"].GetValue(transmission);
            if( EVN == "A01" || EVN == "A08" || EVN =="A03")
            {
                //Payment
                if (layout.LayoutElements["ResponsiblePayment"].GetValue(transmission).Trim().ToUpper() == "U")
                {
                    /*
                        Zenlano VALREFEN Family  Last name, first initial 101021 [ReportTo]  -70
                        Zenlano VALREFEN Pt Family Last name, first initial 101022 [ReferTo] 
                        Zenlano VALREFEN Attending/Pt Family Last name, first initial 101030 [ByProvFIN]  -70
                        Zenlano VALREFEN Family initial 101023 [ReportTo] 
                        Zenlano VALREFEN Pt Family initial 101024 [ReferTo]  -70
                        Zenlano VALREFEN Pt Family Attending initial 101031 [ByProvFIN]  -70
                        Zenlano VALREFEN Pt Family Type 101025 [ReportTo]  -70
                        Zenlano VALREFEN Pt Family Type 101026 [ReferTo]  -70
                        Zenlano VALREFEN Pt Family Address 101027 [ReportTo]  -70
                        Zenlano VALREFEN Pt Family Address 101028 [ReferTo]  -70
                        Zenlano VALREFEN Attending/Pt Family Address 101032 [ByFIN]  -70
                        Zenlano VALREFEN Pt Family Messages 101029 [ReferTo]  -70
                    */
                    record.SetInterfaceInValue("FK101021", 1, "-70"); //family
                    // All ten family fields listed in the comment above get -70. 101031 and 101032
                    // appear in that list but are not set.
                    record.SetInterfaceInValue("FK101022", 1, "-70"); //family
                    record.SetInterfaceInValue("FK101023", 1, "-70"); //family
                    record.SetInterfaceInValue("FK101024", 1, "-70"); //family
                    record.SetInterfaceInValue("FK101025", 1, "-70"); //family
                    record.SetInterfaceInValue("FK101026", 1, "-70"); //family
                    record.SetInterfaceInValue("FK101027", 1, "-70"); //family
                    record.SetInterfaceInValue("FK101028", 1, "-70"); //family
                    record.SetInterfaceInValue("FK101029", 1, "-70"); //family
                    record.SetInterfaceInValue("FK101030", 1, "-70"); //family
                }
                if (EVN == "A03")//Get InterventionID for cancel
                {
                    string ACCT = layout.LayoutElements["FK100107"].GetValue(transmission).Trim();
                    string MRN = layout.LayoutElements["FK100104"].GetValue(transmission).Trim();
                    string VALREFENVisitType = layout.LayoutElements["FK100908"].GetValue(transmission).Trim();

                    // Account, MRN and VALREFEN visit type identify the visit being closed. If no row
                    // is found, FK100006 keeps its value.
                    DataRow LinkRow = cSearchRecord_GetLinkID_VALREFEN.GetLinkId(ACCT, MRN, VALREFENVisitType, "", "");
                    if (LinkRow != null)
                    {
                        record.SetSystemValue("FK100006", 1, cCommonMethods.ParseLong(LinkRow[0].ToString()).ToString());  //FK100006 LinkID
                    }
                }
            }
        }
    }
}
