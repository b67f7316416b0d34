using System;


using System.Data;
using LORLANIX.ClientInterfaces.Plugin;


namespace LORLANIX.ClientInterfaces.LayoutPostFill
{
    /// <summary>
    /// This class implements an event procedure that will be executed after a layout has been run for Mitator by HL7.
    /// </summary>
    /// <remarks>An event procedure is an optional, user-defined procedure that is automatically called by WinRecs.
    /// This enables a programmer to "extend" the regular functionality of a form to do such extra jobs as:
    /// (i) Data validation (post-edits);
    /// (ii) Copying interface fields to system fields (e.g. problem list physician to most responsible physician system value); and
    /// (iii) Completing system values for derived fields, and translating from source system values to MDS values.
    /// Event procedures are defined by the programmer, (corresponding one-to-one with events written in a software specification),
    /// and must be installed in WinRecs.dll before the application is executed.</remarks>
    internal class cLayoutPostFillMitator_HL7 : LayoutPostFill, ILayoutPostFill
    {
        /// <summary>
        /// Executes the Mitator post-edits for the specific layout
        /// </summary>
        /// <param name="iLayout">Instance of the Collection form that initiated the fill</param>
        /// <param name="iCurrentRecord">Represents a Mitator record collection within which a layout was completed and the resulting record inserted or updated</param>
        /// <param name="iTransmission">Represents an HL7 transmission containing the Mitator data</param>
        public override void Execute(ILayout iLayout, IWinRecsRecord iCurrentRecord, ITransmission iTransmission)
        {
            // Dispatch is on the layout's module, not the record's; module ids outside the NACRS
            // and IRRS groups fall through with no post-edits at all.
            LORLANIX.ClassInterfaces.eModuleID identifiedModuleId = iLayout.ModuleId;
            switch (identifiedModuleId)
            {
                case LORLANIX.ClassInterfaces.eModuleID.CurrentNACRS3:
                case LORLANIX.ClassInterfaces.eModuleID.NACRSv2006:
                case LORLANIX.ClassInterfaces.eModuleID.NACRSv2007:
                case LORLANIX.ClassInterfaces.eModuleID.NACRSv2019:
                    Execute_NACRS(iLayout, iCurrentRecord, iTransmission);
                    break;
                case LORLANIX.ClassInterfaces.eModuleID.CurrentIRRS_01:
                case LORLANIX.ClassInterfaces.eModuleID.IRRSv2013:
                case LORLANIX.ClassInterfaces.eModuleID.IRRSv2014:
                case LORLANIX.ClassInterfaces.eModuleID.IRRSv2015:
                case LORLANIX.ClassInterfaces.eModuleID.IRRSv2016AB:
                case LORLANIX.ClassInterfaces.eModuleID.IRRSv2019ON:
                case LORLANIX.ClassInterfaces.eModuleID.IRRSv2019SK:
                    ProcessIRRS(iLayout, iCurrentRecord, iTransmission);
                    break;
            }
        }
        /// <summary>
        /// Execute Mitator post-edits for layouts based on version 2006 and higher of NACRS Discharge Abstract
        /// </summary>
        /// <param name="iLayout"></param>
        /// <param name="iCurrentRecord"></param>
        /// <param name="iTransmission"></param>
        public  void Execute_NACRS(ILayout iLayout, IWinRecsRecord iCurrentRecord, ITransmission iTransmission)
        {
            // Only admit (A01), discharge (A03), register (A04) and update (A08) events are
            // post-edited; any other event code, including an empty one, leaves the record
            // untouched.
            string eventCode = iLayout.LayoutElements["EVN"].GetValue(iTransmission);
            if ((eventCode != "A01") && (eventCode != "A03") && (eventCode != "A04") && (eventCode != "A08"))
            {
                return;
            }
            
            var mrp = iCurrentRecord.GetValidateValue("FK30403", 1);    //Most Responsible Provider/Service Provider
            // Only the first two characters of the provider value are compared, so any value
            // starting with "RD" takes the regional path below and skips the room and death
            // copies.
            string mrpType= LORLANIX.Common.cCommonMethods.Left(mrp,2);
            if (mrpType != "RD")
            {
                // When FK30202 is "G" the death date and time are taken from FK30204 and FK30205;
                // any other value leaves the death fields as filled.
                if (iCurrentRecord.GetValidateValue("FK30202", 1) == "G")
                {
                    iCurrentRecord.SetInterfaceInValue("FK30214", 1, iCurrentRecord.GetValidateValue("FK30204", 1));//DeathDate
                    iCurrentRecord.SetInterfaceInValue("FK30215", 1, iCurrentRecord.GetValidateValue("FK30205", 1));//DeathTime
                }
                
                // A "Y" here means the patient reached a room, so the room date and time mirror
                // the admit date and time; otherwise stale room values are blanked as system
                // values.
                if (iCurrentRecord.GetValidateValue("FK31302", 1) == "Y")        //Date/Time in patient room
                {
                    iCurrentRecord.SetInterfaceInValue("FK31305", 1, iCurrentRecord.GetValidateValue("FK30305", 1));//AdmitDate
                    iCurrentRecord.SetInterfaceInValue("FK31306", 1, iCurrentRecord.GetValidateValue("FK30306", 1));//AdmitTime
                }
                else if ((iCurrentRecord.GetValidateValue("FK31305", 1).Length > 0) || (iCurrentRecord.GetValidateValue("FK31306", 1).Length > 0))
                {
                    iCurrentRecord.SetSystemValue("FK31305", 1, "");//Date/Time in patient room
                    iCurrentRecord.SetSystemValue("FK31306", 1, "");
                }
            }
                        
            // Departure is defaulted from arrival only when both departure parts are empty and an
            // arrival date exists, so a partly filled departure is never overwritten.
            if ((iCurrentRecord.GetValidateValue("FK30307", 1).Length == 0) && (iCurrentRecord.GetValidateValue("FK30308", 1).Length == 0) && (iCurrentRecord.GetValidateValue("FK30305", 1).Length > 0))
            {
                iCurrentRecord.SetInterfaceInValue("FK30307", 1, iCurrentRecord.GetValidateValue("FK30305", 1));//DepartureDate
                iCurrentRecord.SetInterfaceInValue("FK30308", 1, iCurrentRecord.GetValidateValue("FK30306", 1));//DepartureTime
            }
            else if (iCurrentRecord.GetValidateValue("FK30305", 1).Length == 0 && iCurrentRecord.GetValidateValue("FK30306", 1).Length == 0)
            {
                // Arrival date/time missing - use the departure date/time when it is available
                if ((iCurrentRecord.GetValidateValue("FK30307", 1).Length > 0) || (iCurrentRecord.GetValidateValue("FK30308", 1).Length > 0))
                {
                    iCurrentRecord.SetInterfaceInValue("FK30305", 1, iCurrentRecord.GetValidateValue("FK30307", 1));//Arrival Date
                    iCurrentRecord.SetInterfaceInValue("FK30306", 1, iCurrentRecord.GetValidateValue("FK30308", 1));//Arrival Time
                }
            }

            //Mitator HSSA - Post-edits for ADT /RD only 
            if (eventCode =="A04" && mrpType=="RD")
            {               
                iCurrentRecord.SetInterfaceInValue("FK30408", 1, "1");//Authorization for Overnight Stay = YES
                iCurrentRecord.SetInterfaceInValue("FK30902", 1, "N");//Privileged Patient = NO
                iCurrentRecord.SetInterfaceInValue("FK30409", 1, "17");//Organized Home Care Program = RAV - To support RAV Transfer Code
                iCurrentRecord.SetInterfaceInValue("FK30202", 1, "N");//Morgue = NO
                iCurrentRecord.SetInterfaceInValue("FK30021", 1, "02");//Entry Mode = Regional
                iCurrentRecord.SetInterfaceInValue("FK30605", 1, "00016");//Service Site V9
                string depDate = iCurrentRecord.GetValidateValue("FK30210", 1);  // Depart Date
                // Date and time are joined with a space before parsing; the result depends on how
                // ParseDateTime treats an empty or malformed part.
                DateTime depDateTime = LORLANIX.Common.cCommonMethods.ParseDateTime(depDate + " " + iCurrentRecord.GetValidateValue("FK30211", 1));// Depart Time
                int fixedLOS = LORLANIX.Common.cCommonMethods.ParseInteger(iCurrentRecord.GetValidateValue("FK30822", 1));// Fixed Length of Stay
                // A positive fixed length of stay, in minutes, pushes admit past departure; for
                // example departure 23:30 with 45 minutes gives an admit time of 00:15 on the next
                // day, and depDate is replaced to match.
                if(fixedLOS > 0)
                {
                    DateTime arrdepDateTime = depDateTime.AddMinutes(fixedLOS);
                    depDate = LORLANIX.Common.cCommonMethods.GetDateFormatWithBackSlash(arrdepDateTime);
                    iCurrentRecord.SetInterfaceInValue("FK30306", 1, arrdepDateTime.ToString("HH:mm"));//Admin Time=Depart Time
                }
                else
                {
                    // With no positive fixed stay, the admit time is the raw departure time text
                    // and depDate stays the raw departure date.
                    iCurrentRecord.SetInterfaceInValue("FK30306", 1, iCurrentRecord.GetValidateValue("FK30211", 1));//Admin Time=Depart Time
                }
                // depDate holds either the shifted date from the fixed-stay branch or the original
                // departure date, so this must follow the branch above.
                iCurrentRecord.SetInterfaceInValue("FK30305", 1, depDate);//Admin Date=Depart Date
                iCurrentRecord.SetInterfaceInValue("FK30811", 1, "04");//Unit Code = Palliative Care Program
                iCurrentRecord.SetInterfaceInValue("FK30813", 1, "8");//Unit Identifier Tyoe = Discharge Event
                // Start date and time always use the unshifted departure values, even when the
                // admit values were moved by a fixed stay.
                iCurrentRecord.SetInterfaceInValue("FK30804", 1, iCurrentRecord.GetValidateValue("FK30210", 1));//Start Date=Depart Date
                iCurrentRecord.SetInterfaceInValue("FK30805", 1, iCurrentRecord.GetValidateValue("FK30211", 1));//Start Time=Depart Time
            }
        }

        /// <summary>
        /// Records already saved by a user are left alone; otherwise the shared IRRS post-fill does
        /// all the work.
        /// </summary>
        private void ProcessIRRS(ILayout iLayout, IWinRecsRecord iCurrentRecord, ITransmission iTransmission)
        {
            if (iCurrentRecord.IsSavedByUser)
            {
                return;
            }

            cLayoutPostFillLORLANIX_IRRS_HL7 irrsPostFill = new cLayoutPostFillLORLANIX_IRRS_HL7();
            irrsPostFill.Execute(iLayout, iCurrentRecord, iTransmission);  // For IRRS specific

        }
    
    }//end of cLayoutPostFillMitator_HL7
}//end of namespace
