using System;
using System.Data;
using LORLANIX.Maintenance;
using LORLANIX.DataAccess.Cache;
using LORLANIX.ClientInterfaces.Plugin;
using LORLANIX.ClassInterfaces;
using LORLANIX.Utility;
using LORLANIX.Common;
using LORLANIX.DataAccess.Cache.LookUps;

namespace LORLANIX.ClientInterfaces.LayoutPostFill
{
    /// <summary>
    /// This class implements an event procedure that will be executed after a layout has been run for Quasavel.
    /// </summary>
    /// <remarks>An event procedure is an optional, user-defined procedure that is automatically called by WinRecs.
    /// This enables a programmer to "extend" the regular functionality of a form to do such extra jobs as:
    /// (i) Data validation (post-edits);
    /// (ii) Copying interface fields to system fields (e.g. problem list physician to most responsible physician system value); and
    /// (iii) Completing system values for derived fields, and translating from source system values to MDS values.
    /// Event procedures are defined by the programmer, (corresponding one-to-one with events written in a software specification),
    /// and must be installed in WinRecs.dll before the application is executed.</remarks>
    public class cLayoutPostFillQuasavel_HL7 : LayoutPostFill
    {
        /// <summary>
        /// Executes the Quasavel post-edits for the specific menu item
        /// Post editing        
        /// </summary>
        /// <param name="iLayout">Instance of the Collection form that initiated the fill</param>
        /// <param name="iCurrentRecord">Represents a Quasavel record collection within which a layout was completed and the resulting 
        /// record inserted or updated</param>
        /// <param name="iTransmission">Represents an HL7 transmission containing the Quasavel data</param>
        public override void Execute(ILayout iLayout, IWinRecsRecord iCurrentRecord, ITransmission iTransmission)
        {
            //Get Module for current context
            LORLANIX.ClassInterfaces.eModuleID identifiedModuleId = iLayout.ModuleId;
            // Only VALREFEN layouts are routed; ProcessCCRS is never reached from this switch.
            switch (identifiedModuleId)
            {
                case eModuleID.CurrentVALREFEN_Admit:
                case eModuleID.NRSv2006:
                    this.ProcessVALREFEN(iLayout, iCurrentRecord, iTransmission);
                    break;
                default:
                    break;
            }
        }


        /// <summary>
        /// Processes the CCRS.
        /// </summary>
        /// <param name="iLayout">The layout.</param>
        /// <param name="iCurrentRecord">The current record.</param>
        /// <param name="iTransmission">The transmission.</param>
        private void ProcessCCRS(ILayout iLayout, IWinRecsRecord iCurrentRecord, ITransmission iTransmission)
        {
            // Records saved by a user keep their values; interface post-edits do not overwrite
            // them.
            if (iCurrentRecord.IsSavedByUser)
            {
                return;
            }

            //Grab the Event Code in the current transmission
            string eventCode = iLayout.LayoutElements["EVN"].GetValue(iTransmission);
            // Admit and update events set payer flags; discharge events look up the admission link
            // instead.
            if ((eventCode == "A01") || (eventCode == "A08"))
            {
                if ((iCurrentRecord.ModuleId != eModuleID.CurrentCCRS_0A) &&
                    (iCurrentRecord.ModuleId != eModuleID.CCRSv2014AB) &&
                    (iCurrentRecord.ModuleId != eModuleID.CCRSv2016BC) &&
                    (iCurrentRecord.ModuleId != eModuleID.CCRSv2017SK) &&
                    (iCurrentRecord.ModuleId != eModuleID.CCRSv2012))
                {
                    return;
                }


                // The payer text is trimmed and upper-cased, so matches below are
                // case-insensitive; an empty value leaves every payer flag as it was.
                string patientPayment = iLayout.LayoutElements["ResponsiblePayment"].GetValue(iTransmission).Trim().ToUpper();
                if (patientPayment.Length > 0)
                {
                    string ohip = (patientPayment == "OHIP") ? "Y" : "N";
                    string oop = (patientPayment == "OOP") ? "Y" : "N";
                    string federal = (patientPayment == "FEDERAL GOV") ? "Y" : "N";
                    string ifh = (patientPayment == "IFH") ? "Y" : "N";
                    string wsib = (patientPayment == "WSIB") ? "Y" : "N";
                    // Unlike the other flags, a non-match here gives an empty string rather than
                    // "N", so this field is cleared instead of set to "N".
                    string caComm = (patientPayment == "CA COMM") ? "Y" : "";
                    string specialDis = (patientPayment == "SP-CANADIAN") ? "Y" : "N";
                    string specialLump = (patientPayment == "SP-OOC") ? "Y" : "N";

                    iCurrentRecord.SetInterfaceInValue("FK200222", 1, ohip);
                    iCurrentRecord.SetInterfaceInValue("FK200223", 1, oop);
                    iCurrentRecord.SetInterfaceInValue("FK200224", 1, federal);
                    iCurrentRecord.SetInterfaceInValue("FK200226", 1, ifh);
                    iCurrentRecord.SetInterfaceInValue("FK200227", 1, wsib);
                    iCurrentRecord.SetInterfaceInValue("FK200228", 1, caComm);
                    iCurrentRecord.SetInterfaceInValue("FK200230", 1, specialDis);
                    iCurrentRecord.SetInterfaceInValue("FK200231", 1, specialLump);
                }
            }
            else if (eventCode == "A03")
            {
                string cibchi = iLayout.LayoutElements["FK200211"].GetValue(iTransmission).Trim();
                string admitDate = iLayout.LayoutElements["FK200140"].GetValue(iTransmission).Trim();
                string dischargeDate = iLayout.LayoutElements["FK200302"].GetValue(iTransmission).Trim();
                 

                // The link row gives the id, then FK200110 and FK200212 values by column position
                // 0, 1 and 2; no match leaves the link fields unchanged.
                DataRow row = cSearchRecord_GetLinkID_CCRS.GetLinkIdRow(cibchi, admitDate, dischargeDate, "", "");
                if (row != null)
                {
                    iCurrentRecord.SetSystemValue("FK200006", 1, cCommonMethods.ParseLong(row[0].ToString()).ToString());
                    iCurrentRecord.SetSystemValue("FK200110", 1, row[1].ToString());
                    iCurrentRecord.SetSystemValue("FK200212", 1, row[2].ToString());
                }
            }
        }

        /// <summary>
        /// Processes the VALREFEN.
        /// </summary>
        /// <param name="iLayout">The layout.</param>
        /// <param name="iCurrentRecord">The current record.</param>
        /// <param name="iTransmission">The transmission.</param>
        private void ProcessVALREFEN(ILayout iLayout, IWinRecsRecord iCurrentRecord, ITransmission iTransmission)
        {
            // The record's module is checked as well as the layout's, so an VALREFEN layout filling a
            // record of another module is skipped.
            if ((iCurrentRecord.ModuleId != eModuleID.CurrentVALREFEN_Admit && iCurrentRecord.ModuleId != eModuleID.NRSv2006 && iCurrentRecord.ModuleId != eModuleID.NRSv2014 &&
                iCurrentRecord.ModuleId != eModuleID.NRSv2014AB && iCurrentRecord.ModuleId != eModuleID.NRSv2019ON))
            {
                return;
            }

            if (iCurrentRecord.IsSavedByUser)
            {
                return;
            }

            //Grab the Event Code in the current transmission
            string eventCode = iLayout.LayoutElements["EVN"].GetValue(iTransmission);
            // Discharge events go through the payer step too, before the link lookup and the
            // update of linked cases.
            if ((eventCode == "A01") || (eventCode == "A08") || (eventCode == "A03"))
            {
                string patientPayment = iLayout.LayoutElements["ResponsiblePayment"].GetValue(iTransmission).Trim().ToUpper();
                //  It implements special values for OMA (-50) and PELRARO (-70) used by MOHLTC
                if (patientPayment == "-50" || patientPayment == "-70")    // for OMA (-50) and PELRARO (-70)
                {
                    iCurrentRecord.SetInterfaceInValue("FK101021", 1, patientPayment);
                    iCurrentRecord.SetInterfaceInValue("FK101022", 1, patientPayment);
                    iCurrentRecord.SetInterfaceInValue("FK101023", 1, patientPayment);
                    iCurrentRecord.SetInterfaceInValue("FK101024", 1, patientPayment);
                    iCurrentRecord.SetInterfaceInValue("FK101025", 1, patientPayment);
                    iCurrentRecord.SetInterfaceInValue("FK101026", 1, patientPayment);
                    iCurrentRecord.SetInterfaceInValue("FK101027", 1, patientPayment);
                    iCurrentRecord.SetInterfaceInValue("FK101028", 1, patientPayment);
                    iCurrentRecord.SetInterfaceInValue("FK101029", 1, patientPayment);
                    iCurrentRecord.SetInterfaceInValue("FK101030", 1, patientPayment);
                }
                else if (patientPayment.Length > 0)
                {
                    // Exactly one flag, or none for an unknown payer, becomes "1"; FK101025 and
                    // FK101028 are not written in this branch.
                    string ohip = (patientPayment == "OHIP") ? "1" : "0";
                    string wsib = (patientPayment == "WSIB") ? "1" : "0";
                    string oop = (patientPayment == "OOP") ? "1" : "0";
                    string federal = (patientPayment == "FEDERAL GOV") ? "1" : "0";
                    string ifh = (patientPayment == "IFH") ? "1" : "0";
                    string specialDis = (patientPayment == "SP-CANADIAN") ? "1" : "0";
                    string specialLump = (patientPayment == "SP-OOC") ? "1" : "0";
                    // OOP sets both FK101023 and FK101030, so one payer value can raise two flags.
                    string otherResponsibleParty = (patientPayment == "OOP") ? "1" : "0";

                    iCurrentRecord.SetInterfaceInValue("FK101021", 1, ohip);    // Provincial Insured Health Services (OHIP and other eliggibities). For Ontario MOHLTC values are added.
                    iCurrentRecord.SetInterfaceInValue("FK101022", 1, wsib);    // Purchased by the employer or compensating authority
                    iCurrentRecord.SetInterfaceInValue("FK101023", 1, oop);     // Self-pay / Uninsured residents of Canada (no other payer identified)
                    iCurrentRecord.SetInterfaceInValue("FK101024", 1, federal); // Type (1) Direct Federal Responsibility
                    iCurrentRecord.SetInterfaceInValue("FK101026", 1, ifh);     // Type (3) First Nations and Inuit Health Branch (entitled for health services as on-reserve)
                    iCurrentRecord.SetInterfaceInValue("FK101027", 1, specialDis);      // Type (4) Special Canadian Use
                    iCurrentRecord.SetInterfaceInValue("FK101029", 1, specialLump);       // Type (6) Special Non-Canadian Use Types 7 & 9 are covered by previous values
                    iCurrentRecord.SetInterfaceInValue("FK101030", 1, otherResponsibleParty);
                }

                if (eventCode == "A03")
                {
                    string cibchi = iLayout.LayoutElements["FK100107"].GetValue(iTransmission).Trim();
                    string admitDate = iLayout.LayoutElements["FK100104"].GetValue(iTransmission).Trim();
                    string dischargeDate = iLayout.LayoutElements["FK100908"].GetValue(iTransmission).Trim();
         
                    // The discharge is linked to an earlier admission by chart number, admit date
                    // and discharge date; no match leaves FK100006 as it was.
                    DataRow row = cSearchRecord_GetLinkID_VALREFEN.GetLinkId(cibchi, admitDate, dischargeDate, "", "");
                    if (row != null)
                    {
                        iCurrentRecord.SetSystemValue("FK100006", 1, cCommonMethods.ParseLong(row[0].ToString()).ToString());
                    }
                    row = null;
                }
                
                // Runs after the link lookup so that an A03 passes the newly found FK100006 with
                // the current payer values read back from the record.
                if (eventCode == "A08" || eventCode == "A03")
                {
                    // Update previous cases, if exists. e.g. A08 or A03 to determine the wait times start at ADT and end at Discharge
                    string [] responsiblePractitioners = new string[] { iCurrentRecord.GetSystemValue("FK101021", 1), 
                                                                        iCurrentRecord.GetSystemValue("FK101022", 1), 
                                                                        iCurrentRecord.GetSystemValue("FK101023", 1),
                                                                        iCurrentRecord.GetSystemValue("FK101024", 1),
                                                                        iCurrentRecord.GetSystemValue("FK101025", 1),
                                                                        iCurrentRecord.GetSystemValue("FK101026", 1),
                                                                        iCurrentRecord.GetSystemValue("FK101027", 1),
                                                                        iCurrentRecord.GetSystemValue("FK101028", 1),
                                                                        iCurrentRecord.GetSystemValue("FK101029", 1),
                                                                        iCurrentRecord.GetSystemValue("FK101030", 1) };
                    // Payer values are read back as system values, so the update sees whatever the
                    // steps above left, including fields they did not touch.
                    cUpdateVALREFEN_RESP.Execute(iCurrentRecord.RecordKey.ToString(), iCurrentRecord.GetSystemValue("FK100006", 1), responsiblePractitioners);                    
                }

            }
        }

    }//end of cLayoutPostFillQuasavel_HL7
}//end of namespace
