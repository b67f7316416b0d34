/*
 * Post-fills VALREFEN payer flags from an HL7 ADT transmission and skips records a user has saved.
 * For A01, A08 and A03 events, the ResponsibleForPayment code becomes eight one-of flag fields. An
 * A03 additionally looks up a linked record by health card, province and caregiver registration
 * and stores its id. Events outside those three change nothing.
 */
using System.Data;
using LORLANIX.Common;

namespace LORLANIX.ClientInterfaces.LayoutPostFill
{
    /// <summary>
    /// VALREFEN version of the payer flags rule, covering A01, A03 and A08, where A03 also links the
    /// record.
    /// </summary>
    public class cLayoutPostFillValreLio_VALREFEN_HL7 : LayoutPostFill
    {
        public override void Execute(ILayout layout, LORLANIX.ClientInterfaces.Plugin.IWinRecsRecord record, ITransmission transmission)
        {
            if (record.IsSavedByUser)
            {
                return;
            }

            ProcessVALREFEN(layout, record, transmission);
        }

        private void ProcessVALREFEN(ILayout layout, LORLANIX.ClientInterfaces.Plugin.IWinRecsRecord record, ITransmission transmission)
        {
            string segType = layout.LayoutElements["EVN"].GetValue(transmission);
            if (segType == "A01" || segType == "A08" || segType == "A03")
            {
                // An empty code skips only the flag block, so an A03 still goes on to the link
                // lookup below.
                string responsibleForPayment = layout.LayoutElements["ResponsibleForPayment"].GetValue(transmission).Trim().ToUpper();
                if (responsibleForPayment.Length > 0)
                {
                    // Codes "1" to "8", with or without a leading zero, set one flag to "1" and
                    // every other flag to an empty string. Example: "04" sets FK101024 and clears
                    // the rest, while "10" clears all eight.
                    string owmOhip = (responsibleForPayment == "01" || responsibleForPayment == "1") ? "1" : "";
                    string owmPrivatePayer = (responsibleForPayment == "02" || responsibleForPayment == "2") ? "1" : "";
                    string owmMva = (responsibleForPayment == "03" || responsibleForPayment == "3") ? "1" : "";
                    string owmWsib = (responsibleForPayment == "04" || responsibleForPayment == "4") ? "1" : "";
                    string owmNihb = (responsibleForPayment == "05" || responsibleForPayment == "5") ? "1" : "";
                    string owmDisability = (responsibleForPayment == "06" || responsibleForPayment == "6") ? "1" : "";
                    string owmInterProv = (responsibleForPayment == "07" || responsibleForPayment == "7") ? "1" : "";
                    string owmNoCharge = (responsibleForPayment == "08" || responsibleForPayment == "8") ? "1" : "";
                    // Every flag is rewritten, so a flag from an earlier message is cleared rather
                    // than kept.
                    record.SetInterfaceInValue("FK101021", 1, owmOhip);
                    record.SetInterfaceInValue("FK101022", 1, owmPrivatePayer);
                    record.SetInterfaceInValue("FK101023", 1, owmMva);
                    record.SetInterfaceInValue("FK101024", 1, owmWsib);
                    record.SetInterfaceInValue("FK101025", 1, owmNihb);
                    record.SetInterfaceInValue("FK101026", 1, owmDisability);
                    record.SetInterfaceInValue("FK101027", 1, owmInterProv);
                    record.SetInterfaceInValue("FK101029", 1, owmNoCharge);
                }
                if (segType == "A03")
                {
                #region 900772: link HCN when A03 message recieved.
                    string hcnStr = layout.LayoutElements["FK100107"].GetValue(transmission).Trim();
                    string hcnProvinceCode = layout.LayoutElements["FK100104"].GetValue(transmission).Trim();
                    string caregiverRegNo = layout.LayoutElements["FK100908"].GetValue(transmission).Trim();
                    // The lookup keys are trimmed layout values, and the two trailing arguments
                    // are empty strings.
                    DataRow foundRow = cSearchRecord_GetLinkID_VALREFEN.GetLinkId(hcnStr, hcnProvinceCode,
                                                                             caregiverRegNo, "", "");
                    // Without a match, FK100006 keeps its value; with one, the first column goes
                    // through ParseLong before being stored as text.
                    if (foundRow != null)
                    {
                        record.SetSystemValue("FK100006", 1,cCommonMethods.ParseLong(foundRow[0].ToString()).ToString());
                    }
#endregion
                }
            }
        }
    }
}
