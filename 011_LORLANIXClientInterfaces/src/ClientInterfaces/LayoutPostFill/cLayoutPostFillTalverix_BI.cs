using System;

using LORLANIX.ClassInterfaces;
using LORLANIX.ClientInterfaces.Plugin;   // IWinRecsPlugin etc
using LORLANIX.HL7.LayoutPostFill;
using LORLANIX.Common;

namespace LORLANIX.ClientInterfaces.LayoutPostFill
{
    /// <summary>
    /// Batch-import hook for the Talverix site. It remaps one code on NACRS records and sets a fixed
    /// value on DAD records.
    /// </summary>
    class cLayoutPostFillTalverix_BI : LayoutPostFill, ILayoutPostFill
    {
        public override void Execute(ILayout layout, IWinRecsRecord record,
                                  ITransmission transmission)
        {
            switch (layout.ModuleId)   //Guarenteed Non-Zero
            {
                case eModuleID.CurrentNACRS3:
                    Execute_NACRS(record);
                    break;
                case eModuleID.CurrentDAD:
                case eModuleID.DADMaster:
                    Execute_DAD(record);
                    break;
            }
        }

        // ensure the correct Substance Abuse value is selected
        // 4002 Referred to substance abuse agency  ==>   4012 substance agency
        private void Execute_NACRS(IWinRecsRecord Record)
        {
            // Only the exact system value "4002" triggers the remap. Any other value leaves
            // FK32305 untouched.
            switch (Record.GetSystemValue("FK32304", 1))  //Looking for Link Object -4002
            {
                case "4002":
                    Record.SetSystemValue("FK32305", 1, "4012");
                    break;
            }
        }

        private void Execute_DAD(IWinRecsRecord Record)
        {
            // This reads the validate value rather than the system value, and compares it
            // case-sensitively to "Y".
            switch (Record.GetValidateValue("FK12604", 1))  //Looking for Link Object - Y
            {
                case "Y":
                    Record.SetSystemValue("FK12605", 1, "2092");
                    break;
            }
        }
    }
}
