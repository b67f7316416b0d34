using System;


using System.Data;
using LORLANIX.ClientInterfaces.Plugin;

namespace LORLANIX.ClientInterfaces.LayoutPostFill
{
    /// <summary>
    /// This class implements an event procedure that will be executed after a layout has been run for SydaNo.
    /// </summary>
    /// <remarks>An event procedure is an optional, user-defined procedure that is automatically called by WinRecs.
    /// This enables a programmer to "extend" the regular functionality of a form to do such extra jobs as:
    /// (i) Data validation (post-edits);
    /// (ii) Copying interface fields to system fields (e.g. problem list physician to most responsible physician system value); and
    /// (iii) Completing system values for derived fields, and translating from source system values to MDS values.
    /// Event procedures are defined by the programmer, (corresponding one-to-one with events written in a software specification),
    /// and must be installed in WinRecs.dll before the application is executed.</remarks>
    internal class cLayoutPostFillSydaNo_HL7 : LayoutPostFill, ILayoutPostFill
    {
        /// <summary>
        /// Executes the SydaNo post-edits for the specific menu item
        /// </summary>
        /// <param name="iLayout">Instance of the Collection form that initiated the fill</param>
        /// <param name="iCurrentRecord">Represents a SydaNo record collection within which a layout was completed and the resulting record inserted or updated</param>
        /// <param name="iTransmission">Represents an HL7 transmission containing the SydaNo data</param>
        public override void Execute(ILayout iLayout, IWinRecsRecord iCurrentRecord, ITransmission iTransmission)
        {
            //Get Module for current context
            LORLANIX.ClassInterfaces.eModuleID identifiedModuleId = iLayout.ModuleId;
            // Dispatch is on the layout's module into NACRS, VALREFEN or MHRS edits; other modules get
            // nothing.
            switch (identifiedModuleId)
            {
                case LORLANIX.ClassInterfaces.eModuleID.CurrentNACRS3:
                case LORLANIX.ClassInterfaces.eModuleID.NACRSv2006:
                case LORLANIX.ClassInterfaces.eModuleID.NACRSv2007:
                case LORLANIX.ClassInterfaces.eModuleID.NACRSv2019:
                    this.Execute_NACRS(iLayout, iCurrentRecord, iTransmission);
                    break;
                case LORLANIX.ClassInterfaces.eModuleID.CurrentVALREFEN_Admit:
                case LORLANIX.ClassInterfaces.eModuleID.NRSv2006:
                    this.ProcessVALREFEN(iLayout, iCurrentRecord, iTransmission);
                    break;
                case LORLANIX.ClassInterfaces.eModuleID.CurrentMHRSA:
                case LORLANIX.ClassInterfaces.eModuleID.MHRSv2013BC:
                case LORLANIX.ClassInterfaces.eModuleID.MHRSv2016SK:
                case LORLANIX.ClassInterfaces.eModuleID.MHRSv2016ON:
                case LORLANIX.ClassInterfaces.eModuleID.MHRSv2018AB:
                    this.Execute_MHRS(iLayout, iCurrentRecord, iTransmission);
                    break;
            }
        }
        /// <summary>
        /// Execute SydaNo post-edits for layouts based on version 2006 and higher of NACRS Discharge Abstract
        /// </summary>
        /// <param name="iLayout"></param>
        /// <param name="iCurrentRecord"></param>
        /// <param name="iTransmission"></param>
        public void Execute_NACRS(ILayout iLayout, IWinRecsRecord iCurrentRecord, ITransmission iTransmission)
        {
            string eventCode = iLayout.LayoutElements["EVN"].GetValue(iTransmission);
            // IndexOf returns the match position, so A01, A04, A03 and A08 all return early;
            // the edit below runs for any other event code.
            if ((eventCode.Length == 3) && ("A01,A04,A03,A08".IndexOf(eventCode) >= 0))
            {
                return;
            }

            if (iCurrentRecord.IsSavedByUser)
            {
                return;
            }

            // Only the first five characters of FK30405 are compared against the site code.
            if (LORLANIX.Common.cCommonMethods.Left(iCurrentRecord.GetValidateValue("FK30405", 1), 5) == "71310") // Service Site
            {
                // Any value other than "1", an empty one included, is replaced with "Y".
                if (iCurrentRecord.GetValidateValue("FK30417", 1) != "1")  // Person Qualified for
                {
                    iCurrentRecord.SetInterfaceInValue("FK30417", 1, "Y");
                }
            }
        }

        /// <summary>
        /// Process MHRS specific post-edits
        /// </summary>
        /// <param name="iLayout">Instance of the Collection form that initiated the fill</param>
        /// <param name="iCurrentRecord">Represents a SydaNo record collection within which a layout was completed and the resulting record inserted or updated</param>
        /// <param name="iTransmission">Represents an HL7 transmission containing the SydaNo data</param>
        private void Execute_MHRS(ILayout iLayout, IWinRecsRecord iCurrentRecord, ITransmission iTransmission)
        {
            string eventCode = iLayout.LayoutElements["EVN"].GetValue(iTransmission);

            // Linking runs only for AB 2018 discharges whose link id FK300006 is still empty or
            // zero, so an existing link is never replaced.
            if (eventCode == "A03" && iLayout.ModuleId == LORLANIX.ClassInterfaces.eModuleID.MHRSv2018AB && LORLANIX.Common.cCommonMethods.ParseLong(iCurrentRecord.GetSystemValue("FK300006", 1)) == 0)
            {
                // Get linking record ID
                string patientChartNum = iLayout.LayoutElements["FK300103"].GetValue(iTransmission).Trim();
                string admitDate = iLayout.LayoutElements["FK300211"].GetValue(iTransmission).Trim();
                string dischargeDate = iLayout.LayoutElements["FK300401"].GetValue(iTransmission).Trim();
                string serviceSiteCode = iLayout.LayoutElements["FK300210"].GetValue(iTransmission).Trim();
                
                DataRow row = cSearchRecord_GetLinkID_MHRS.GetLinkId(patientChartNum, admitDate, dischargeDate, serviceSiteCode);
                if (row != null)
                {
                    iCurrentRecord.SetSystemValue("FK300006", 1, LORLANIX.Common.cCommonMethods.ParseLong(row[0].ToString()).ToString());
                }
            }

            // Unlike the VALREFEN path, an empty access class is not skipped; it sets the outpatient
            // flag and zeroes every other flag.
            string patientAccessClass = iLayout.LayoutElements["ResponsiblePayment"].GetValue(iTransmission).Trim().ToUpper();

            string ohip = (patientAccessClass == "OH") ? "1" : "0";
            string pelraro = (patientAccessClass == "WC") ? "1" : "0";
            // The two-letter check stops a longer code from matching part of the list; for example
            // "AB" matches but "A" is rejected.
            string traveling = (patientAccessClass.Length == 2 && "OP,AB,BC,MB,NB,NL,NS,NT,NU,PE,QC,SK".IndexOf(patientAccessClass) >= 0) ? "1" : "0";            
            string dvaa = (patientAccessClass == "DV") ? "1" : "0";
            string forignResidents = (patientAccessClass == "CZ" || patientAccessClass == "MP") ? "1" : "0";
            // "UR3" needs an exact match, since no length test applies here.
            string indigenousServices = (patientAccessClass == "SP" || patientAccessClass == "UR" || patientAccessClass == "UR3") ? "1" : "0";
            string coronars = (patientAccessClass == "OC") ? "1" : "0";
            string outPatient = (patientAccessClass.Length ==0) ? "1" : "0";            
            
            iCurrentRecord.SetInterfaceInValue("FK300315", 1, ohip);   // Insured by Province 
            iCurrentRecord.SetInterfaceInValue("FK300316", 1, pelraro);    // Purchased by employer or compensating authority
            iCurrentRecord.SetInterfaceInValue("FK300317", 1, traveling);  // Uninsured Residents from Other Provinces [or Territory]" (population-based funding)
            
            iCurrentRecord.SetInterfaceInValue("FK300318", 1, dvaa);   // Direct Federal Responsibility 
            // FK300319 is written as "0" only when it is empty or parses to zero; a nonzero value
            // is kept.
            if (LORLANIX.Common.cCommonMethods.ParseLong(iCurrentRecord.GetSystemValue("FK300319", 1)) == 0) //PatientResidencyCountry - Federal Governm
            {
                iCurrentRecord.SetInterfaceInValue("FK300319", 1, "0");
            }
            iCurrentRecord.SetInterfaceInValue("FK300320", 1, forignResidents);    // Anyone from outside Canada who is insured in a characterized plan
            
            iCurrentRecord.SetInterfaceInValue("FK300321", 1, indigenousServices); //First Nations and Inuit Health Branch
            iCurrentRecord.SetInterfaceInValue("FK300322", 1, coronars); // Other Coronor entitlement outside Canada
            iCurrentRecord.SetInterfaceInValue("FK300323", 1, outPatient);  // Out Patient

            // Update Responsible Payment code for previous cases, if exists
            if (eventCode == "A08" || eventCode == "A03")
            {
                // Update previous cases, if exists to determine wait times start at ADT and end at Discharge                                
                string [] responsiblePractitioners = new string[] { iCurrentRecord.GetSystemValue("FK300315", 1), 
                                                                    iCurrentRecord.GetSystemValue("FK300316", 1), 
                                                                    iCurrentRecord.GetSystemValue("FK300317", 1),
                                                                    iCurrentRecord.GetSystemValue("FK300318", 1),
                                                                    iCurrentRecord.GetSystemValue("FK300319", 1),
                                                                    iCurrentRecord.GetSystemValue("FK300320", 1),
                                                                    iCurrentRecord.GetSystemValue("FK300321", 1),
                                                                    iCurrentRecord.GetSystemValue("FK300322", 1),
                                                                    iCurrentRecord.GetSystemValue("FK300323", 1) };
                cUpdateMHRS_RESP.Execute(iCurrentRecord.RecordKey.ToString(), iCurrentRecord.GetSystemValue("FK300006", 1), responsiblePractitioners);                    
            }
        }

        /// <summary>
        /// Process VALREFEN specific post-edits
        /// </summary>
        /// <param name="iLayout">Instance of the Collection form that initiated the fill</param>
        /// <param name="iCurrentRecord">Represents a SydaNo record collection within which a layout was completed and the resulting record inserted or updated</param>
        /// <param name="iTransmission">Represents an HL7 transmission containing the SydaNo data</param>
        private void ProcessVALREFEN(ILayout iLayout, IWinRecsRecord iCurrentRecord, ITransmission iTransmission)
        {
            // The record's module must also be one of the VALREFEN versions, not just the layout's.
            if ((iCurrentRecord.ModuleId != LORLANIX.ClassInterfaces.eModuleID.CurrentVALREFEN_Admit && iCurrentRecord.ModuleId != LORLANIX.ClassInterfaces.eModuleID.NRSv2006 && iCurrentRecord.ModuleId != LORLANIX.ClassInterfaces.eModuleID.NRSv2014 &&
                iCurrentRecord.ModuleId != LORLANIX.ClassInterfaces.eModuleID.NRSv2014AB && iCurrentRecord.ModuleId != LORLANIX.ClassInterfaces.eModuleID.NRSv2019ON))
            {
                return;
            }
          
            if (iCurrentRecord.IsSavedByUser)
            {
                return;
            }

            //Grab the Event Code in the current transmission
            string eventCode = iLayout.LayoutElements["EVN"].GetValue(iTransmission);
            // The link lookup runs before the payer step so that an A03 update of linked cases
            // uses the FK100006 value found here.
            if (eventCode == "A03")
            {
                // Get matching BPR from previous admission with in a day than matching admit date
                // Query for matching BPR If field 36 is empty; query for a BPR with a discharge date = the arrival date of the ADT; query for a BPR with the same or blank value for the admission type; 
                // query for a BPR with the same discoce site(field 34).  (affects discharge wait times being reported only)
                string cibchi = iLayout.LayoutElements["FK100107"].GetValue(iTransmission).Trim();
                string admitDate = iLayout.LayoutElements["FK100104"].GetValue(iTransmission).Trim();
                string dischargeDate = iLayout.LayoutElements["FK100908"].GetValue(iTransmission).Trim();
     
                DataRow row = cSearchRecord_GetLinkID_VALREFEN.GetLinkId(cibchi, admitDate, dischargeDate, "", "");
                if (row != null)
                {
                    iCurrentRecord.SetSystemValue("FK100006", 1, LORLANIX.Common.cCommonMethods.ParseLong(row[0].ToString()).ToString());
                }
            }
            if (eventCode == "A01" || eventCode == "A08" || eventCode == "A03")
            {
                string patientAccessClass = iLayout.LayoutElements["ResponsiblePayment"].GetValue(iTransmission).Trim().ToUpper();
                // An empty access class leaves all payer flags and the linked-case update
                // untouched.
                if (patientAccessClass.Length > 0)
                {                    
                    string ohip = (patientAccessClass == "OH") ? "1" : "0";
                    string pelraro = (patientAccessClass == "WC") ? "1" : "0";
                    // "OP" goes to FK101023 here; in the MHRS path it counts as an out-of-province
                    // code.
                    string ofp = (patientAccessClass == "OP") ? "1" : "0";
                    string dvaa = (patientAccessClass == "DV") ? "1" : "0";
                    string forignResident = (patientAccessClass == "CF" || patientAccessClass == "MP") ? "1" : "0";
                    string indigenousServices = (patientAccessClass == "SP" || patientAccessClass == "UR" || patientAccessClass == "UR3") ? "1" : "0";
                    string blueCross = (patientAccessClass == "GI" || patientAccessClass == "GT") ? "1" : "0";
                    string coronars = (patientAccessClass == "OC") ? "1" : "0";
                    // "OH" sets both FK101021 and FK101030, so one access class can raise two
                    // flags.
                    string otherHealthCare = (patientAccessClass == "OH") ? "1" : "0"; 

                    iCurrentRecord.SetInterfaceInValue("FK101021", 1, ohip);   // Insured by Province 
                    iCurrentRecord.SetInterfaceInValue("FK101022", 1, pelraro);    // Purchased by employer or compensating authority
                    iCurrentRecord.SetInterfaceInValue("FK101023", 1, ofp);    // Uninsured Residents from Other Provinces (OFP) (population-based funding)
                    iCurrentRecord.SetInterfaceInValue("FK101024", 1, dvaa);   // Direct Federal Responsibility 
                    // FK101025 is set to "0" only when empty or zero; a nonzero stored value is
                    // kept.
                    if (LORLANIX.Common.cCommonMethods.ParseLong(iCurrentRecord.GetSystemValue("FK101025", 1)) == 0)
                    {
                        iCurrentRecord.SetInterfaceInValue("FK101025", 1, "0");   // RecordFederalResponsGovernment should be validated (0 .. 9999)
                    }
                    iCurrentRecord.SetInterfaceInValue("FK101026", 1, forignResident);    // Anyone from outside Canada who is insured in a characterized plan
                    iCurrentRecord.SetInterfaceInValue("FK101027", 1, indigenousServices); //First Nations and Indigenous Services Canada
                    iCurrentRecord.SetInterfaceInValue("FK101028", 1, blueCross);       // Blue Cross
                    iCurrentRecord.SetInterfaceInValue("FK101029", 1, coronars);        // Coroner
                    iCurrentRecord.SetInterfaceInValue("FK101030", 1, otherHealthCare);

                    // Update Responsible Payment code for previous cases, if exists
                    if (eventCode == "A08" || eventCode == "A03")
                    {
                        // Update previous cases, if exists to determine wait times start at ADT and end at Discharge                                
                        string[] responsiblePractitioners = new string[] { iCurrentRecord.GetSystemValue("FK101021", 1), 
                                                                        iCurrentRecord.GetSystemValue("FK101022", 1), 
                                                                        iCurrentRecord.GetSystemValue("FK101023", 1),
                                                                        iCurrentRecord.GetSystemValue("FK101024", 1),
                                                                        iCurrentRecord.GetSystemValue("FK101025", 1),
                                                                        iCurrentRecord.GetSystemValue("FK101026", 1),
                                                                        iCurrentRecord.GetSystemValue("FK101027", 1),
                                                                        iCurrentRecord.GetSystemValue("FK101028", 1),
                                                                        iCurrentRecord.GetSystemValue("FK101029", 1),
                                                                        iCurrentRecord.GetSystemValue("FK101030", 1) };
                        // The update of linked cases runs only when an access class was given,
                        // using FK100006 from the discharge lookup above.
                        cUpdateVALREFEN_RESP.Execute(iCurrentRecord.RecordKey.ToString(), iCurrentRecord.GetSystemValue("FK100006", 1), responsiblePractitioners);                    
                    }
                }
            }
        }

    }//end of cLayoutPostFillSydaNo_HL7
}//end of namespace
