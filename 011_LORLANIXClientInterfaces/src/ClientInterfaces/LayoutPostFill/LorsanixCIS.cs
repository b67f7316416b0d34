/*
 * Adjusts a filled record after its layout has been populated: it blanks date fields whose
 * controlling flag is off, sets payment-source flags from one payment element, and fills link
 * identifiers from a lookup. Each class overrides Execute from LayoutPostFill. The two Lorsanix
 * classes switch on layout.ModuleId to pick a private routine. The MivaVel classes return early on
 * user saves and otherwise run a single routine. Values are read with GetValidateValue or
 * GetSystemValue and written with SetSystemValue or SetInterfaceInValue, always at occurrence 1.
 * Both IRRS paths finish by running cLayoutPostFillLORLANIX_IRRS_HL7 on the same record.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.ClientInterfaces.Plugin;
using LORLANIX.Common;
using System;
using System.Data;

namespace LORLANIX.ClientInterfaces.LayoutPostFill
{
    /// <summary>
    /// Post-fill for the Lorsanix HL7 feed; it routes three module groups to their own routine.
    /// </summary>
    class cLayoutPostFillLorsanix_HL7 : LayoutPostFill, ILayoutPostFill
    {
        /// <summary>
        /// Modules not listed in any case fall through the switch and leave the record untouched.
        /// </summary>
        public override void Execute(ILayout layout, IWinRecsRecord record, ITransmission transmission)
        {
            switch (layout.ModuleId)
            {
                case eModuleID.Patient_Care_Instance:
                    ProcessCPI(layout, record, transmission);
                    break;
                case eModuleID.New_Report:
                case eModuleID.Submitted_VALREFEN:
                    ProcessVALREFEN(layout, record, transmission);
                    break;
                case eModuleID.Incident_Report_Investigation:
                case eModuleID.Investigated_Incident_Submitted_IRRS:
                case eModuleID.Uninvestigated_Incident_Report:
                case eModuleID.Union_Uninvestigated_Incident_Report:
                case eModuleID.ARMS_Uninvestigated_Incident_Report:
                case eModuleID.IRRS_on_MedsComp_Paper_Form:
                case eModuleID.Edited_IRRS:
                    ProcessIRRS(layout, record, transmission);
                    break;
            }
        }

        /// <summary>
        /// FK1204 acts as an on/off flag: when it is anything other than "ON", the date in FK1203
        /// is blanked.
        /// </summary>
        private void ProcessCPI(ILayout layout, IWinRecsRecord record, ITransmission transmission)
        {
            // funding source date applies to intake module.  If the funding source does not use date
            // clear any value that may be there

            if (record.GetValidateValue("FK1204", 1) != "ON")
            {
                // Writing happens only when a non-blank value exists, so records that are already
                // empty are not touched.
                if (record.GetValidateValue("FK1203", 1).Trim().Length > 0)
                    record.SetSystemValue("FK1203", 1, "");
            }
        }

        /// <summary>
        /// Blanks the date in FK100111 when its flag FK100112 is off or the category in FK100110 is
        /// one of three excluded codes.
        /// </summary>
        private void ProcessVALREFEN(ILayout layout, IWinRecsRecord record, ITransmission transmission)
        {
            // This guard tests record.ModuleId, while dispatch used layout.ModuleId, so both must
            // name a VALREFEN module. Edited_VALREFEN and the custom modules pass this guard but
            // are never dispatched here.
            if (record.ModuleId != eModuleID.New_Report && record.ModuleId != eModuleID.Submitted_VALREFEN && record.ModuleId != eModuleID.Saved_Custom_VALREFEN
                && record.ModuleId != eModuleID.Edited_VALREFEN && record.ModuleId != eModuleID.Submitted_Custom_VALREFEN)
                return;

            // if saving a record by user don't do anything
            if (record.IsSavedByUser)
                return;

            // Only a populated date can need clearing; a blank one skips every other read.
            if (record.GetValidateValue("FK100111", 1).Trim().Length > 0)
            {
                string fk100110 = record.GetValidateValue("FK100110", 1);
                // Example: flag "ON" and category "-70" still clears the date, because any one
                // condition is enough.
                if (record.GetValidateValue("FK100112", 1) != "ON" || fk100110 == "-50" ||
                    fk100110 == "-70" || fk100110 == "-90")
                {
                    // SetSystemValue with an empty string is how every routine in this file clears
                    // a field.
                    record.SetSystemValue("FK100111", 1, "");
                }
            }
        }

        /// <summary>
        /// Maps the payment source to the FK700352–FK700362 flags, runs the shared IRRS post-fill,
        /// then clears the injury date if it does not apply.
        /// </summary>
        private void ProcessIRRS(ILayout layout, IWinRecsRecord record, ITransmission transmission)
        {
            // if saving a record by user don't do anything
            if (record.IsSavedByUser)
                return;

            // Trim and ToUpper make the comparisons below case- and space-insensitive: " ohip "
            // becomes "OHIP" and sets smu to "1".
            var payment = layout.LayoutElements["ResponsiblePayment"].GetValue(transmission).Trim().ToUpper();

            // if payment source established
            if (payment.Length > 0)
            {
                // Most flags here are "1" or "0", so an unrecognised payment writes "0" to each of
                // them rather than leaving them blank.
                var smu = payment.Equals("OHIP") ? "1" : "0";
                // Leading and trailing commas delimit whole codes. Searching for ",QC," matches QC
                // but not a partial code such as "Q" or "OOPX".
                var paymentList = ",OOP,QC,BC,AB,NU,NL,MB,NB,NT,SK,YK,";
                // Example: payment "NB" finds ",NB," at index 37, which is >= 0, so flpc is "1";
                // "ON" is absent, so it gives "0".
                var flpc = paymentList.IndexOf("," + payment + ",") >= 0 ? "1" : "0";
                var dva = payment.Equals("DVA") ? "1" : "0";
                var fhnib = payment.Equals("FHNIB") ? "1" : "0";
                // A second delimited list, searched the same way as paymentList, drives the idc
                // flag.
                var paymentList1 = ",CAF,IFH,CAFOOC,RCMP,READING,DND,";
                var idc = paymentList1.IndexOf("," + payment + ",") >= 0 ? "1" : "0";
                var wsib = (payment.Equals("WSIB") || payment.Equals("CSST")) ? "1" : "0";
                // Unlike the other flags, denominator is "1" or empty, never "0".
                var denominator = payment.Equals("N") ? "1" : "";
                var psc = (payment.Equals("SPON") || payment.Equals("SPOOP")) ? "1" : "0";
                var adr = (payment.Equals("SPOOC") || payment.Equals("UHIP") || payment.Equals("MEDCL")) ? "1" : "0";
                var unidentified = (payment.Equals("SP") || payment.Equals("UNKOWN")) ? "1" : "0";

                record.SetInterfaceInValue("FK700352", 1, smu);
                record.SetInterfaceInValue("FK700353", 1, flpc);
                record.SetInterfaceInValue("FK700354", 1, dva);
                record.SetInterfaceInValue("FK700355", 1, fhnib);
                record.SetInterfaceInValue("FK700356", 1, idc);
                record.SetInterfaceInValue("FK700357", 1, wsib);
                // Because denominator is "" for any payment other than "N", this write blanks
                // FK700358 in that case.
                record.SetInterfaceInValue("FK700358", 1, denominator);
                // FK700359 is only defaulted: it is set to "0" when its current system value
                // parses to 0. A stored nonzero value is kept.
                if(cCommonMethods.ParseLong(record.GetSystemValue("FK700359", 1)) == 0)
                    record.SetInterfaceInValue("FK700359", 1, "0");
                record.SetInterfaceInValue("FK700360", 1, psc);
                record.SetInterfaceInValue("FK700361", 1, adr);
                record.SetInterfaceInValue("FK700362", 1, unidentified);
            }

            // Runs after the flags are written, so the shared IRRS routine sees them. It runs even
            // when no payment source was given.
            new cLayoutPostFillLORLANIX_IRRS_HL7().Execute(layout, record, transmission);

            // injury/illness date applies to investigated only.  If the documentation type does not use date
            // clear any value that may be there
            if (record.GetValidateValue("FK700304", 1) != "ON")
            {
                // This check follows the shared routine, so it also clears any FK700303 value that
                // the shared routine wrote.
                if (record.GetValidateValue("FK700303", 1).Trim().Length > 0)
                    record.SetSystemValue("FK700303", 1, "");
            }
        }
    }

    /// <summary>
    /// Post-fill for the Lorsanix BI layouts. Unlike the HL7 class, none of its routines checks
    /// IsSavedByUser, so user saves are processed too.
    /// </summary>
    class cLayoutPostFillLorsanix_BI : LayoutPostFill, ILayoutPostFill
    {
        /// <summary>
        /// Saved_Custom_VALREFEN is dispatched here but not in the HL7 class; IRRS modules are not
        /// handled at all.
        /// </summary>
        public override void Execute(ILayout layout, IWinRecsRecord record, ITransmission transmission)
        {
            switch (layout.ModuleId)
            {
                case eModuleID.Patient_Care_Instance:
                    ProcessCPI(layout, record, transmission);
                    break;
                case eModuleID.New_ED_Record:
                case eModuleID.New_INPT_Record:
                case eModuleID.New_DayOp_Record:
                case eModuleID.Edited_NACRS_Record:
                    ProcessNACRS(layout, record, transmission);
                    break;
                case eModuleID.New_Report:
                case eModuleID.Submitted_VALREFEN:
                case eModuleID.Saved_Custom_VALREFEN:
                    ProcessVALREFEN(layout, record, transmission);
                    break;
            }
        }

        /// <summary>
        /// The date in FK1203 is blanked under the same flag-or-category rule that ProcessVALREFEN
        /// applies, using FK1202 as the category.
        /// </summary>
        private void ProcessCPI(ILayout layout, IWinRecsRecord record, ITransmission transmission)
        {
            // funding source date applies to intake module.  If the funding source does not use date
            // clear any value that may be there
            if (record.GetValidateValue("FK1203", 1).Trim().Length > 0)
            {
                // Compared as exact strings, so a category with surrounding spaces would not match
                // "-50".
                var fk1202 = record.GetValidateValue("FK1202", 1);
                // Same rule as the VALREFEN date: cleared when the flag is off or the category is -50,
                // -70 or -90. The HL7 variant checks only the flag.
                if (record.GetValidateValue("FK1204", 1) != "ON" || fk1202 == "-50" || fk1202 == "-70" || fk1202 == "-90")
                        record.SetSystemValue("FK1203", 1, "");
            }
        }

        /// <summary>
        /// FK30104 controls whether FK30103 keeps its date; any value other than "ON" clears a
        /// non-blank date.
        /// </summary>
        private void ProcessNACRS(ILayout layout, IWinRecsRecord record, ITransmission transmission)
        {
            // injury/illness date applies to investigated only.  If the documentation type does not use date
            // clear any value that may be there 
            if (record.GetValidateValue("FK30104", 1) != "ON")
            {
                if (record.GetValidateValue("FK30103", 1).Trim().Length > 0)
                    record.SetSystemValue("FK30103", 1, "");
            }
        }

        /// <summary>
        /// Same guard and clearing rule as the HL7 ProcessVALREFEN, but without the user-save exit.
        /// </summary>
        private void ProcessVALREFEN(ILayout layout, IWinRecsRecord record, ITransmission transmission)
        {
            // Checks record.ModuleId, which may differ from the layout.ModuleId used for dispatch.
            if (record.ModuleId != eModuleID.New_Report && record.ModuleId != eModuleID.Submitted_VALREFEN && record.ModuleId != eModuleID.Saved_Custom_VALREFEN
                && record.ModuleId != eModuleID.Edited_VALREFEN && record.ModuleId != eModuleID.Submitted_Custom_VALREFEN)
                return;

            // injury/illness date applies to investigated only.  If the documentation type does not use date
            // clear any value that may be there 
            if (record.GetValidateValue("FK100111", 1).Trim().Length > 0)
            {
                var fk100110 = record.GetValidateValue("FK100110", 1);
                // Example: flag "ON" with category "5" keeps the date; flag "OFF" clears it
                // whatever the category.
                if (record.GetValidateValue("FK100112", 1) != "ON" || fk100110 == "-50" || fk100110 == "-70" || fk100110 == "-90")
                    record.SetSystemValue("FK100111", 1, "");
            }
        }
    }

    /// <summary>
    /// HL7 post-fill for CCRS. The EVN event type decides whether payment flags are set (A01 or
    /// A08) or link data is looked up (A03).
    /// </summary>
    public class cLayoutPostFillMivaVel_CCRS_HL7 : LayoutPostFill
    {
        /// <summary>
        /// The empty public constructor allows the handler to be created with new().
        /// </summary>
        public cLayoutPostFillMivaVel_CCRS_HL7() { }

        /// <summary>
        /// User saves return before any layout element is read.
        /// </summary>
        public override void Execute(ILayout layout, IWinRecsRecord record, ITransmission transmission)
        {
            // if saving a record by user don't do anything
            if (record.IsSavedByUser)
                return;

            ProcessCCRS(layout, record, transmission);
        }

        /// <summary>
        /// Only A01, A08 and A03 events change the record; any other event type leaves it as
        /// filled.
        /// </summary>
        private void ProcessCCRS(ILayout layout, IWinRecsRecord record, ITransmission transmission)
        {
            //  the funding arrangement for the consumer determines the payment source, cannot use record.payor for CCRS.
            //  Define the payment source in the InterfaceIn ption EVN.
            var eventType = layout.LayoutElements["EVN"].GetValue(transmission);
            // eventType is not trimmed, so it must match exactly, with no surrounding spaces.
            if (eventType is "A01" or "A08")
            {
                //  Responsible for Payment
                var payment = layout.LayoutElements["ResponsibleForPayment"].GetValue(transmission).Trim().ToUpper();
                if (payment.Length > 0)
                {
                    // Flags here are "1" or empty rather than "0", so an unmatched payment blanks
                    // every target field.
                    var msod = payment is "01" or "1"? "1":"";
                    var instciomsp = payment is "03" or "3"? "1":"";
                    var miasp = payment is "06" or "6"? "1":"";
                    var wsiacbs = payment is "02" or "2" or "WORKER'S COMP"? "1":"";
                    var ohip = payment is "BLUE SHIELD" or "CANADIAN COMMERCIAL" or "CHAMPVA" or "COMMERCIAL" or "DK REGIONAL" or "FECA BLACK LUNG" or "GROUP HEALTH PLAN" or "MEDICAID" or "MEDICARE" or "MEDIGAP" or "TRICARE"? "1":"";
                    var selfpay = payment is "SELF-PAY" or "07" or "7"? "1":"";
                    // "06"/"6" also sets miasp above, so that code writes "1" to both FK200226 and
                    // FK200231.
                    var other = payment is "INTERNATIONAL COMMERCIAL" or "06" or "6" or "OTHER" or "08" or "8"? "1":"";

                    record.SetInterfaceInValue("FK200222", 1, msod); 
                    record.SetInterfaceInValue("FK200223", 1, instciomsp); 
                    record.SetInterfaceInValue("FK200226", 1, miasp); 
                    record.SetInterfaceInValue("FK200227", 1, wsiacbs); 
                    record.SetInterfaceInValue("FK200228", 1, ohip); 
                    record.SetInterfaceInValue("FK200230", 1, selfpay); 
                    record.SetInterfaceInValue("FK200231", 1, other);
                }
            }
            else
            {
                if (eventType is "A03")
                {

                    var harp = layout.LayoutElements["FK200211"].GetValue(transmission).Trim(); //Health Account Reference Number
                    var id = layout.LayoutElements["FK200140"].GetValue(transmission).Trim(); //Client Reference Number
                    var birthdate = layout.LayoutElements["FK200302"].GetValue(transmission).Trim();  //Birthdate
                    // Searches by health account reference, client reference and birthdate; the
                    // two trailing arguments are passed empty.
                    DataRow row = cSearchRecord_GetLinkID_CCRS.GetLinkIdRow(harp, id, birthdate, "", "");
                    // With no matching row, the three fields below keep their current values.
                    if (row != null)
                    {
                        // Column 0 goes through ParseLong and back to a string, so the stored link
                        // ID is that method's numeric form of the value; columns 1 and 2 are
                        // copied as they are.
                        record.SetSystemValue("FK200006", 1, cCommonMethods.ParseLong(row[0].ToString()).ToString()); //LinkID
                        record.SetSystemValue("FK200110", 1, row[1].ToString()); //Legacy Key
                        record.SetSystemValue("FK200212", 1, row[2].ToString()); //Health No
                        
                    }
                }
            }
        }
    }

    /// <summary>
    /// HL7 post-fill for VALREFEN: payment flags on A01, A08 and A03, plus a link ID lookup on A03.
    /// </summary>
    public class cLayoutPostFillMivaVel_VALREFEN_HL7 : LayoutPostFill
    {
        public cLayoutPostFillMivaVel_VALREFEN_HL7() { }

        public override void Execute(ILayout layout, IWinRecsRecord record, ITransmission transmission)
        {
            // if saving a record by user don't do anything
            if (record.IsSavedByUser)
                return;

            ProcessVALREFEN(layout, record, transmission);
        }

        /// <summary>
        /// A03 runs the payment mapping and the link lookup, one after the other; A01 and A08 run
        /// only the mapping.
        /// </summary>
        private void ProcessVALREFEN(ILayout layout, IWinRecsRecord record, ITransmission transmission)
        {
            //  the funding arrangement for the consumer determines the payment source, cannot use record.payor for VALREFEN.
            //  Define the payment source in the InterfaceIn ption EVN.
            var eventType = layout.LayoutElements["EVN"].GetValue(transmission);
            if (eventType is "A01" or "A08" or "A03")
            {
                //  Responsible for Payment
                var payment = layout.LayoutElements["ResponsibleForPayment"].GetValue(transmission).Trim().ToUpper();
                if (payment.Length > 0)
                {
                    // As in CCRS, each flag is "1" or empty, and "06"/"6" sets both miasp and
                    // other.
                    var msod = payment is "01" or "1"? "1":"";
                    var wsiacbs = payment is "02" or "2" or "WORKER'S COMP"? "1":"";
                    var instciomsp = payment is "03" or "3"? "1":"";
                    var miasp = payment is "06" or "6"? "1":"";
                    var ohip = payment is "BLUE SHIELD" or "CANADIAN COMMERCIAL" or "CHAMPVA" or "COMMERCIAL" or "DK REGIONAL" or "FECA BLACK LUNG" or "GROUP HEALTH PLAN" or "MEDICAID" or "MEDICARE" or "MEDIGAP" or "TRICARE"? "1":"";
                    var selfpay = payment is "SELF-PAY" or "07" or "7"? "1":"";
                    var other = payment is "INTERNATIONAL COMMERCIAL" or "06" or "6" or "OTHER" or "08" or "8"? "1":"";

                    record.SetInterfaceInValue("FK101021", 1, msod); 
                    record.SetInterfaceInValue("FK101022", 1, wsiacbs); 
                    record.SetInterfaceInValue("FK101023", 1, instciomsp); 
                    record.SetInterfaceInValue("FK101026", 1, miasp); 
                    // Field numbers are not written in numeric order: ohip goes to FK101028 and
                    // selfpay to FK101027.
                    record.SetInterfaceInValue("FK101028", 1, ohip); 
                    record.SetInterfaceInValue("FK101027", 1, selfpay); 
                    record.SetInterfaceInValue("FK101029", 1, other);
                }
                
                // Runs whether or not a payment was present, since it sits outside the
                // payment.Length check.
                if (eventType is "A03")
                {
                    //if de-registered, get Link ID
                    var healthAccountNo = layout.LayoutElements["FK100107"].GetValue(transmission).Trim(); //Health Account Number
                    var customerId = layout.LayoutElements["FK100104"].GetValue(transmission).Trim(); //Client Reference Number
                    var birthdate = layout.LayoutElements["FK100908"].GetValue(transmission).Trim();  //Birthdate
                    // Only column 0 of the row is used; no legacy key or health number is copied
                    // for this module.
                    DataRow row = cSearchRecord_GetLinkID_VALREFEN.GetLinkId(healthAccountNo, customerId, birthdate, "", "");
                    if (row != null)
                    {
                        record.SetSystemValue("FK100006", 1, cCommonMethods.ParseLong(row[0].ToString()).ToString()); //LinkID
                    }
                }
            }
        }
    }

    /// <summary>
    /// HL7 post-fill for MHRS. It follows the VALREFEN flow, writes six payment flags and copies a
    /// legacy key on A03.
    /// </summary>
    public class cLayoutPostFillMivaVel_MHRS_HL7 : LayoutPostFill
    {
        public cLayoutPostFillMivaVel_MHRS_HL7() { }

        public override void Execute(ILayout layout, IWinRecsRecord record, ITransmission transmission)
        {
            // if saving a record by user don't do anything
            if (record.IsSavedByUser)
                return;

            ProcessMHRS(layout, record, transmission);
        }

        /// <summary>
        /// Same event gating as VALREFEN: payment mapping for A01, A08 and A03, then the link
        /// lookup only for A03.
        /// </summary>
        private void ProcessMHRS(ILayout layout, IWinRecsRecord record, ITransmission transmission)
        {
            //  the funding arrangement for the consumer determines the payment source, cannot use record.payor for VALREFEN.
            //  Define the payment source in the InterfaceIn ption EVN.
            var eventType = layout.LayoutElements["EVN"].GetValue(transmission);
            if (eventType is "A01" or "A08" or "A03")
            {
                //  Responsible for Payment
                var payment = layout.LayoutElements["ResponsibleForPayment"].GetValue(transmission).Trim().ToUpper();
                if (payment.Length > 0)
                {
                    // Flags are "1" or empty; "06"/"6" sets both FK300318 and FK300322.
                    var msod = payment is "01" or "1"? "1":"";
                    var wsiacbs = payment is "WORKER'S COMP" or "02" or "2"? "1":"";
                    var instciomsp = payment is "03" or "3"? "1":"";
                    var miasp = payment is "06" or "6"? "1":"";
                    // Unlike the CCRS and VALREFEN handlers, self-pay codes are folded into this flag,
                    // since no separate self-pay field is written for this module.
                    var ohip = payment is "BLUE SHIELD" or "CANADIAN COMMERCIAL" or "CHAMPVA" or "COMMERCIAL" or "DK REGIONAL" or "FECA BLACK LUNG" or "GROUP HEALTH PLAN" or "MEDICAID" or "MEDICARE" or "MEDIGAP" or "TRICARE" or "SELF-PAY" or "07" or "7"? "1":"";
                    var other = payment is "INTERNATIONAL COMMERCIAL" or "06" or "6" or "OTHER" or "08" or "8"? "1":"";

                    record.SetInterfaceInValue("FK300315", 1, msod); 
                    record.SetInterfaceInValue("FK300316", 1, wsiacbs); 
                    record.SetInterfaceInValue("FK300317", 1, instciomsp); 
                    record.SetInterfaceInValue("FK300318", 1, miasp); 
                    record.SetInterfaceInValue("FK300321", 1, ohip); 
                    record.SetInterfaceInValue("FK300322", 1, other);
                }
               
                if (eventType is "A03")
                {
                    //if de-registered, get Link ID
                    var harp = layout.LayoutElements["FK300103"].GetValue(transmission).Trim(); //Health Account Reference Number
                    var id = layout.LayoutElements["FK300211"].GetValue(transmission).Trim(); //Client Reference Number
                    var birthdate = layout.LayoutElements["FK300401"].GetValue(transmission).Trim();  //Birthdate
                    // This search helper takes four arguments, with the last one passed empty.
                    DataRow row = cSearchRecord_GetLinkID_MHRS.GetLinkId(harp, id, birthdate, "");
                    if (row != null)
                    {
                        // LinkID is normalised through ParseLong as in the other handlers; the
                        // legacy key from column 1 goes to FK300210 unchanged.
                        record.SetSystemValue("FK300006", 1, cCommonMethods.ParseLong(row[0].ToString()).ToString()); //LinkID
                        record.SetSystemValue("FK300210", 1, row[1].ToString()); //Legacy Key
                    }
                }
            }
        }
    }

    /// <summary>
    /// HL7 post-fill for IRRS on the MivaVel side. It writes to the same FK700352–FK700362 fields
    /// as the Lorsanix HL7 class, but maps payments to them differently.
    /// </summary>
    public class cLayoutPostFillMivaVel_IRRS_HL7 : LayoutPostFill
    {
        public cLayoutPostFillMivaVel_IRRS_HL7() { }

        public override void Execute(ILayout layout, IWinRecsRecord record, ITransmission transmission)
        {
            // if saving a record by user don't do anything
            if (record.IsSavedByUser)
                return;

            ProcessIRRS(layout, record, transmission);
        }

        /// <summary>
        /// Sets the encounter and link IDs first, then the payment flags, and then runs the shared
        /// IRRS routine, in that order.
        /// </summary>
        private void ProcessIRRS(ILayout layout, IWinRecsRecord record, ITransmission transmission)
        {
            // These two run before the payment element is read, even when no payment source is
            // present.
            cLayoutPostFill_IRRS_Set_Enc_ID.Execute(layout, record);
            cLayoutPostFill_IRRS_Set_Link_ID.Execute(layout, record);
            var payment = layout.LayoutElements["ResponsibleForPayment"].GetValue(transmission).Trim().ToUpper();

            // if payment source established
            if (payment.Length > 0)
            {
                // These flags are "1" or empty, whereas the Lorsanix IRRS mapping uses "0".
                var msod = payment is "01" or "1"? "1":"";
                var wsiacbs = payment is "02" or "2" or "WORKER'S COMP"? "1":"";
                var instciomsp = payment is "03" or "3"? "1":"";
                var miasp = payment is "06" or "6"? "1":"";
                var ohip = payment is "BLUE SHIELD" or "CANADIAN COMMERCIAL" or "CHAMPVA" or "COMMERCIAL" or "DK REGIONAL" or "FECA BLACK LUNG" or "GROUP HEALTH PLAN" or "MEDICAID" or "MEDICARE" or "MEDIGAP" or "TRICARE"? "1":"";
                var selfpay = payment is "SELF-PAY" or "07" or "7"? "1":"";
                var other = payment is "INTERNATIONAL COMMERCIAL" or "06" or "6" or "OTHER" or "08" or "8"? "1":"";

                record.SetInterfaceInValue("FK700352", 1, msod);
                // FK700353 takes instciomsp here, whereas the Lorsanix class fills it from its
                // province list.
                record.SetInterfaceInValue("FK700353", 1, instciomsp);
                // FK700354, FK700355, FK700359 and FK700362 are only defaulted to "0" when their
                // current value parses to 0; nonzero values are kept.
                if (cCommonMethods.ParseLong(record.GetSystemValue("FK700354", 1)) == 0)
                    record.SetInterfaceInValue("FK700354", 1, "0");
                if(cCommonMethods.ParseLong(record.GetSystemValue("FK700355", 1)) == 0)
                    record.SetInterfaceInValue("FK700355", 1, "0");
                record.SetInterfaceInValue("FK700356", 1, miasp);
                record.SetInterfaceInValue("FK700357", 1, wsiacbs);
                record.SetInterfaceInValue("FK700358", 1, ohip);
                if (cCommonMethods.ParseLong(record.GetSystemValue("FK700359", 1)) == 0)
                    record.SetInterfaceInValue("FK700359", 1, "0");
                record.SetInterfaceInValue("FK700360", 1, selfpay);
                record.SetInterfaceInValue("FK700361", 1, other);
                if (cCommonMethods.ParseLong(record.GetSystemValue("FK700362", 1)) == 0)
                    record.SetInterfaceInValue("FK700362", 1, "0");
            }

            // Runs after the flags are written, including when the payment was blank.
            new cLayoutPostFillLORLANIX_IRRS_HL7().Execute(layout, record, transmission);
        }
    }
}
