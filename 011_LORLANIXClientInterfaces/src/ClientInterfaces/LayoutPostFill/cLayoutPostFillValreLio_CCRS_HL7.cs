/*
 * Post-fills CCRS payer flags and record links from an HL7 ADT transmission. Execute skips any
 * record a user has saved, then ProcessCCRS branches on the trigger event read from the layout's
 * EVN element. A01 and A08 turn the single ResponsibleForPayment code into eight one-of flags, and
 * A03 looks up an existing record by health card, province and caregiver and copies its
 * identifiers. Any other event changes nothing.
 */
using System.Data;
using LORLANIX.Common;

namespace LORLANIX.ClientInterfaces.LayoutPostFill
{
    public class cLayoutPostFillValreLio_CCRS_HL7 : LayoutPostFill
    {
        public override void Execute(ILayout layout, LORLANIX.ClientInterfaces.Plugin.IWinRecsRecord record, ITransmission transmission)
        {
            if (record.IsSavedByUser)
            {
                return;
            }

            ProcessCCRS(layout, record, transmission);
        }

        private void ProcessCCRS(ILayout layout, LORLANIX.ClientInterfaces.Plugin.IWinRecsRecord record, ITransmission transmission)
        {
            string segType = layout.LayoutElements["EVN"].GetValue(transmission);
            if (segType == "A01" || segType == "A08")
            {
                // The code is trimmed and upper-cased, and an empty code skips the block, leaving
                // all eight flag fields as they were.
                string responsibleForPayment = layout.LayoutElements["ResponsibleForPayment"].GetValue(transmission).Trim().ToUpper();
                if (responsibleForPayment.Length > 0)
                {
                    // Each flag is "1" for its own code, with or without a leading zero, and empty
                    // otherwise. Example: "2" or "02" sets FK200227 to "1" and clears the other
                    // seven, while "9" or "002" clears all eight.
                    string owmOhip = (responsibleForPayment == "01" || responsibleForPayment == "1") ? "1" : "";
                    string owmPrivatePayer = (responsibleForPayment == "02" || responsibleForPayment == "2") ? "1" : "";
                    string owmMva = (responsibleForPayment == "03" || responsibleForPayment == "3") ? "1" : "";
                    string owmWsib = (responsibleForPayment == "04" || responsibleForPayment == "4") ? "1" : "";
                    string owmNihb = (responsibleForPayment == "05" || responsibleForPayment == "5") ? "1" : "";
                    string owmDisability = (responsibleForPayment == "06" || responsibleForPayment == "6") ? "1" : "";
                    string owmInterProv = (responsibleForPayment == "07" || responsibleForPayment == "7") ? "1" : "";
                    string owmNoCharge = (responsibleForPayment == "08" || responsibleForPayment == "8") ? "1" : "";
                    // All eight fields are written every time, so a flag set by an earlier message
                    // is cleared when the code changes.
                    record.SetInterfaceInValue("FK200222", 1, owmOhip);
                    record.SetInterfaceInValue("FK200227", 1, owmPrivatePayer);
                    record.SetInterfaceInValue("FK200223", 1, owmMva);
                    record.SetInterfaceInValue("FK200224", 1, owmWsib);
                    record.SetInterfaceInValue("FK200225", 1, owmNihb);
                    record.SetInterfaceInValue("FK200226", 1, owmDisability);
                    record.SetInterfaceInValue("FK200230", 1, owmInterProv);
                    record.SetInterfaceInValue("FK200231", 1, owmNoCharge);
                }
            }
            else if (segType == "A03")
            {
                string hcnStr = layout.LayoutElements["FK200211"].GetValue(transmission).Trim();
                string hcnProvinceCode = layout.LayoutElements["FK200140"].GetValue(transmission).Trim();
                string caregiverRegNo = layout.LayoutElements["FK200302"].GetValue(transmission).Trim();
                // Only the first three columns of the row are used, and no row means no change.
                DataRow foundRow = cSearchRecord_GetLinkID_CCRS.GetLinkIdRow(hcnStr, hcnProvinceCode, caregiverRegNo, "", "");
                if (foundRow != null)
                {
                    // Column 0 is normalized through ParseLong, while columns 1 and 2 are copied
                    // as plain text.
                    record.SetSystemValue("FK200006", 1, cCommonMethods.ParseLong(foundRow[0].ToString()).ToString());
                    record.SetSystemValue("FK200110", 1, foundRow[1].ToString());
                    record.SetSystemValue("FK200212", 1, foundRow[2].ToString());
                }
            }
        }
    }
}
