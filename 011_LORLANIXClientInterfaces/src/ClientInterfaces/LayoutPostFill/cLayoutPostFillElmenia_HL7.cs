/*
 * Post-processes HL7 messages for three module families: it turns the responsible-payment code
 * into per-payer flag fields, links discharge messages to existing records, and, for two of the
 * families, sends the flags to a separate update. Execute routes by the layout's module to
 * ProcessVALREFEN, ProcessCCRS or ProcessMHRS. Each skips records saved by a user and branches on
 * the event code from the EVN element. A01, A08 and, except for CCRS, A03 set the flags, and A03
 * searches for the link ID. For VALREFEN and MHRS, A08 and A03 then read the flags back and send
 * them with the record key and link ID.
 */
using System;
using LORLANIX.ClassInterfaces;
using LORLANIX.ClientInterfaces.Plugin;
using LORLANIX.Common;

namespace LORLANIX.ClientInterfaces.LayoutPostFill
{
    public class cLayoutPostFillElmenia_HL7 : LayoutPostFill
    {
        public cLayoutPostFillElmenia_HL7()
        {

        }
        public override void Execute(ILayout layout, IWinRecsRecord record, ITransmission transmission)
        {
            var moduleId = layout.ModuleId;
            switch (moduleId)
            {
                case eModuleID.VALREFEN_WAITLIST:
                case eModuleID.CurrentVALREFEN_Admit:
                    ProcessVALREFEN(layout, record, transmission);
                    break;

                case eModuleID.CurrentCCRS_0A:
                case eModuleID.CCRS_HILF:
                case eModuleID.CCRS_ONCOLOGY:
                case eModuleID.CCRS_RESOURCE:
                case eModuleID.CCRS_RESOURCE_SCHED:
                case eModuleID.CMS:
                case eModuleID.CMS_CODER:
                case eModuleID.CMS_INPA:
                case eModuleID.HMS:
                case eModuleID.HMS_ADMITTING:
                    ProcessCCRS(layout, record, transmission);
                    break;

                case eModuleID.CurrentMHRSA:
                case eModuleID.MHRSR:
                case eModuleID.MHRSI:
                case eModuleID.CurrentMHRSD:
                case eModuleID.CurrentMHRSC:
                    ProcessMHRS(layout, record, transmission);
                    break;
                
            }

        }

        private void ProcessCCRS(ILayout layout, IWinRecsRecord record, ITransmission transmission)
        {
            
            if (record.IsSavedByUser)
                return;
            // The event code is compared exactly, without trimming. The named layout elements here
            // and below are read without a null check, so the layout is expected to define each of
            // them.
            string eventType = layout.LayoutElements["EVN"].GetValue(transmission);

            if ((eventType == "A01") || (eventType == "A08"))
            {
                // Trimmed and upper-cased, so " selfpay " matches SELFPAY. An empty value leaves
                // all the CCRS flag fields untouched.
                string responsibilityPayment = layout.LayoutElements["ResponsiblePayment"].GetValue(transmission).Trim().ToUpper();
                if (responsibilityPayment.Length > 0)
                {
                    // Each flag is Y when the code matches its payer and N otherwise; for example,
                    // P or RESIDENTOFQUEBEC gives Y only for FK200223. FK200228 gets an empty
                    // string instead of N when the code is not T, and FK200232 is always N here
                    // because this block runs only for a non-empty code.
                    string u1 = (responsibilityPayment == "O" ? "Y" : "N");
                    string u2 = (responsibilityPayment == "P" || responsibilityPayment == "RESIDENTOFQUEBEC" ? "Y" : "N");
                    string u3 = (responsibilityPayment == "V" ? "Y" : "N");
                    string u4 = (responsibilityPayment == "I" ? "Y" : "N");
                    string u5 = (responsibilityPayment == "CORRECTIONALSERVICECANADA" || responsibilityPayment == "DEPTOFNATIONALDEFENCE" ? "Y" : "N");
                    string u6 = (responsibilityPayment == "W" ? "Y" : "N");
                    string u7 = (responsibilityPayment == "T" ? "Y" : "");
                    string u8 = (responsibilityPayment == "S" ? "Y" : "N");
                    string u9 = (responsibilityPayment == "C" || responsibilityPayment == "SELFPAY" ? "Y" : "N");
                    string u10 = (responsibilityPayment.Length == 0 ? "Y" : "N");

                    record.SetInterfaceInValue("FK200222", 1, u1);
                    record.SetInterfaceInValue("FK200223", 1, u2);
                    record.SetInterfaceInValue("FK200224", 1, u3);
                    record.SetInterfaceInValue("FK200225", 1, u4);
                    record.SetInterfaceInValue("FK200226", 1, u5);
                    record.SetInterfaceInValue("FK200227", 1, u6);
                    record.SetInterfaceInValue("FK200228", 1, u7);
                    // FK200229 has no payer code of its own and is only set to N when its current
                    // value parses to zero.
                    if (cCommonMethods.ParseLong(record.GetSystemValue("FK200229", 1)) == 0)
                        record.SetInterfaceInValue("FK200229", 1, "N");
                    record.SetInterfaceInValue("FK200230", 1, u8);
                    record.SetInterfaceInValue("FK200231", 1, u9);
                    record.SetInterfaceInValue("FK200232", 1, u10);

                }
            }
            else if (eventType == "A03")
            {

                // A03 does not touch the payment flags here; it only searches for an existing
                // record by health number, account number and the FK200302 value.
                string hin = layout.LayoutElements["FK200211"].GetValue(transmission).Trim();
                string accountNumber = layout.LayoutElements["FK200140"].GetValue(transmission).Trim();
                string mrc = layout.LayoutElements["FK200302"].GetValue(transmission).Trim();

                var row = cSearchRecord_GetLinkID_CCRS.GetLinkIdRow(hin, accountNumber, mrc, "", "");
                if (row != null)
                {
                    // Column 0 is normalised through ParseLong before being stored as the link ID,
                    // while columns 1 and 2 are copied as text.
                    var v1 = cCommonMethods.ParseLong(row[0].ToString()).ToString();
                    record.SetSystemValue("FK200006", 1, v1);
                    record.SetSystemValue("FK200110", 1, row[1].ToString());
                    record.SetSystemValue("FK200212", 1, row[2].ToString());

                }
            }
        }

        
        private void ProcessVALREFEN(ILayout layout, IWinRecsRecord record, ITransmission transmission)
        {
            // The switch also sends VALREFEN_WAITLIST and VALREFEN layouts here; this guard lets through
            // only the listed VALREFEN record modules.
            if ((record.ModuleId != eModuleID.VALREFEN_WAITLIST)
                && (record.ModuleId != eModuleID.CurrentVALREFEN_Admit)
                && (record.ModuleId != eModuleID.VALREFEN_INPATIENT)
                && (record.ModuleId != eModuleID.VALREFEN_APPOINTMENT)
                && (record.ModuleId != eModuleID.VALREFEN_DIALYSIS))
                return;

            if (record.IsSavedByUser)
                return;
            
            string eventType = layout.LayoutElements["EVN"].GetValue(transmission);

            // Unlike CCRS, A03 also rewrites the flags before the link search.
            if ((eventType =="A01") || (eventType == "A08") || (eventType == "A03"))
            {
                string responsibilityPayment = layout.LayoutElements["ResponsiblePayment"].GetValue(transmission).Trim().ToUpper();
                if (responsibilityPayment.Length > 0)
                {
                    // Same payer mapping as CCRS but with 1 and 0 across ten fields in a different
                    // order: W comes second, UNINSUREDRESIDENTOFPROVINCE is counted with S, and T
                    // is always written as 1 or 0.
                    string u1 = (responsibilityPayment == "O" ? "1" : "0");
                    string u2 = (responsibilityPayment == "W" ? "1" : "0");
                    string u3 = (responsibilityPayment == "P" || responsibilityPayment == "RESIDENTOFQUEBEC"? "1" : "0");
                    string u4 = (responsibilityPayment == "V" ? "1" : "0");
                    string u5 = (responsibilityPayment == "I" ? "1" : "0");
                    string u6 = (responsibilityPayment == "CORRECTIONALSERVICECANADA" ||responsibilityPayment == "DEPTOFNATIONALDEFENCE" ? "1" : "0");
                    string u7 = (responsibilityPayment == "S" || responsibilityPayment == "UNINSUREDRESIDENTOFPROVINCE" ? "1" : "0");
                    string u8 = (responsibilityPayment == "T" ? "1" : "0");
                    string u9 = (responsibilityPayment == "C" || responsibilityPayment == "SELFPAY" ? "1" : "0");
                    // Always 0 here, since this block only runs for a non-empty code.
                    string u10 = (responsibilityPayment.Length == 0 ? "1" : "0");

                    record.SetInterfaceInValue("FK101021", 1, u1);
                    record.SetInterfaceInValue("FK101022", 1, u2);
                    record.SetInterfaceInValue("FK101023", 1, u3);
                    record.SetInterfaceInValue("FK101024", 1, u4);
                    record.SetInterfaceInValue("FK101025", 1, u5);
                    record.SetInterfaceInValue("FK101026", 1, u6);
                    record.SetInterfaceInValue("FK101027", 1, u7);
                    record.SetInterfaceInValue("FK101028", 1, u8);
                    record.SetInterfaceInValue("FK101029", 1, u9);
                    record.SetInterfaceInValue("FK101030", 1, u10);
                }

                // Runs after the flags are written, so an A03 both sets flags and links; the link
                // ID found here is stored before the update below reads FK100006.
                if (eventType == "A03")
                {
                    string hinValue = layout.LayoutElements["FK100107"].GetValue(transmission).Trim();
                    string accountNumber = layout.LayoutElements["FK100104"].GetValue(transmission).Trim();
                    string mrn = layout.LayoutElements["FK100908"].GetValue(transmission).Trim();

                    var row = cSearchRecord_GetLinkID_VALREFEN.GetLinkId(hinValue, accountNumber, mrn, "", "");
                    if (row != null)
                    {
                        // Only column 0 is used, and ParseLong turns it into a number string
                        // before it becomes FK100006.
                        var v1 = cCommonMethods.ParseLong(row[0].ToString()).ToString();
                        record.SetSystemValue("FK100006", 1, v1);

                    }
                }

                if ((eventType == "A08" || eventType == "A03"))
                {

                    // Built from the record's current system values, so an A08 or A03 with an
                    // empty payment code sends the values the record already holds.
                    string[] responsiblePaymentList = new string[] {
                        record.GetSystemValue("FK101021", 1),
                        record.GetSystemValue("FK101022", 1),
                        record.GetSystemValue("FK101023", 1),
                        record.GetSystemValue("FK101024", 1),
                        record.GetSystemValue("FK101025", 1),
                        record.GetSystemValue("FK101026", 1),
                        record.GetSystemValue("FK101027", 1),
                        record.GetSystemValue("FK101028", 1),
                        record.GetSystemValue("FK101029", 1),
                        record.GetSystemValue("FK101030", 1)
                    };

                    // The ten flags are sent in order from FK101021 to FK101030, matching the
                    // order in which they were assigned above.
                    cUpdateVALREFEN_RESP.Execute(record.RecordKey.ToString(), record.GetSystemValue("FK100006", 1), responsiblePaymentList);

                }
            }
        }

        private void ProcessMHRS(ILayout layout, IWinRecsRecord record, ITransmission transmission)
        {
            if (record.IsSavedByUser)
                return;
            string eventType = layout.LayoutElements["EVN"].GetValue(transmission);

            if ((eventType == "A01") || (eventType == "A08") || (eventType == "A03"))
            {
                // Unlike the VALREFEN path, an empty payment value is still written: every flag becomes
                // "0" except FK300323, which becomes "1".
                string responsibilityPayment = layout.LayoutElements["ResponsiblePayment"].GetValue(transmission).Trim().ToUpper();

                // MHRS has nine flags. There is no T flag, so a code of T makes every flag 0, and
                // UNINSUREDRESIDENTOFPROVINCE is not grouped with S.
                string u1 = (responsibilityPayment == "O" ? "1" : "0");
                string u2 = (responsibilityPayment == "W" ? "1" : "0");
                string u3 = (responsibilityPayment == "P" || responsibilityPayment == "RESIDENTOFQUEBEC"? "1" : "0");
                string u4 = (responsibilityPayment == "V" ? "1" : "0");
                string u5 = (responsibilityPayment == "I" ? "1" : "0");
                string u6 = (responsibilityPayment == "CORRECTIONALSERVICECANADA"|| responsibilityPayment == "DEPTOFNATIONALDEFENCE" ? "1" : "0");
                string u7 = (responsibilityPayment == "S" ? "1" : "0");
                string u9 = (responsibilityPayment == "C" || responsibilityPayment == "SELFPAY" ? "1" : "0");
                string u10 = (responsibilityPayment.Length == 0 ? "1" : "0");

                record.SetInterfaceInValue("FK300315", 1, u1);
                record.SetInterfaceInValue("FK300316", 1, u2);
                record.SetInterfaceInValue("FK300317", 1, u3);
                record.SetInterfaceInValue("FK300318", 1, u4);
                record.SetInterfaceInValue("FK300319", 1, u5);
                record.SetInterfaceInValue("FK300320", 1, u6);
                record.SetInterfaceInValue("FK300321", 1, u7);
                record.SetInterfaceInValue("FK300322", 1, u9);
                record.SetInterfaceInValue("FK300323", 1, u10);
           }

            // The link search uses the internal patient ID, health card number and account number;
            // column 0 becomes the link ID in FK300006 and column 1 goes to FK300210.
            if (eventType == "A03")
            {

                string internalPatientID = layout.LayoutElements["FK300103"].GetValue(transmission).Trim();
                string hcn = layout.LayoutElements["FK300211"].GetValue(transmission).Trim();
                string accountNumber = layout.LayoutElements["FK300401"].GetValue(transmission).Trim();

                var row = cSearchRecord_GetLinkID_MHRS.GetLinkId(internalPatientID, hcn, accountNumber, "");
                if (row != null)
                {
                    var formattedValue = cCommonMethods.ParseLong(row[0].ToString()).ToString();
                    record.SetSystemValue("FK300006", 1, formattedValue);
                    record.SetSystemValue("FK300210", 1, row[1].ToString());

                }
            }

            // Comes after the A03 lookup, so a link ID found there is the one sent; the nine
            // values are read in order from FK300315 to FK300323.
            if ((eventType == "A08" || eventType == "A03"))
            {
                                    
                string[] responsiblePaymentList = new string[] {
                    record.GetSystemValue("FK300315", 1),
                    record.GetSystemValue("FK300316", 1),
                    record.GetSystemValue("FK300317", 1),
                    record.GetSystemValue("FK300318", 1),
                    record.GetSystemValue("FK300319", 1),
                    record.GetSystemValue("FK300320", 1),
                    record.GetSystemValue("FK300321", 1),
                    record.GetSystemValue("FK300322", 1),
                    record.GetSystemValue("FK300323", 1)
                };

                // The record key is sent as text along with FK300006, which keeps whatever it held
                // when an A08 arrives or when the A03 search finds nothing.
                cUpdateMHRS_RESP.Execute(record.RecordKey.ToString(), record.GetSystemValue("FK300006", 1), responsiblePaymentList);
            }
 
        }
    }
}
