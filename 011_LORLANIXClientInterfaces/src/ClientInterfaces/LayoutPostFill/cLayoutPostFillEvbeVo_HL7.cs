/*
 * Applies post-fill rules to a record after an HL7 transmission has been mapped into it, and picks
 * the rule set from the layout's module id. Module ids 100000 and 100001 go to the VALREFEN rules,
 * and 700000 through 700005 go to the IRRS rules. Any other module leaves the record unchanged.
 * Both paths skip records a user has saved and default a flag field to ON when it is empty. The
 * IRRS path then hands the same layout, record and transmission to
 * cLayoutPostFillLORLANIX_IRRS_HL7.
 */
using System.Data;
using LORLANIX.Common;
using LORLANIX.DataAccess.Cache.LookUps;

namespace LORLANIX.ClientInterfaces.LayoutPostFill
{
    public class cLayoutPostFillEvbeVo_HL7 : LayoutPostFill
    {
        public override void Execute(ILayout layout, LORLANIX.ClientInterfaces.Plugin.IWinRecsRecord record, ITransmission transmission)
        {
            // The layout's module picks the branch, but ProcessVALREFEN also checks the record's
            // own module, so both must match before any VALREFEN rule runs.
            switch (layout.ModuleId)
            {
                case (LORLANIX.ClassInterfaces.eModuleID)100000:     // OHV_ERR (VALREFEN)
                case (LORLANIX.ClassInterfaces.eModuleID)100001:     // OHV_ERR (VALREFEN Activation)
                    ProcessVALREFEN(layout, record, transmission);
                    break;
                case (LORLANIX.ClassInterfaces.eModuleID)700000:     // IPC_O_CDI_IN
                case (LORLANIX.ClassInterfaces.eModuleID)700001:     // IPC_O_CDI_OUT
                case (LORLANIX.ClassInterfaces.eModuleID)700002:     // IP_O_CDI_IN
                case (LORLANIX.ClassInterfaces.eModuleID)700003:     // IP_O_CDI_OUT
                case (LORLANIX.ClassInterfaces.eModuleID)700004:     // IP_O_Daysurg_IN
                case (LORLANIX.ClassInterfaces.eModuleID)700005:     // IP_O_Daysurg_OUT
                    ProcessIRRS(layout, record, transmission);
                    break;
            }
        }

        /// <summary>
        /// Only the listed VALREFEN modules are processed, and a record saved by a user is skipped.
        /// </summary>
        private void ProcessVALREFEN(ILayout layout, LORLANIX.ClientInterfaces.Plugin.IWinRecsRecord record, ITransmission transmission)
        {
            // This is a second gate on the record's module: a record whose module is not one of
            // these five enum members is left untouched, even when the layout module matched.
            if (record.ModuleId != LORLANIX.ClassInterfaces.eModuleID.VALREFEN_OHV_ERE &&
                record.ModuleId != LORLANIX.ClassInterfaces.eModuleID.VALREFEN_OHV_ERE_Active &&
                record.ModuleId != LORLANIX.ClassInterfaces.eModuleID.VALREFEN_OHV_ERA &&
                record.ModuleId != LORLANIX.ClassInterfaces.eModuleID.VALREFEN_OHV_ERA_Active &&
                record.ModuleId != LORLANIX.ClassInterfaces.eModuleID.VALREFEN_OHV_ERD_Active)
            {
                return;
            }

            if (record.IsSavedByUser)
            {
                return;
            }

            // EVN holds the trigger event, and any event other than A01, A08 or A03 ends the
            // method with no change.
            string segType = layout.LayoutElements["EVN"].GetValue(transmission);
            //900772: process ADT logic into VALREFEN, because the message may be a ADT message.
            if (segType == "A01" || segType == "A08" || segType == "A03" )
            {
                // Only an empty validated value is replaced, so any value already present on
                // occurrence 1 is kept.
                if (string.IsNullOrEmpty(record.GetValidateValue("FK100112", 1)))
                {
                    record.SetInterfaceInValue("FK100112", 1, "ON");
                }

                //900772: link VALREFEN when A03 message recieved.
                if (segType == "A03")
                {
                    #region 900772: Link VALREFEN for A03
                    // The three search keys are trimmed before the lookup, and the last two lookup
                    // arguments are passed as empty strings.
                    string hcnStr = layout.LayoutElements["FK100107"].GetValue(transmission).Trim();
                    string hcnProvinceCode = layout.LayoutElements["FK100104"].GetValue(transmission).Trim();
                    string caregiverRegNo = layout.LayoutElements["FK100908"].GetValue(transmission).Trim();
                    DataRow foundRow = cSearchRecord_GetLinkID_VALREFEN.GetLinkId(hcnStr, hcnProvinceCode,
                                                                             caregiverRegNo, "", "");
                    // When no row matches, FK100006 keeps its value; a match writes the row's
                    // first column, passed through ParseLong and back to text, as a system value
                    // on occurrence 1.
                    if (foundRow != null)
                    {
                        record.SetSystemValue("FK100006", 1,cCommonMethods.ParseLong(foundRow[0].ToString()).ToString());
                    }
                    #endregion
                }
            }
        }

        private void ProcessIRRS(ILayout layout, LORLANIX.ClientInterfaces.Plugin.IWinRecsRecord record, ITransmission transmission)
        {
            if (record.IsSavedByUser)
            {
                return;
            }

            // FK700304 is defaulted before delegation, so the shared IRRS rules already see the
            // flag set.
            if (string.IsNullOrEmpty(record.GetValidateValue("FK700304", 1)))
            {
                record.SetInterfaceInValue("FK700304", 1, "ON");
            }
            // A new instance is created on each call, and that class does the rest of the IRRS
            // post-fill.
            cLayoutPostFillLORLANIX_IRRS_HL7 cLayoutPostFillLORLANIX_IRRS_HL7 = new cLayoutPostFillLORLANIX_IRRS_HL7();
            cLayoutPostFillLORLANIX_IRRS_HL7.Execute(layout, record, transmission);
        }
    }
}
