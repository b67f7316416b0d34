/*
 * Passes IRRS records to the shared IRRS HL7 post-fill. It routes seven IRRS layout variants and
 * skips records a user has already saved. Other modules pass through untouched.
 */
using LORLANIX.ClientInterfaces.Plugin;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.HL7;
using LORLANIX.Results;
using LORLANIX.Utility;
using LORLANIX.ClientInterfaces;

namespace LORLANIX.ClientInterfaces.LayoutPostFill
{
    class cLayoutPostFillNorviLix_HL7 : LayoutPostFill, ILayoutPostFill
    {
        public override void Execute(ILayout layout, IWinRecsRecord record, ITransmission transmission)
        {
            switch (layout.ModuleId)
            {
                case eModuleID.eModuleIRRS:
                case eModuleID.eModuleIRRS_Lite:
                case eModuleID.eModuleIRRS_Lite_BI:
                case eModuleID.eModuleIRRS_BI:
                case eModuleID.eModuleIRRS_OLIS:
                case eModuleID.eModuleIRRS_Single:
                case eModuleID.eModuleIRRS_MCR:
                    ProcessIRRS(layout, record, transmission);
                    break;
                default:
                    break;
            }
        }

        private void ProcessIRRS(ILayout layout, IWinRecsRecord record, ITransmission transmission)
        {
            if (record.IsSavedByUser) { return; }
            //*****Input********
            string evn = layout.LayoutElements["EVN"].GetValue(transmission);

            #region Repeated ProgramCode
            // The whole IRRS post-fill is delegated with the same layout, record and transmission,
            // for any event code.
            new cLayoutPostFillLORLANIX_IRRS_HL7().Execute(layout, record, transmission);
            #endregion
        }
    }
}
