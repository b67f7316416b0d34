/*
 * Applies Trillium HL7 messages to records after the layout fill, choosing by the layout's module
 * among handlers for NACRS, CCRS, VALREFEN and IRRS. IRRS_Peds, IRRS_PedsED and any unlisted
 * module do nothing. Each handler first returns for records a user has saved, then reads the event
 * type and, except NACRS, the responsible-payment code through the layout's elements, and writes
 * results as interface-in or system values. CCRS and VALREFEN A03 events also look up a link ID by
 * iid, discharge date and physician. VALREFEN A08/A03 then push the ten flags to
 * cUpdateVALREFEN_RESP, and the IRRS path ends in the shared LORLANIX IRRS post-fill.
 */
using System;
using System.Data;

using LORLANIX.ClassInterfaces;
using LORLANIX.ClientInterfaces.Plugin;
using LORLANIX.Common;

namespace LORLANIX.ClientInterfaces.LayoutPostFill
{
    /// <summary>
    /// Post-fill for Trillium HL7 layouts, dispatching on the layout's module to the NACRS, CCRS,
    /// VALREFEN or IRRS handling.
    /// </summary>
    public class cLayoutPostFillTrillium_HL7 : LayoutPostFill
    {
        #region Constructors

        public cLayoutPostFillTrillium_HL7()
        {

        }

        #endregion Constructors

        #region Public methods

        #region ILayoutPostFill methods

        public override void Execute(ILayout layout, IWinRecsRecord record, ITransmission transmission)
        {
            // The switch is on the layout's module, but CCRS and VALREFEN handlers filter again on
            // record.ModuleId, which can differ.
            switch (layout.ModuleId)
            {
                // NACRS
                case eModuleID.CurrentNACRS1:                         // 30000
                case eModuleID.CurrentNACRS2:                         // 30001
                case eModuleID.CurrentNACRS3:                         // 30002

                    this.ProcessNACRS(layout, record, transmission);

                    break;

                // CCRS
                case eModuleID.CurrentCCRS_0A:                            // 200000
                case eModuleID.CurrentCCRS_09:                    // 200001
                case eModuleID.CurrentCCRS_17:                      // 200002
                case eModuleID.CurrentCCRS_05:                  // 200003
                case eModuleID.CurrentCCRS_01:                    // 200005
                case eModuleID.CurrentCCRS_02:                   // 200006
                case eModuleID.CurrentCCRS_03:            // 200007
                case eModuleID.CurrentCCRS_06:               // 200009
                case eModuleID.CurrentCCRS_07:              // 200010
                case eModuleID.CurrentCCRS_08:            // 200011

                    this.ProcessCCRS(layout, record, transmission);

                    break;

                // VALREFEN
                case eModuleID.CurrentVALREFEN_Admit:			                    // 100000
                case eModuleID.CurrentVALREFEN_Disch:                        // 100001

                    this.ProcessVALREFEN(layout, record, transmission);

                    break;

                // IRRS
                case eModuleID.CurrentIRRS_01:                            // 700000
                case eModuleID.CurrentIRRS_02:                    // 700001
                case eModuleID.CurrentIRRS_03:                 // 700002
                case eModuleID.CurrentIRRS_04:               // 700003
                case eModuleID.CurrentIRRS_05:                // 700004
                case eModuleID.CurrentIRRS_06:            // 700005

                case eModuleID.CurrentIRRS_0R:                      // 700015

                    this.ProcessIRRS(layout, record, transmission);

                    break;

                // These two modules are listed but fall straight to break, so they get no
                // post-fill, the same as unlisted modules.
                case eModuleID.IRRS_Peds:			            // 200004
                case eModuleID.IRRS_PedsED:			            // 200008

                    break;
            }
        }

        #endregion ILayoutPostFill methods

        #endregion Public methods

        #region Private methods

        #region CCRS

        /// <summary>
        /// Admit and update events (A01, A08) set "Y"/"N" payer flags on visit records, and
        /// discharge (A03) copies three values from a link-ID lookup. Any other event does nothing.
        /// </summary>
        private void ProcessCCRS(ILayout layout, IWinRecsRecord record, ITransmission transmission)
        {
            if (record.IsSavedByUser)
            {
                return;
            }

            // The event type is compared exactly, without trimming or case folding, so "a01" or "
            // A01" matches no branch.
            string evn = layout.LayoutElements["EVN"].GetValue(transmission);
            if (evn == "A01" || evn == "A08")
            {
                // Only visits
                switch (record.ModuleId)
                {
                    case eModuleID.CurrentCCRS_02:
                    case eModuleID.CurrentCCRS_03:
                    case eModuleID.CurrentCCRS_01:
                    case eModuleID.CurrentCCRS_09:
                    case eModuleID.CurrentCCRS_0A:
                        break;

                    default:
                        return;
                }

                string responsible = layout.LayoutElements["ResponsiblePayment"].GetValue(transmission).Trim().ToUpper();
                if (responsible.Length > 0)
                {
                    // Each CCRS flag accepts a numeric code plus letter aliases. For example,
                    // "wch" upper-cases to "WCH", which gives FK200227 "Y" and the other derived
                    // flags "N". The code "09" matches none here.
                    string responsibleH = (responsible == "01" || responsible == "H") ? "Y" : "N";
                    string responsibleXP = (responsible == "03" || responsible == "XP") ? "Y" : "N";
                    string responsibleD = (responsible == "04" || responsible == "D") ? "Y" : "N";
                    string responsibleT = (responsible == "05") ? "Y" : "N";
                    string responsibleF = (responsible == "06" || responsible == "SC" || responsible == "FED" || responsible == "IFH") ? "Y" : "N";
                    string responsiblePELRARO = (responsible == "02" || responsible == "OMRI" || responsible == "PELRARO" || responsible == "WCBOMRI" || responsible == "WCH") ? "Y" : "N";
                    string responsibleI = (responsible == "07" || responsible == "IA" || responsible == "CVHMRI" || responsible == "S") ? "Y" : "N";
                    string responsibleN = (responsible == "08" || responsible == "VALREFEN") ? "Y" : "N";

                    record.SetInterfaceInValue("FK200222", 1, responsibleH);
                    record.SetInterfaceInValue("FK200223", 1, responsibleXP);
                    record.SetInterfaceInValue("FK200224", 1, responsibleD);
                    record.SetInterfaceInValue("FK200225", 1, responsibleT);
                    record.SetInterfaceInValue("FK200226", 1, responsibleF);
                    record.SetInterfaceInValue("FK200227", 1, responsiblePELRARO);
                    // FK200228, FK200229 and FK200232 get no derived value. Each is set to "N"
                    // only when ParseLong of its current system value is zero, so a value that
                    // parses nonzero stays in place.
                    if (cCommonMethods.ParseLong(record.GetSystemValue("FK200228", 1)) == 0)
                    {
                        record.SetInterfaceInValue("FK200228", 1, "N");
                    }
                    if (cCommonMethods.ParseLong(record.GetSystemValue("FK200229", 1)) == 0)
                    {
                        record.SetInterfaceInValue("FK200229", 1, "N");
                    }
                    record.SetInterfaceInValue("FK200230", 1, responsibleI);
                    record.SetInterfaceInValue("FK200231", 1, responsibleN);
                    if (cCommonMethods.ParseLong(record.GetSystemValue("FK200232", 1)) == 0)
                    {
                        record.SetInterfaceInValue("FK200232", 1, "N");
                    }
                }
            }
            else if (evn == "A03")
            {
                // For a discharge, the search keys are read from the message through the layout,
                // not from the record.
                string iid = layout.LayoutElements["FK200211"].GetValue(transmission).Trim();
                string dateDischarged = layout.LayoutElements["FK200140"].GetValue(transmission).Trim();
                string physician = layout.LayoutElements["FK200302"].GetValue(transmission).Trim();
                // A null row means no match and leaves the record unchanged. A found row supplies
                // columns 0 to 2 by position, so the lookup's column order must match FK200006,
                // FK200110 and FK200212.
                DataRow linkIDRow = cSearchRecord_GetLinkID_CCRS.GetLinkIdRow(iid, dateDischarged, physician, "", "");
                if (linkIDRow != null)
                {
                    // Only the first column is normalised through ParseLong. The other two are
                    // copied as their raw string form.
                    record.SetSystemValue("FK200006", 1, cCommonMethods.ParseLong(linkIDRow[0].ToString()).ToString());
                    record.SetSystemValue("FK200110", 1, linkIDRow[1].ToString());
                    record.SetSystemValue("FK200212", 1, linkIDRow[2].ToString());
                }
            }
        }

        #endregion CCRS

        #region VALREFEN

        /// <summary>
        /// VALREFEN payer flags for A01/A08/A03. On A03 it also links the discharge to a client and
        /// program type. On A08/A03 the flags are pushed to VALREFEN_RESP.
        /// </summary>
        private void ProcessVALREFEN(ILayout layout, IWinRecsRecord record, ITransmission transmission)
        {
            // Only the five VALREFEN record modules listed here are processed, whatever the layout
            // module was.
            if ((record.ModuleId != eModuleID.CurrentVALREFEN_Admit) &&
                (record.ModuleId != eModuleID.CurrentVALREFEN_Disch) &&
                (record.ModuleId != eModuleID.VALREFEN_2024_ED) &&
                (record.ModuleId != eModuleID.VALREFEN_2025) &&
                (record.ModuleId != eModuleID.VALREFEN_2025_ED))
            {
                return;
            }

            if (record.IsSavedByUser)
            {
                return;
            }

            // All three events set flags. Only A03 does the link lookup, and only A08 and A03 push
            // to VALREFEN_RESP, so an A01 changes only the record.
            string evn = layout.LayoutElements["EVN"].GetValue(transmission);
            if (evn == "A01" || evn == "A08" || evn == "A03")
            {
                string responsible = layout.LayoutElements["ResponsiblePayment"].GetValue(transmission).Trim().ToUpper();
                if (responsible.Length > 0)
                {
                    // VALREFEN accepts letter codes only, so a numeric code like "01" sets every flag
                    // to "0".
                    string responsibleH = (responsible == "H") ? "1" : "0";
                    // Each candidate is wrapped in quotes before the search, so only whole codes
                    // match. For example, "'W'" is not found in "'PELRARO'", and "'S'" is not found in
                    // "'SC'".
                    string responsiblePELRARO = (("'OMRI', 'PELRARO', 'WCBOMRI', 'WCH'".IndexOf("'" + responsible + "'")) >= 0) ? "1" : "0";
                    string responsibleXP = (responsible == "XP") ? "1" : "0";
                    string responsibleD = (responsible == "D") ? "1" : "0";
                    string responsibleF = (("'SC', 'FED', 'IFH'".IndexOf("'" + responsible + "'")) >= 0) ? "1" : "0";
                    string responsibleI = (("'IA', 'S', 'CVHMRI'".IndexOf("'" + responsible + "'")) >= 0) ? "1" : "0";
                    string responsibleN = (responsible == "VALREFEN") ? "1" : "0";

                    // FK101021 to FK101030 are written in the same order they are later read into
                    // the array. FK101025, FK101028 and FK101030 are only defaulted to "0" when
                    // ParseLong of the current value is zero.
                    record.SetInterfaceInValue("FK101021", 1, responsibleH);
                    record.SetInterfaceInValue("FK101022", 1, responsiblePELRARO);
                    record.SetInterfaceInValue("FK101023", 1, responsibleXP);
                    record.SetInterfaceInValue("FK101024", 1, responsibleD);
                    if (cCommonMethods.ParseLong(record.GetSystemValue("FK101025", 1)) == 0)
                    {
                        record.SetInterfaceInValue("FK101025", 1, "0");
                    }
                    record.SetInterfaceInValue("FK101026", 1, responsibleF);
                    record.SetInterfaceInValue("FK101027", 1, responsibleI);
                    if (cCommonMethods.ParseLong(record.GetSystemValue("FK101028", 1)) == 0)
                    {
                        record.SetInterfaceInValue("FK101028", 1, "0");
                    }
                    record.SetInterfaceInValue("FK101029", 1, responsibleN);
                    if (cCommonMethods.ParseLong(record.GetSystemValue("FK101030", 1)) == 0)
                    {
                        record.SetInterfaceInValue("FK101030", 1, "0");
                    }
                }

                if (evn == "A03")
                {
                    // Here the key values come from the message layout, not from the record.
                    // ZALRILIX reads them from the record instead.
                    string iid = layout.LayoutElements["FK100107"].GetValue(transmission).Trim();
                    string dateDischarged = layout.LayoutElements["FK100104"].GetValue(transmission).Trim();
                    string physician = layout.LayoutElements["FK100908"].GetValue(transmission).Trim();
                    DataRow linkIDRow = cSearchRecord_GetLinkID_VALREFEN.GetLinkId(iid, dateDischarged, physician, "", "");
                    if (linkIDRow != null)
                    {
                        // The link is written only when the first column parses above zero. A zero
                        // or negative ID leaves FK100006 and FK100106 untouched.
                        long linkID = cCommonMethods.ParseLong(linkIDRow[0].ToString());
                        if (linkID > 0)
                        {
                            record.SetSystemValue("FK100006", 1, linkID.ToString());
                            // The program type is fetched using the linked ID as the key, and it
                            // is written only when it parses above zero.
                            DataRow programTypeRow = cSearchRecord_Field_Value.GetFieldValue(linkID.ToString(), "VALREFEN_ClientInfo", "ProgramType");
                            if (programTypeRow != null)
                            {
                                long programType = cCommonMethods.ParseLong(programTypeRow[0].ToString());
                                if (programType > 0)
                                {
                                    record.SetSystemValue("FK100106", 1, programType.ToString());
                                }
                            }
                        }
                    }
                }

                // This runs after the flags and link are set, so the values read back include this
                // message's changes. The array order FK101021..FK101030 is what cUpdateVALREFEN_RESP
                // receives.
                if (evn == "A08" || evn == "A03")
                {
                    string[] tmpArray = { record.GetSystemValue("FK101021", 1),
                                   record.GetSystemValue("FK101022", 1),
                                   record.GetSystemValue("FK101023", 1),
                                   record.GetSystemValue("FK101024", 1),
                                   record.GetSystemValue("FK101025", 1),
                                   record.GetSystemValue("FK101026", 1),
                                   record.GetSystemValue("FK101027", 1),
                                   record.GetSystemValue("FK101028", 1),
                                   record.GetSystemValue("FK101029", 1),
                                   record.GetSystemValue("FK101030", 1),
                               };

                    // The call receives the record key, the link ID read from FK100006 (on A03 it
                    // may have just been set above), and the ten values read back through
                    // GetSystemValue.
                    cUpdateVALREFEN_RESP.Execute(record.RecordKey.ToString(), record.GetSystemValue("FK100006", 1), tmpArray);
                }
            }
        }
        #endregion VALREFEN

        #region NACRS
        /// <summary>
        /// For events A01, A04, A08 and A03, and only when FK31302 validates as "Y", this copies
        /// one of two pairs of record values into FK31305 and FK31306. Apart from the event type,
        /// nothing is read from the message.
        /// </summary>
        private void ProcessNACRS(ILayout layout, IWinRecsRecord record, ITransmission transmission)
        {
            if (record.IsSavedByUser)
            {
                return;
            }

            string evn = layout.LayoutElements["EVN"].GetValue(transmission);
            if (evn == "A01" || evn == "A04" || evn == "A08" || evn == "A03")
            {
                if (record.GetValidateValue("FK31302", 1) == "Y")
                {
                    string visitCategory = record.GetValidateValue("FK30409", 1);
                    // Only a two-character category is considered. Any other length, including
                    // empty, skips both copies and leaves FK31305 and FK31306 as they were.
                    if (visitCategory.Length == 2)
                    {
                        // For example, category "09" is in the list, so FK30307 and FK30308 are
                        // copied. Category "10" is not, so FK30305 and FK30306 are copied instead.
                        if (("'06', '07', '08', '12', '09', '14'".IndexOf("'" + visitCategory + "'")) >= 0)
                        {
                            record.SetInterfaceInValue("FK31305", 1, record.GetValidateValue("FK30307", 1));
                            record.SetInterfaceInValue("FK31306", 1, record.GetValidateValue("FK30308", 1));
                        }
                        else
                        {
                            record.SetInterfaceInValue("FK31305", 1, record.GetValidateValue("FK30305", 1));
                            record.SetInterfaceInValue("FK31306", 1, record.GetValidateValue("FK30306", 1));
                        }
                    }
                }
            }
        }
        #endregion NACRS

        #region IRRS

        /// <summary>
        /// Trillium's IRRS variant differs from ELRINO's. It accepts letter codes and "OHIP", and
        /// FK700358 is only defaulted, never derived from the code.
        /// </summary>
        private void ProcessIRRS(ILayout layout, IWinRecsRecord record, ITransmission transmission)
        {
            if (record.IsSavedByUser)
            {
                return;
            }

            // The code is trimmed and upper-cased, so " ohip " sets FK700352. An empty code skips
            // every flag write but still reaches the shared post-fill.
            string responsible = layout.LayoutElements["ResponsiblePayment"].GetValue(transmission).Trim().ToUpper();
            if (responsible.Length > 0)
            {
                // Each flag is "1" for one numeric code or its letter aliases. The code "09"
                // matches none here, so it sets every derived flag to "0", whereas ELRINO maps
                // "09" to FK700358.
                string responsibleH = (responsible == "01" || responsible == "H" || responsible == "OHIP") ? "1" : "0";
                string responsibleC = (responsible == "03" || responsible == "XP") ? "1" : "0";
                string responsibleD = (responsible == "04" || responsible == "D") ? "1" : "0";
                string responsibleT = (responsible == "05") ? "1" : "0";
                string responsibleF = (responsible == "06" || responsible == "SC" || responsible == "FED" || responsible == "IFH") ? "1" : "0";
                string responsiblePELRARO = (responsible == "02" || responsible == "OMRI" || responsible == "PELRARO" || responsible == "WCBOMRI" || responsible == "WCH") ? "1" : "0";
                string responsibleK = (responsible == "07" || responsible == "IA" || responsible == "CVHMRI" || responsible == "S") ? "1" : "0";
                string responsibleN = (responsible == "08" || responsible == "VALREFEN") ? "1" : "0";

                record.SetInterfaceInValue("FK700352", 1, responsibleH);
                // The local names differ from ELRINO's, but the slots line up: FK700353 takes the
                // "03" code in both.
                record.SetInterfaceInValue("FK700353", 1, responsibleC);
                record.SetInterfaceInValue("FK700354", 1, responsibleD);
                record.SetInterfaceInValue("FK700355", 1, responsibleT);
                record.SetInterfaceInValue("FK700356", 1, responsibleF);
                record.SetInterfaceInValue("FK700357", 1, responsiblePELRARO);
                if (cCommonMethods.ParseLong(record.GetSystemValue("FK700358", 1)) == 0)
                {
                    record.SetInterfaceInValue("FK700358", 1, "0");
                }
                // As with FK700358 just above, FK700359 and FK700362 are written as "0" only when
                // ParseLong of the stored value is zero.
                if (cCommonMethods.ParseLong(record.GetSystemValue("FK700359", 1)) == 0)
                {
                    record.SetInterfaceInValue("FK700359", 1, "0");
                }
                record.SetInterfaceInValue("FK700360", 1, responsibleK);
                record.SetInterfaceInValue("FK700361", 1, responsibleN);
                if (cCommonMethods.ParseLong(record.GetSystemValue("FK700362", 1)) == 0)
                {
                    record.SetInterfaceInValue("FK700362", 1, "0");
                }
            }

            // The shared LORLANIX IRRS post-fill runs after the flags, and it runs even when no
            // payer code was sent.
            cLayoutPostFillLORLANIX_IRRS_HL7 orLayout = new cLayoutPostFillLORLANIX_IRRS_HL7();
            orLayout.Execute(layout, record, transmission);
        }

        #endregion IRRS

        #endregion Private methods
    }
}
