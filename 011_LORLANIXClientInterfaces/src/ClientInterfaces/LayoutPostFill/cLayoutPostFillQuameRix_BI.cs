/*
 * Links imported records to an existing record by searching on values taken from the layout.
 * Execute sends the two VALREFEN modules to ProcessVALREFEN and the five MHRS modules to
 * ProcessMHRS. Each method skips records saved by the user and then narrows further to a subset of
 * its modules. When a record's link ID parses to 0, a cSearchRecord helper is queried with trimmed
 * layout values, and column 0 of the returned row becomes the link. ProcessMHRS also fills empty
 * FK300210 and FK300401 values from columns 1 and 2 of the row.
 */
using System;
using System.Data;
using LORLANIX.ClassInterfaces;
using LORLANIX.ClientInterfaces.Plugin;
using LORLANIX.DataAccess;
using LORLANIX.Common;

namespace LORLANIX.ClientInterfaces.LayoutPostFill
{
    public class cLayoutPostFillQuameRix_BI: LayoutPostFill
    {
        public cLayoutPostFillQuameRix_BI()
        {
        }

        public override void Execute(ILayout layout, IWinRecsRecord record, ITransmission transmission)
        {
            switch (layout.ModuleId)
            {
                case eModuleID.CurrentVALREFEN_Admit:
                case eModuleID.CurrentVALREFEN_Disch:
                    ProcessVALREFEN(layout, record, transmission);
                    break;

                case eModuleID.CurrentMHRSA:
                case eModuleID.CurrentMHRSS:
                case eModuleID.CurrentMHRSC:
                case eModuleID.CurrentMHRSQ:
                case eModuleID.CurrentMHRSD:
                    ProcessMHRS(layout, record, transmission);
                    break;
            }
        }

        private void ProcessVALREFEN(ILayout layout, IWinRecsRecord record, ITransmission transmission)
        {
            if (record.IsSavedByUser) // no edit/update, only BI process
                return;

            // Both VALREFEN modules route here, but only outbreak records are linked.
            if ((eModuleID)record.ModuleId != eModuleID.CurrentVALREFEN_Disch)
                return;

            // Only a link value of 0 starts a search, so a link that is already set is never
            // replaced.
            if (cCommonMethods.ParseLong(record.GetSystemValue("FK100006", 1)) == 0)   // outbreak link ID
            {
                string strOutbreakDate = layout.LayoutElements["FK100107"].GetValue(transmission).Trim();
                string strOrganism = layout.LayoutElements["FK100104"].GetValue(transmission).Trim();
                string strDiagnosisCode = layout.LayoutElements["FK100127"].GetValue(transmission).Trim();

                // Empty strings are passed for the two middle search criteria. A null row means no
                // match, and the link is left at 0.
                DataRow row = cSearchRecord_GetLinkID_VALREFEN.GetLinkId(strOutbreakDate, strOrganism, "", "", strDiagnosisCode);
                if (row != null)
                    record.SetSystemValue("FK100006", 1, cCommonMethods.ParseLong((row[0].ToString())).ToString());
            }
        }

        private void ProcessMHRS(ILayout layout, IWinRecsRecord record, ITransmission transmission)
        {
            if (record.IsSavedByUser)  // no edit/update
                return;

            // MHRSA and MHRSS records reach this method but return here without being linked.
            if ((eModuleID)record.ModuleId != eModuleID.CurrentMHRSC 
                && (eModuleID)record.ModuleId != eModuleID.CurrentMHRSQ 
                && (eModuleID)record.ModuleId != eModuleID.CurrentMHRSD)
                return;

            string strSBILinkID = record.GetSystemValue("FK300006", 1);
            if (cCommonMethods.ParseLong(strSBILinkID) == 0)
            {
                string strOutbreakDate = layout.LayoutElements["FK300103"].GetValue(transmission).Trim();
                string strSearchDate = layout.LayoutElements["FK300211"].GetValue(transmission).Trim();
                string strAA3 = layout.LayoutElements["FK300401"].GetValue(transmission).Trim();
                // If the layout has no FK300210 element, the null-conditional makes the
                // institution null instead of throwing.
                string strMedicalInstitution = layout.LayoutElements["FK300210"]?.GetValue(transmission).Trim();

                DataRow row = cSearchRecord_GetLinkID_MHRS.GetLinkId(strOutbreakDate, strSearchDate, strAA3, strMedicalInstitution, "");
                if (row != null)
                {
                    record.SetSystemValue("FK300006", 1, cCommonMethods.ParseLong((row[0].ToString())).ToString());
                    // Column 2 fills FK300401 only when the validated value is blank, so an AA3
                    // that came from the message or the user is kept.
                    if (!string.IsNullOrEmpty(row[2].ToString()) && record.GetValidateValue("FK300401", 1).Trim().Length == 0)
                        record.SetSystemValue("FK300401", 1, row[2].ToString());
                }
            }
            else   // populate missing info for institute or AA3 by searching via link ID
            {
                // A link already exists here, so the lookup runs only when the institution or AA3
                // is still blank.
                if (record.GetValidateValue("FK300210", 1).Trim().Length == 0 || record.GetValidateValue("FK300401", 1).Trim().Length == 0)
                {
                    // GetAA3 searches by the existing link ID. Column 1 supplies the institution
                    // and column 2 supplies the AA3.
                    DataRow row = cSearchRecord_GetLinkID_MHRS.GetAA3(strSBILinkID);
                    if (row != null)
                    {
                        if (record.GetValidateValue("FK300210", 1).Trim().Length == 0)
                            record.SetSystemValue("FK300210", 1, row[1].ToString());
                        if (!string.IsNullOrEmpty(row[2].ToString()) && record.GetValidateValue("FK300401", 1).Trim().Length == 0)
                            record.SetSystemValue("FK300401", 1, row[2].ToString());
                    }
                }
            }
        }
    }
}
