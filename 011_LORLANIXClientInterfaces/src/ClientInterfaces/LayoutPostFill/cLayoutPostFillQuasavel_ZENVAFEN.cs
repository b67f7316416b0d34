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
    /// Post editing of Least Invasive Test and Surgery Information and other System values for Report Generation
    /// </summary>
    /// <remarks>An event procedure is an optional, user-defined procedure that is automatically called by WinRecs.
    /// This enables a programmer to "extend" the regular functionality of a form to do such extra jobs as:
    /// (i) Data validation (post-edits);
    /// (ii) Copying interface fields to system fields (e.g. problem list physician to most responsible physician system value); and
    /// (iii) Completing system values for derived fields, and translating from source system values to MDS values.
    /// Event procedures are defined by the programmer, (corresponding one-to-one with events written in a software specification),
    /// and must be installed in WinRecs.dll before the application is executed.</remarks>
    public class cLayoutPostFillQuasavel_ZENVAFEN : LayoutPostFill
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
            // Only ZENVAFEN layouts are post-edited; every other module passes through.
            switch (identifiedModuleId)
            {
                case eModuleID.CurrentZENVAFEN_Register:
                case eModuleID.CCMv2017:
                    this.ProcessZENVAFEN(iLayout, iCurrentRecord, iTransmission);
                    break;
                default:
                    break;
            }
        }
        private void ProcessZENVAFEN(ILayout iLayout, IWinRecsRecord iCurrentRecord, ITransmission iTransmission)
        {
            if (iCurrentRecord.IsSavedByUser)
            {
                return;
            }

            // Load searched value if available to add to system value in case of adding new record
            if ((iCurrentRecord.GetModule().ModuleElement.RecordElement.RecordState == LORLANIX.ClassInterfaces.eRecordState.New) && cCommonMethods.ParseLong(iCurrentRecord.GetSystemValue("FK400204", 1)) == 0)
            {
                string bpr = iCurrentRecord.GetSystemValue("FK400020", 1);
                long seqNo = 1;
                // The next sequence is one past the highest found for the same FK400020 value;
                // with no row it starts at 1, and a found value of 4 gives 5.
                DataRow row = cSearchRecord_ZENVAFEN_Information.GetDiseaseSequenceNumber(bpr);
                if (row != null)
                {
                    seqNo = cCommonMethods.ParseLong(row[0].ToString()) +1;
                }
                // For new record assign default sequence number
                iCurrentRecord.SetSystemValue("FK400204", 1, seqNo.ToString());
                
            }

            // Query Stage and corresponding system value for On/Before 
            // String is fetched from FK400218 <Disease ICD Code>
            string diseaseCode = iCurrentRecord.GetValidateValue("FK400218", 1);
            // The referral date is both the date staging looks up against and the date used to
            // match agents below.
            string referDateZENVAFEN = iCurrentRecord.GetValidateValue("FK400202", 1);
            // Stage Description Type (this will be used to check for special staging code)
            string stageDescType = iCurrentRecord.GetValidateValue("FK400302", 1);

            // For a new record, a staging type missing from the message counts as empty even if
            // the record holds a default, so it can be filled from the lookup.
            string stageDescType2 = iLayout.LayoutElements["FK400302"].GetValue(iTransmission).Trim();
            if ((iCurrentRecord.GetModule().ModuleElement.RecordElement.RecordState == LORLANIX.ClassInterfaces.eRecordState.New) &&
                (stageDescType2.Length == 0))
            {
                stageDescType = "";
            }
            
            // Staging is looked up only for types "08", "09" or empty; any other type skips all
            // three lookups.
            if (stageDescType == "08" || stageDescType == "09" || stageDescType.Length == 0)
            {
                // Both a disease code and a valid referral date are needed; without them no
                // staging fields change.
                if (!string.IsNullOrEmpty(diseaseCode) && cCommonMethods.IsDate(referDateZENVAFEN))
                {
                    string codingOnL1C = iLayout.LayoutElements["FK400304"].GetValue(iTransmission).Trim();
                    string codingOnL2C;
                    // Stage information on or before 

                    if (!string.IsNullOrEmpty(codingOnL1C))
                    {
                        DataRow stageRow = cSearchRecord_ZENVAFEN_Information.GetStage(diseaseCode, codingOnL1C, stageDescType, referDateZENVAFEN);
                        if (stageRow != null)
                        {
                            // On a new record with no type yet, the lookup's type in column 2 is
                            // taken only if it is numerically higher than the current FK400302.
                            if ((iCurrentRecord.GetModule().ModuleElement.RecordElement.RecordState == LORLANIX.ClassInterfaces.eRecordState.New) && stageDescType.Length == 0)
                            {
                                string tempDesc = stageRow[2].ToString();
                                if (cCommonMethods.ParseInteger(tempDesc) > cCommonMethods.ParseInteger(iCurrentRecord.GetValidateValue("FK400302", 1)))
                                {
                                    iCurrentRecord.SetInterfaceInValue("FK400302", 1, tempDesc);
                                    // The local type is updated too, so later lookups in this
                                    // method use the type just found.
                                    stageDescType = tempDesc;
                                }
                            }
                            
                            long stageSourceBPR = cCommonMethods.ParseLong(stageRow[0].ToString());
                            // Source and sequence are written only for a positive source id from
                            // column 0; column 1 holds the sequence.
                            if (stageSourceBPR > 0)
                            {
                                iCurrentRecord.SetSystemValue("FK400303", 1, stageSourceBPR.ToString());
                                iCurrentRecord.SetSystemValue("FK400304", 1, cCommonMethods.ParseLong(stageRow[1].ToString()).ToString());
                            }

                            // Clinical T Board Locator
                            string stageT = iLayout.LayoutElements["FK400305"].GetValue(iTransmission).Trim();
                            // Each staging part from the message is written only when not blank,
                            // so a blank part never clears an existing value.
                            if (!string.IsNullOrEmpty(stageT))
                            {
                                iCurrentRecord.SetInterfaceInValue("FK400305", 1, stageT);
                            }

                            // H - Code ON
                            string stageH = iLayout.LayoutElements["FK400324"].GetValue(iTransmission).Trim();
                            if (!string.IsNullOrEmpty(stageH))
                            {
                                iCurrentRecord.SetInterfaceInValue("FK400324", 1, stageH);
                            }
                            // Clinical N Board Locator
                            string stageN = iLayout.LayoutElements["FK400306"].GetValue(iTransmission).Trim();
                            if (!string.IsNullOrEmpty(stageN))
                            {
                                iCurrentRecord.SetInterfaceInValue("FK400306", 1, stageN);
                            }

                            // I - Code ON
                            string stageI = iLayout.LayoutElements["FK400325"].GetValue(iTransmission).Trim();
                            if (!string.IsNullOrEmpty(stageI))
                            {
                                iCurrentRecord.SetInterfaceInValue("FK400325", 1, stageI);
                            }

                            // Overall Grouped Board Locator                            
                            string stageGrouped = iLayout.LayoutElements["FK400307"].GetValue(iTransmission).Trim();
                            if (!string.IsNullOrEmpty(stageGrouped))
                            {
                                iCurrentRecord.SetInterfaceInValue("FK400307", 1, stageGrouped);
                            }
                        }
                    }

                    // Query by optional codingOnL2C at added index
                    codingOnL2C = iLayout.LayoutElements["FK400309"].GetValue(iTransmission).Trim();
                    if (!string.IsNullOrEmpty(codingOnL2C))
                    {
                        // This lookup passes stageDescType, which may already hold the type taken
                        // from the first lookup.
                        DataRow stageRow = cSearchRecord_ZENVAFEN_Information.GetStage(diseaseCode, codingOnL2C, stageDescType, referDateZENVAFEN);
                        if (stageRow != null)
                        {
                            if ((iCurrentRecord.GetModule().ModuleElement.RecordElement.RecordState == LORLANIX.ClassInterfaces.eRecordState.New) && stageDescType.Length == 0)
                            {
                                string tempDesc = stageRow[2].ToString();
                                if (cCommonMethods.ParseInteger(tempDesc) > cCommonMethods.ParseInteger(iCurrentRecord.GetValidateValue("FK400302", 1)))
                                {
                                    iCurrentRecord.SetInterfaceInValue("FK400302", 1, tempDesc);
                                    stageDescType = tempDesc;
                                }
                            }
                            long stageSourceBPR = cCommonMethods.ParseLong(stageRow[0].ToString());
                            if (stageSourceBPR > 0)
                            {
                                iCurrentRecord.SetSystemValue("FK400308", 1, stageSourceBPR.ToString());
                                iCurrentRecord.SetSystemValue("FK400309", 1, cCommonMethods.ParseLong(stageRow[1].ToString()).ToString());
                            }

                            // Clinical T Board Locator
                            string stageT = iLayout.LayoutElements["FK400310"].GetValue(iTransmission).Trim();
                            if (!string.IsNullOrEmpty(stageT))
                            {
                                iCurrentRecord.SetInterfaceInValue("FK400310", 1, stageT);
                            }
                            // H - Code  ON
                            string stageH = iLayout.LayoutElements["FK400326"].GetValue(iTransmission).Trim();
                            if (!string.IsNullOrEmpty(stageH))
                            {
                                iCurrentRecord.SetInterfaceInValue("FK400326", 1, stageH);
                            }
                            // Clinical N Board Locator
                            string stageN = iLayout.LayoutElements["FK400311"].GetValue(iTransmission).Trim();
                            if (!string.IsNullOrEmpty(stageN))
                            {
                                iCurrentRecord.SetInterfaceInValue("FK400311", 1, stageN);
                            }
                            // I - Code ON
                            string stageI = iLayout.LayoutElements["FK400327"].GetValue(iTransmission).Trim();
                            if (!string.IsNullOrEmpty(stageI))
                            {
                                iCurrentRecord.SetInterfaceInValue("FK400327", 1, stageI);
                            }

                            // Overall Grouped Board Locator                            
                            string stageGrouped = iLayout.LayoutElements["FK400312"].GetValue(iTransmission).Trim();
                            if (!string.IsNullOrEmpty(stageGrouped))
                            {
                                iCurrentRecord.SetInterfaceInValue("FK400312", 1, stageGrouped);
                            }
                        }
                    }

                    // Query by optional codingOnL3C at next added index
                    string codingOnL3C = iLayout.LayoutElements["FK400328"].GetValue(iTransmission).Trim();
                    if (!string.IsNullOrEmpty(codingOnL3C))
                    {
                        DataRow stageRow = cSearchRecord_ZENVAFEN_Information.GetStage(diseaseCode, codingOnL3C, stageDescType, referDateZENVAFEN);
                        if (stageRow != null)
                        {
                            if ((iCurrentRecord.GetModule().ModuleElement.RecordElement.RecordState == LORLANIX.ClassInterfaces.eRecordState.New) && stageDescType.Length == 0)
                            {
                                string tempDesc = stageRow[2].ToString();
                                // Unlike the first two, this branch does not update the local
                                // type; no lookup runs after it.
                                if (cCommonMethods.ParseInteger(tempDesc) > cCommonMethods.ParseInteger(iCurrentRecord.GetValidateValue("FK400302", 1)))
                                {
                                    iCurrentRecord.SetInterfaceInValue("FK400302", 1, tempDesc);
                                }
                            }
                            long stageSourceBPR = cCommonMethods.ParseLong(stageRow[0].ToString());
                            if (stageSourceBPR > 0)
                            {
                                iCurrentRecord.SetSystemValue("FK400334", 1, stageSourceBPR.ToString());// Source BPR at index 3
                                iCurrentRecord.SetSystemValue("FK400328", 1, cCommonMethods.ParseLong(stageRow[1].ToString()).ToString()); // SeqNumber at index 3
                            }

                            // Clinical T Board Locator
                            string stageT = iLayout.LayoutElements["FK400329"].GetValue(iTransmission).Trim();
                            if (!string.IsNullOrEmpty(stageT))
                            {
                                iCurrentRecord.SetInterfaceInValue("FK400329", 1, stageT);
                            }
                            // H - Code ON
                            string stageH = iLayout.LayoutElements["FK400330"].GetValue(iTransmission).Trim();
                            if (!string.IsNullOrEmpty(stageH))
                            {
                                iCurrentRecord.SetInterfaceInValue("FK400330", 1, stageH);
                            }
                            // Clinical N Board Locator
                            string stageN = iLayout.LayoutElements["FK400331"].GetValue(iTransmission).Trim();
                            if (!string.IsNullOrEmpty(stageN))
                            {
                                iCurrentRecord.SetInterfaceInValue("FK400331", 1, stageN);
                            }
                            // I - Code ON 
                            string stageI = iLayout.LayoutElements["FK400332"].GetValue(iTransmission).Trim();
                            if (!string.IsNullOrEmpty(stageI))
                            {
                                iCurrentRecord.SetInterfaceInValue("FK400332", 1, stageI);
                            }

                            // Overall Grouped Board Locator                            
                            string stageGrouped = iLayout.LayoutElements["FK400333"].GetValue(iTransmission).Trim();
                            if (!string.IsNullOrEmpty(stageGrouped))
                            {
                                iCurrentRecord.SetInterfaceInValue("FK400333", 1, stageGrouped);
                            }
                        }
                    }
                }             
                
            }

            // Add chemo/other agent for NAACCR version 18x
            ILayoutElement fK400223 = iLayout.LayoutElements["FK400223"];
            // The agent element may be absent from the layout, so it is null-checked before
            // reading.
            if (fK400223 != null)
            {
                // The code is lower-cased here and the lookup codes are lower-cased below, so the
                // match ignores case.
                string agentOnThisHSP = fK400223.GetValue(iTransmission).Trim().ToLower();
                if (agentOnThisHSP != null && agentOnThisHSP.Length > 0)
                {
                    string drugTherapyStartDate = iCurrentRecord.GetValidateValue("FK400202", 1);  // Referral Date ZENVAFEN
                    if (drugTherapyStartDate != null && drugTherapyStartDate.Length > 0 && cCommonMethods.IsDate(drugTherapyStartDate))
                    {
                        // DateTime.Parse throws when the referral date is not empty but also not a
                        // parsable date; like staging, this step is guarded by IsDate.
                        DateTime compareDate = DateTime.Parse(drugTherapyStartDate);

                        foreach (MainLookUpRow mainLookUpRow in CachedLookUps.GetInstance().MainLookUpTable.FindByLookUpId(iCurrentRecord.GetModule().GetFieldElement("FK400223").FieldDetail.LookUpID)) // the agents lookup is FK400223's own lookup
                        {
                            // Look for matching validate code and valid record ids between the DrugTherapyStartDate - To match codes (1 ..7)
                            if (mainLookUpRow.ValidateCode.ToLower() == agentOnThisHSP && mainLookUpRow.ValidFrom <= compareDate
                                && mainLookUpRow.ValidTo >= compareDate)
                            {
                                // The record id is written only when it differs, so an unchanged
                                // value is not set again.
                                if (iCurrentRecord.GetSystemValue("FK400223", 1) != ((RecordIdRow)mainLookUpRow).RecordId.ToString())
                                {
                                    // Override MDS valid range for Team Attributing
                                    iCurrentRecord.SetSystemValue("FK400223", 1, ((RecordIdRow)mainLookUpRow).RecordId.ToString());
                                }
                                break;
                            }
                        }
                    }                    
                }
            }
        }
      
    }//end of cLayoutPostFillQuasavel_ZENVAFEN
}//end of namespace
