using System;

using System.Data; // for getlinkid

using LORLANIX.ClassInterfaces;
using LORLANIX.ClientInterfaces.Plugin;   // IWinRecsPlugin etc
using LORLANIX.HL7.LayoutPostFill;
using LORLANIX.Common;

namespace LORLANIX.ClientInterfaces.LayoutPostFill
{
    /// <summary>
    /// VALREFEN hook that maps the responsible-payment text code onto the yes/no payment fields. It
    /// skips records saved in record maintenance, but batch-saved records still run.
    /// </summary>
    public class cLayoutPostFillDalronix_VALREFEN_HL7 : LayoutPostFill
    {
        public override void Execute(ILayout layout, IWinRecsRecord record,
                                     ITransmission transmission)
        {
            if (record.IsSavedByUser)   //Message into record maintenance (Not insurance check)
            {
                return;
            }
            ProcessVALREFEN(layout, record, transmission);
        }

        private void ProcessVALREFEN(ILayout layout, IWinRecsRecord record, ITransmission transmission)
        {
            string EVN = layout.LayoutElements["EVN"].GetValue(transmission);
            if( EVN == "A01" || EVN == "A08" || EVN =="A03")
            {
                //Payment lookups are not working with IN1 code - use text codes
                string RespPayment = layout.LayoutElements["ResponsibleForPayment"].GetValue(transmission).Trim().ToUpper();
                // A blank payment code leaves all payment fields as they were. Any non-blank code
                // writes every field, so at most one is "1".
                if (RespPayment.Length > 0)
                {
                    string MOH = (RespPayment == "H") ? "1" : "0";
                    string PELRARO = (RespPayment == "PELRARO") ? "1" : "0";
                    string OPCM = (RespPayment == "OPC") ? "1" : "0";
                    string DVA = (RespPayment == "DVA") ? "1" : "0";
                    // Several codes map to the single Receiving flag. For example, "FI" sets
                    // FK101026 to "1" and the other six fields to "0".
                    string PTRCVD = (RespPayment == "DND" || RespPayment == "FN" || RespPayment == "FI" || RespPayment == "FR" || RespPayment == "RCM") ? "1" : "0";
                    // In VALREFEN both "X" and "N" set the auto-exempt field FK101029. The MHRS hook
                    // maps only "N".
                    string MOHEXEMPTA = (RespPayment == "X" || RespPayment=="N") ? "1" : "0";
                    string MOHEXEMPTY = (RespPayment == "S") ? "1" : "0";
                    //Zenlano VALREFEN Pt Family MOH  Yes/No 101021 [ReferTo] 
                    //Zenlano VALREFEN Family PELRARO (Yes/No) 101022 [ReferTo] 
                    //Zenlano VALREFEN Pt Family Other Care plan (Yes/No) 101023 [ReferTo] 
                    //Zenlano VALREFEN Pt Family DVA (Yes/No) 101024 [ReferTo] 
                    //Zenlano VALREFEN Pt Family Receiving (Yes/No) 101026 [ReferTo] 
                    //Zenlano VALREFEN Family MHOP Exempt - Auto (Yes/No) 101029 [ReferTo]
                    //Zenlano VALREFEN Family MHOP Early discharge (Yes/No) 101027 [ReferTo] 
                    record.SetInterfaceInValue("FK101021", 1, MOH);
                    record.SetInterfaceInValue("FK101022", 1, PELRARO);
                    record.SetInterfaceInValue("FK101023", 1, OPCM);
                    record.SetInterfaceInValue("FK101024", 1, DVA);
                    record.SetInterfaceInValue("FK101026", 1, PTRCVD);
                    record.SetInterfaceInValue("FK101029", 1, MOHEXEMPTA);
                    record.SetInterfaceInValue("FK101027", 1, MOHEXEMPTY);
                }
                if (EVN == "A03")//Get InterventionID for cancel
                {
                    string ACCT = layout.LayoutElements["FK100107"].GetValue(transmission).Trim();
                    string MRN = layout.LayoutElements["FK100104"].GetValue(transmission).Trim();
                    string VALREFENVisitType = layout.LayoutElements["FK100908"].GetValue(transmission).Trim();

                    // The A03 lookup uses account, MRN and visit type. Without a match, FK100006
                    // is left as it was.
                    DataRow LinkRow = cSearchRecord_GetLinkID_VALREFEN.GetLinkId(ACCT, MRN, VALREFENVisitType, "", "");
                    if (LinkRow != null)
                    {
                        record.SetSystemValue("FK100006", 1, cCommonMethods.ParseLong(LinkRow[0].ToString()).ToString());  //FK100006 LinkID
                    }
                };
            }
        }

    }
}
