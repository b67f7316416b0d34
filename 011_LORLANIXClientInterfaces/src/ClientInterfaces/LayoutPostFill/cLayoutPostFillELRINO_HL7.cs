/*
 * Post-fills IRRS records from ELRINO HL7 messages. Execute forwards only the seven listed IRRS
 * layout modules to ProcessIRRS. ProcessIRRS turns the message's responsible-payment code into a
 * set of "1"/"0" payer flags, then hands the same layout, record and transmission to the shared
 * LORLANIX IRRS post-fill.
 */
using System;
using System.Data;

using LORLANIX.ClassInterfaces;
using LORLANIX.ClientInterfaces.Plugin;
using LORLANIX.Common;

namespace LORLANIX.ClientInterfaces.LayoutPostFill
{
    /// <summary>
    /// Post-fill for ELRINO HL7 layouts. Only the IRRS module family is handled; every other
    /// module passes through unchanged.
    /// </summary>
    internal class cLayoutPostFillELRINO_HL7 : LayoutPostFill, ILayoutPostFill
    {
        #region ILayoutPostFill methods
        public override void Execute(ILayout layout, IWinRecsRecord record, ITransmission transmission)
        {
            // Dispatch is on the layout's module, not the record's. A module outside the case list
            // leaves the record unchanged.
            switch (layout.ModuleId)
            {
                case eModuleID.CurrentIRRS_01:                            // 700000
                case eModuleID.CurrentIRRS_02:                    // 700001
                case eModuleID.CurrentIRRS_03:                 // 700002
                case eModuleID.CurrentIRRS_04:               // 700003
                case eModuleID.CurrentIRRS_05:                // 700004
                case eModuleID.CurrentIRRS_06:            // 700005

                case eModuleID.CurrentIRRS_0R:                      // 700015

                    ProcessIRRS(layout, record, transmission);

                    break;
            }
        }
        #endregion ILayoutPostFill methods

        #region Private methods

        /// <summary>
        /// Sets the IRRS payer flags from the message, then runs the shared LORLANIX IRRS post-fill
        /// on the same record.
        /// </summary>
        private void ProcessIRRS(ILayout layout, IWinRecsRecord record, ITransmission transmission)
        {
            // This early return also skips the shared LORLANIX IRRS post-fill below, so user-saved
            // records get neither the flags nor that step.
            if (record.IsSavedByUser)
            {
                return;
            }

            // The code is trimmed and upper-cased before the exact comparisons. An empty code
            // leaves every flag as stored but still reaches the shared post-fill.
            string responsible = layout.LayoutElements["ResponsiblePayment"].GetValue(transmission).Trim().ToUpper();
            if (responsible.Length > 0)
            {
                // Each flag is "1" only for its own two-digit code and "0" otherwise, so one
                // message sets at most one derived flag. For example, " 03 " becomes "03", which
                // gives FK700353 "1" and every other derived flag "0". Letter codes match none of
                // them.
                string responsibleH = (responsible == "01") ? "1" : "0";
                string responsibleXP = (responsible == "03") ? "1" : "0";
                string responsibleD = (responsible == "04") ? "1" : "0";
                string responsibleT = (responsible == "05") ? "1" : "0";
                string responsibleF = (responsible == "14") ? "1" : "0";
                string responsiblePELRARO = (responsible == "02") ? "1" : "0";
                string responsibleC = (responsible == "09") ? "1" : "0";
                string responsibleI = (responsible == "07") ? "1" : "0";
                string responsibleN = (responsible == "08") ? "1" : "0";

                record.SetInterfaceInValue("FK700352", 1, responsibleH);
                record.SetInterfaceInValue("FK700353", 1, responsibleXP);
                record.SetInterfaceInValue("FK700354", 1, responsibleD);
                record.SetInterfaceInValue("FK700355", 1, responsibleT);
                record.SetInterfaceInValue("FK700356", 1, responsibleF);
                record.SetInterfaceInValue("FK700357", 1, responsiblePELRARO);
                record.SetInterfaceInValue("FK700358", 1, responsibleC);
                // FK700359 and FK700362 are not derived from the code. Each is written as "0" only
                // when ParseLong of its current system value is zero, so a value that parses
                // nonzero survives.
                if (cCommonMethods.ParseLong(record.GetSystemValue("FK700359", 1)) == 0)
                {
                    record.SetInterfaceInValue("FK700359", 1, "0");
                }
                record.SetInterfaceInValue("FK700360", 1, responsibleI);
                record.SetInterfaceInValue("FK700361", 1, responsibleN);
                if (cCommonMethods.ParseLong(record.GetSystemValue("FK700362", 1)) == 0)
                {
                    record.SetInterfaceInValue("FK700362", 1, "0");
                }
            }

            cLayoutPostFillLORLANIX_IRRS_HL7 orLayout = new cLayoutPostFillLORLANIX_IRRS_HL7();
            orLayout.Execute(layout, record, transmission);
        }

        #endregion Private methods
    }
}
