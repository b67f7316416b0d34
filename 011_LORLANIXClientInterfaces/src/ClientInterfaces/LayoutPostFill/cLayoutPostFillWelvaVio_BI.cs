/*
 * Links interface-filled VALREFEN records to an existing record when the link ID is missing.
 * Execute routes the VALREFEN layouts to Execute_VALREFEN. Execute_VALREFEN skips user-saved
 * records and searches by health number, account number and MRN only while FK100006 parses to
 * zero.
 */
using System;
using LORLANIX.ClassInterfaces;
using LORLANIX.ClientInterfaces.Plugin;
using LORLANIX.Common;

namespace LORLANIX.ClientInterfaces.LayoutPostFill
{
    class cLayoutPostFillWelvaVio_BI : LayoutPostFill, ILayoutPostFill
    {


        public override void Execute(ILayout layout, IWinRecsRecord record, ITransmission transmission)
        {
           
            switch (layout.ModuleId)
            {
                case eModuleID.CurrentVALREFEN_Admit:
                case eModuleID.VALREFEN_APPOINTMENT:
                case eModuleID.VALREFEN_DIALYSIS:
                case eModuleID.VALREFEN_INPATIENT:
                case eModuleID.VALREFEN_WAITLIST:
                    Execute_VALREFEN(layout, record, transmission);
                    break;
            }
        }


        private void Execute_VALREFEN(ILayout layout, IWinRecsRecord record, ITransmission transmission)
        {
            if (record.IsSavedByUser)
                return;

            // The switch also routes the VALREFEN sub-modules here, but only plain VALREFEN records are
            // linked.
            if (record.ModuleId != eModuleID.CurrentVALREFEN_Admit)
                return;

            // A non-zero link ID is never replaced. If the search finds no row, FK100006 is left
            // unchanged; if it finds one, column 0 is stored after passing through ParseLong.
            if (cCommonMethods.ParseLong(record.GetSystemValue("FK100006", 1)) == 0)
            {
                var hinValue = layout.LayoutElements["FK100107"].GetValue(transmission).Trim();
                var accountNumber = layout.LayoutElements["FK100104"].GetValue(transmission).Trim();
                var mrn = layout.LayoutElements["FK100908"].GetValue(transmission).Trim();

                var row = cSearchRecord_GetLinkID_VALREFEN.GetLinkId(hinValue,  accountNumber, mrn, "", "");
                if (row != null)
                {
                    record.SetSystemValue("FK100006", 1, cCommonMethods.ParseLong(row[0].ToString()).ToString());
                };
            }
        }
    }
}
