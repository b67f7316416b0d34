using System;

using System.Data; // for GetLinkID

using LORLANIX.ClassInterfaces;
using LORLANIX.ClientInterfaces.Plugin;   // IWinRecsPlugin etc
using LORLANIX.HL7.LayoutPostFill;
using LORLANIX.Common;

namespace LORLANIX.ClientInterfaces.LayoutPostFill
{
    /// <summary>
    /// MHRS counterpart of the VALREFEN payment mapping, with its own field numbers and an A03 link
    /// lookup.
    /// </summary>
    public class cLayoutPostFillDalronix_MHRS_HL7 : LayoutPostFill
    {
        public override void Execute(ILayout layout, IWinRecsRecord record,
                                     ITransmission transmission)
        {
            if (record.IsSavedByUser)   //Message into record maintenance (Not insurance check)
            {
                return;
            }
            ProcessMHRS(layout, record, transmission);
        }

        private void ProcessMHRS(ILayout layout, IWinRecsRecord record, ITransmission transmission)
        {
            string EVN = layout.LayoutElements["EVN"].GetValue(transmission);
            if (EVN == "A01" || EVN == "A08" || EVN == "A03")
            {
                //Payment lookups are not working with IN1 code - use text codes
                string RespPayment = layout.LayoutElements["ResponsibleForPayment"].GetValue(transmission).Trim().ToUpper();
                if (RespPayment.Length > 0)
                {
                    string MOH = (RespPayment == "H") ? "1" : "0";
                    string PELRARO = (RespPayment == "PELRARO") ? "1" : "0";
                    string OPCM = (RespPayment == "OPC") ? "1" : "0";
                    string DVA = (RespPayment == "DVA") ? "1" : "0";
                    string PTRCVD = (RespPayment == "DND" || RespPayment == "FN" || RespPayment == "FI" || RespPayment == "FR" || RespPayment == "RCM") ? "1" : "0";
                    // Here "S" feeds FK300321, labelled Exempt - Auto, and "N" feeds FK300322,
                    // labelled Early discharge. The VALREFEN hook pairs these the other way round.
                    string MOHEXEMPTY = (RespPayment == "S") ? "1" : "0";
                    string MOHEXEMPTA = (RespPayment == "N") ? "1" : "0";

                    //Zenlano MHRS Pt Family MOH  Yes/No  300315 [ReferTo] 
                    //Zenlano MHRS Family PELRARO (Yes/No) 300316 [ReferTo] 
                    //Zenlano MHRS Pt Family Other Care plan (Yes/No) 300317 [ReferTo] 
                    //Zenlano MHRS Pt Family DVA (Yes/No) 300318 [ReferTo] 
                    //Zenlano MHRS Pt Family Receiving (Yes/No) 300320 [ReferTo] 
                    //Zenlano MHRS Family MHOP Exempt - Auto (Yes/No) 300321 [ReferTo]
                    //Zenlano MHRS Family MHOP Early discharge (Yes/No) 300322 [ReferTo] 
                    record.SetInterfaceInValue("FK300315", 1, MOH);
                    record.SetInterfaceInValue("FK300316", 1, PELRARO);
                    record.SetInterfaceInValue("FK300317", 1, OPCM);
                    record.SetInterfaceInValue("FK300318", 1, DVA);
                    record.SetInterfaceInValue("FK300320", 1, PTRCVD);
                    record.SetInterfaceInValue("FK300321", 1, MOHEXEMPTY);
                    record.SetInterfaceInValue("FK300322", 1, MOHEXEMPTA);
                }
            }
            // This check sits outside the payment block but still only fires on A03.
            if (EVN == "A03")//Get InterventionID for cancel
            {
                string ACCT = layout.LayoutElements["FK300103"].GetValue(transmission).Trim();
                string MRN = layout.LayoutElements["FK300211"].GetValue(transmission).Trim();
                string MHRSVisitType = layout.LayoutElements["FK300210"].GetValue(transmission).Trim();

                // Visit type goes in the fourth argument. The found row's visit type then
                // overwrites FK300210, so the record matches the linked visit.
                DataRow LinkRow = cSearchRecord_GetLinkID_MHRS.GetLinkId(ACCT, MRN, "", MHRSVisitType);
                if (LinkRow != null)
                {
                    record.SetSystemValue("FK300006", 1, cCommonMethods.ParseLong(LinkRow[0].ToString()).ToString());  //FK300006 LinkID
                    record.SetSystemValue("FK300210", 1, LinkRow[1].ToString());  //@VisitType used in MSG.
                }
            };
        }
    }
}
