using System;

using LORLANIX.ClassInterfaces;
using LORLANIX.ClientInterfaces.Plugin;   // IWinRecsPlugin etc
using LORLANIX.HL7.LayoutPostFill;
using LORLANIX.Common;

namespace LORLANIX.ClientInterfaces.LayoutPostFill
{
    /// <summary>
    /// NACRS HL7 hook. For status 3 it adds a placeholder provider occurrence. For A01/A04/A10 it
    /// fills the pre-intervention code, its date and time, and up to three drug codes from the
    /// lookup.
    /// </summary>
    class cLayoutPostFillDalroNix_HL7_NACRS : LayoutPostFill, ILayoutPostFill
    {
        public override void Execute(ILayout layout, IWinRecsRecord record,
                                     ITransmission transmission)
        {
            //Provider code 1 and 2 handled in batch interface - with different ids per layout - no templates, so SendRS not setup
            string hospitalStatus = layout.LayoutElements["FK31902"].GetValue(transmission);   //special HL7 character so Query in not working
            switch (hospitalStatus)
            {
                case "3"://no transfer out to move occurrence 1, add occurrence 2
                    // The count is treated as 1 when there is a single occurrence, so the second
                    // slot is created only if the first holds data.
                    int TimeToTreatmentMaxOccs = record.GetOccurrenceCount("FK30604");//zero based
                    LORLANIX.ClassInterfaces.IFieldGroup iFldGroupTimeToTreatment = record.GetGroupID("FK30604");
                    if (TimeToTreatmentMaxOccs == 1 && !iFldGroupTimeToTreatment.OccurrenceIsEmpty(1))
                    {
                        int StartOccurrence;
                        string errStr;
                        StartOccurrence = record.SetUpOccurrence("FK30604", 2, out errStr);
                        if (record.OccurrenceExists("FK30604", StartOccurrence))
                        {
                            // 11001 and type 3 mark the provider as missing.
                            record.SetInterfaceInValue("FK30604", StartOccurrence, "11001"); //ProviderCode=missing
                            record.SetInterfaceInValue("FK30605", StartOccurrence, "11001"); //ProviderOtherLastName=missing
                            record.SetInterfaceInValue("FK30603", StartOccurrence, "3");     //ProviderType=missing
                        }
                    }
                    break;
            }

            //Treatment time MH codes with blank on PC
            //A01,A04,A10  

            string EVNx = layout.LayoutElements["EVN"].GetValue(transmission);
            // Substring test against the list. An empty EVN, or fragments such as "A0", also
            // match.
            if ("A01,A04,A10".IndexOf(EVNx) >= 0)
            {
                //third query in mhr lookup is too long for a synch msg use, so 
                //Get PC and look up in code
                string Unit = layout.LayoutElements["VH_Visit.VisitNurseArea.1"].GetValue(transmission).Trim();  //PC
                string ValrefenPrefix = layout.LayoutElements["PatientClass"].GetValue(transmission).Trim();  //O, R or E
                // Same substring test: empty or fragments such as "R," also pass.
                if ("R,E,O".IndexOf(ValrefenPrefix.ToUpper()) >= 0)
                {
                    string VALREFENPreInvCode = record.GetSystemValue("FK30210", 1);
                    //Look up in code using concatenated
                    string LkpStr = cGetInterventionInterchange_Dalronix.Execute(Unit + ValrefenPrefix, VALREFENPreInvCode);

                    //26 char string
                    //MHR Map NACRS
                    //Pre Inv Code 12
                    //Zenlano Drug1 5
                    //Zenlano Drug2 5
                    //Zenlano Drug3 5
                    if (LkpStr != null && LkpStr.Length > 0)
                    {
                        //Pre CODE
                        string LkpHIN_NACRS = cCommonMethods.Left(LkpStr, 12).Trim();
                        //Drugs
                        string Zenlano_Drug1 = cCommonMethods.SubString(LkpStr, 12, 5).Trim();
                        string Zenlano_Drug2 = cCommonMethods.SubString(LkpStr, 17, 5).Trim();
                        string Zenlano_Drug3 = cCommonMethods.SubString(LkpStr, 22, 5).Trim();

                        if (LkpHIN_NACRS.Length > 0)
                        {
                            //Pre MHR Med (SV.49.1)
                            record.SetInterfaceInValue("FK30806", 1, LkpHIN_NACRS);
                            // A stored "0" after the set means the code did not resolve, so date,
                            // time and drugs are not filled.
                            if (record.GetSystemValue("FK30806", 1) != "0")
                            {
                                //Pre MHR Med Date
                                record.SetInterfaceInValue("FK30804", 1, VALREFENPreInvCode);
                                //Pre MHR Med Time
                                record.SetInterfaceInValue("FK30805", 1, record.GetSystemValue("FK30211", 1));

                                //Start inserting drugs
                                if (Zenlano_Drug1.Length > 0)
                                {
                                    record.SetInterfaceInValue("FK30808", 1, Zenlano_Drug1);
                                }
                                if (Zenlano_Drug2.Length > 0)
                                {
                                    record.SetInterfaceInValue("FK30810", 1, Zenlano_Drug2);
                                }
                                if (Zenlano_Drug3.Length > 0)
                                {
                                    // Drug3 goes to FK30809 and Drug2 to FK30810.
                                    record.SetInterfaceInValue("FK30809", 1, Zenlano_Drug3);
                                }
                            }
                        }
                    }
                }
            }
        }

    }
}
