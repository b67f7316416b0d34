/*
 * Sets derived fields on a record from the transmission's layout values, depending on the record's
 * module. Execute runs only the MHRS step. For the three MHRS module ids, and only on records not
 * saved by a user, it looks up a link row from the health card number, last name and birth date,
 * then copies row values into the record. The ZENVAFEN and VALREFEN steps follow the same sequence
 * of module check, user-save check and event filter, and they write demographic values or
 * payment-responsibility flags.
 */
using LORLANIX.ClientInterfaces;
using LORLANIX.ClientInterfaces.LayoutPostFill;
using LORLANIX.ClientInterfaces.Plugin;
using LORLANIX.Common;
using System;
using System.Data;

namespace LORLANIX.ClientInterfaces.LayoutPostFill
{
    public class cLayoutPostFillObraRia_BI : LayoutPostFill
    {
        //constructor
        public cLayoutPostFillObraRia_BI() { }

        /// <summary>
        /// Executes Post Fill Logic for MHRS
        /// </summary>
        /// <param name="layout">Layout for transmission</param>
        /// <param name="record">Winrecs record</param>
        /// <param name="transmission">Transmission being executed</param>
        public override void Execute(ILayout layout, IWinRecsRecord record, ITransmission transmission)
        {
            // Only the mental-health path runs here; the special-care and VALREFEN methods are not
            // called from this entry point.
            ProcessMHRS(layout, record, transmission);
        }

        /// <summary>
        /// Only A04 events are handled here. The postal code and admit date go to the system layer
        /// and the residence code to the interface-in layer, all on occurrence 1 and untrimmed.
        /// </summary>
        private void ProcessZENVAFEN(ILayout layout, IWinRecsRecord record, ITransmission transmission)
        {
            if (record.ModuleId != LORLANIX.ClassInterfaces.eModuleID.MedVision_ZENVAFEN)
            {
                return;
            }

            if (record.IsSavedByUser)
            {
                return;
            }

            if (layout.LayoutElements["EVN"].GetValue(transmission) == "A04")
            {
                string postalCode = layout.LayoutElements["ZENVAFEN.VH_Demographic.PostalCode"].GetValue(transmission);
                string residenceCode = layout.LayoutElements["ZENVAFEN.CC_Demographic.ResidenceCode"].GetValue(transmission);
                string admitDate = layout.LayoutElements["ZENVAFEN.VH_Visit.AdmitDate"].GetValue(transmission);

                record.SetSystemValue("FK400115", 1, postalCode);
                record.SetInterfaceInValue("FK400116", 1, residenceCode);
                record.SetSystemValue("FK400202", 1, admitDate);
            }
        }

        private void ProcessVALREFEN(ILayout layout, IWinRecsRecord record, ITransmission transmission)
        {
            if (record.ModuleId != LORLANIX.ClassInterfaces.eModuleID.MedVision_VALREFEN_DI &&
                record.ModuleId != LORLANIX.ClassInterfaces.eModuleID.MedVision_VALREFEN_EW &&
                record.ModuleId != LORLANIX.ClassInterfaces.eModuleID.MedVision_VALREFEN_NC &&
                record.ModuleId != LORLANIX.ClassInterfaces.eModuleID.MedVision_VALREFEN_SI &&
                record.ModuleId != LORLANIX.ClassInterfaces.eModuleID.MedVision_VALREFEN_WI)
            {
                return;
            }

            if (record.IsSavedByUser)
            {
                return;
            }

            string evn = layout.LayoutElements["EVN"].GetValue(transmission);

            // All three events set the payment flags, and only A03 also looks up the link.
            if (evn == "A01" || evn == "A08" || evn == "A03")
            {
                string responsibleForPaymentValue = layout.LayoutElements["ResponsibleForPayment"].GetValue(transmission).Trim();

                // Each of the six flag fields gets "1" or an empty string, so one message sets at
                // most one flag and clears the rest. Codes match with or without a leading zero,
                // and 04 and 07 both set the last flag. Any other non-empty code clears all six,
                // and an empty value leaves them untouched. For example, "5" sets FK101023 to "1"
                // and empties the other five.
                if (responsibleForPaymentValue.Length > 0)
                {
                    // see layout
                    string INHC = ((responsibleForPaymentValue == "01") || (responsibleForPaymentValue == "1")) ? "1" : "";
                    string MHHC_HBPB = ((responsibleForPaymentValue == "02") || (responsibleForPaymentValue == "2")) ? "1" : "";
                    string OUTSIDE_LHIN_OHIP = ((responsibleForPaymentValue == "05") || (responsibleForPaymentValue == "5")) ? "1" : "";
                    string LHIN = ((responsibleForPaymentValue == "06") || (responsibleForPaymentValue == "6")) ? "1" : "";
                    string OTHER_CONTAGIOUS = ((responsibleForPaymentValue == "03") || (responsibleForPaymentValue == "3")) ? "1" : "";
                    string OTHER_NCCNS = ((responsibleForPaymentValue == "04") || (responsibleForPaymentValue == "4") ||
                              (responsibleForPaymentValue == "07") || (responsibleForPaymentValue == "7")) ? "1" : "";

                    record.SetInterfaceInValue("FK101021", 1, INHC);
                    record.SetInterfaceInValue("FK101022", 1, MHHC_HBPB);
                    record.SetInterfaceInValue("FK101023", 1, OUTSIDE_LHIN_OHIP);
                    record.SetInterfaceInValue("FK101026", 1, LHIN);
                    record.SetInterfaceInValue("FK101027", 1, OTHER_CONTAGIOUS);
                    record.SetInterfaceInValue("FK101029", 1, OTHER_NCCNS);
                }

                if (evn == "A03")
                {
                    string healthCardNumber = layout.LayoutElements["FK100107"].GetValue(transmission).Trim();
                    string lastName = layout.LayoutElements["FK100104"].GetValue(transmission).Trim();
                    string birthDate = layout.LayoutElements["FK100908"].GetValue(transmission).Trim();


                    // Empty strings fill the last two search arguments. With no matching row,
                    // FK100006 keeps its value.
                    DataRow LinkRow = cSearchRecord_GetLinkID_VALREFEN.GetLinkId(healthCardNumber, lastName, birthDate, "", "");

                    if (LinkRow != null)
                    {
                        record.SetSystemValue("FK100006", 1, cCommonMethods.ParseLong(LinkRow[0].ToString()).ToString());
                    }
                }
            }
        }

        private void ProcessMHRS(ILayout layout, IWinRecsRecord record, ITransmission transmission)
        {
            if (record.ModuleId != LORLANIX.ClassInterfaces.eModuleID.MedVision_MHRS && record.ModuleId != LORLANIX.ClassInterfaces.eModuleID.MedVision_MHRS_Census && record.ModuleId != LORLANIX.ClassInterfaces.eModuleID.MedVision_MHRS_SCU)
            {
                return;
            }

            if (record.IsSavedByUser)
            {
                return;
            }

            // The lookup runs unless the trimmed value is exactly "1", so an empty value also
            // triggers it.
            if (layout.LayoutElements["FK300111"].GetValue(transmission).Trim() != "1")
            {
                string healthCardNumber = layout.LayoutElements["FK300103"].GetValue(transmission).Trim();
                string lastName = layout.LayoutElements["FK300211"].GetValue(transmission).Trim();
                string birthdate = layout.LayoutElements["FK300210"].GetValue(transmission).Trim();

                // Here the birth date is the fourth argument, after an empty third one. This
                // differs from the argument order of the VALREFEN lookup.
                DataRow LinkRow = cSearchRecord_GetLinkID_MHRS.GetLinkId(healthCardNumber, lastName, "", birthdate);

                if (LinkRow != null)
                {
                    // Column 0 is stored as a parsed whole number in text form and column 2 as its
                    // raw text. Without a row, both fields keep their values.
                    record.SetSystemValue("FK300006", 1, cCommonMethods.ParseLong(LinkRow[0].ToString()).ToString());
                    record.SetSystemValue("FK300401", 1, LinkRow[2].ToString());
                }
            }
        }
    }
}
