/*
 * For records the user has not saved, reads layout element FK30102, looks up the matching cancer
 * care visit, and writes the source key from the first column of the found row into system value
 * FK32602 when that key is positive.
 */
using System;
using System.Data;
using LORLANIX.Common;
using LORLANIX.DataAccess;
using LORLANIX.Utility;
using LORLANIX.Utils.Logging;
using LORLANIX.ClientInterfaces.Plugin;

namespace LORLANIX.ClientInterfaces.LayoutPostFill
{
    public class cLayoutPostFillMivaVel_NACRS_BI : LayoutPostFill
    {
        public cLayoutPostFillMivaVel_NACRS_BI() : base()
        {
        }

        public override void Execute(ILayout layout, IWinRecsRecord record, ITransmission transmission)
        {
            // Records the user saved are skipped, so their FK32602 is never changed here.
            if (record.IsSavedByUser)
                return;

            GetCancerCareVisit(layout, record, transmission);
        }

        private void GetCancerCareVisit(ILayout layout, IWinRecsRecord record, ITransmission transmission)
        {
            long cancerCareVisitSourceFK = 0;
            string cancerCareVisitFK = layout.LayoutElements["FK30102"].GetValue(transmission).Trim();

            // Blank or one-character keys are not looked up, so a value such as " 7 " (trimmed to
            // "7") is skipped.
            if (!string.IsNullOrWhiteSpace(cancerCareVisitFK) && cancerCareVisitFK.Length > 1)
            {
                // Any exception from the lookup or parsing is swallowed, leaving the key at 0 so
                // nothing is written.
                try
                {
                    DataRow findResults = cSearchRecord_CancerCareVisit_NACRS.GetCancerCareVisit(cancerCareVisitFK);

                    if (findResults != null)
                    {
                        cancerCareVisitSourceFK = cCommonMethods.ParseLong(findResults[0].ToString());
                    }
                }
                catch
                {
                }
            }

            // A key left at 0 (no key, no row, or a failed lookup) or a negative key leaves
            // FK32602 unchanged.
            if (cancerCareVisitSourceFK > 0)
            {
                record.SetSystemValue("FK32602", 1, cancerCareVisitSourceFK.ToString());
            }
        }
    }
}
