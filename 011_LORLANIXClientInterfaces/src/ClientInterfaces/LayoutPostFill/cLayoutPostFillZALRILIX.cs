/*
 * Fills a missing link ID on VALREFEN records from ZALRILIX messages. Execute passes both VALREFEN
 * layout modules to ProcessVALREFEN, which continues only for records whose own module is
 * CurrentVALREFEN_Disch. It skips user-saved records and records whose FK100006 already parses
 * above zero. Otherwise it searches by iid, date and physician read from the record itself. A
 * found row's first column, normalised through ParseLong, becomes FK100006, and no match leaves it
 * as it was.
 */
using System.Data;

using LORLANIX.ClassInterfaces;
using LORLANIX.ClientInterfaces.Plugin;
using LORLANIX.Common;

namespace LORLANIX.ClientInterfaces.LayoutPostFill
{
    /// <summary>
    /// Post-fill for ZALRILIX layouts: links VALREFEN_2024 records to an existing client record when no
    /// link exists yet.
    /// </summary>
    public class cLayoutPostFillZALRILIX : LayoutPostFill
    {
        #region Constructors

        public cLayoutPostFillZALRILIX()
        {

        }

        #endregion Constructors

        #region Public methods

        #region ILayoutPostFill methods

        public override void Execute(ILayout layout, IWinRecsRecord record, ITransmission transmission)
        {
            switch (layout.ModuleId)
            {
                // VALREFEN
                case eModuleID.CurrentVALREFEN_Admit:			                    // 100000
                case eModuleID.CurrentVALREFEN_Disch:                        // 100001

                    this.ProcessVALREFEN(layout, record, transmission);

                    break;
            }
        }

        #endregion ILayoutPostFill methods

        #endregion Public methods

        #region Private methods

        #region VALREFEN

        private void ProcessVALREFEN(ILayout layout, IWinRecsRecord record, ITransmission transmission)
        {
            // The switch also routes VALREFEN layouts here, but only VALREFEN_2024 records go past this
            // check.
            if (record.ModuleId != eModuleID.CurrentVALREFEN_Disch)
            {
                return;
            }

            if (record.IsSavedByUser)
            {
                return;
            }

            // A link that already parses above zero is kept, so this path never replaces it. Only
            // a value that ParseLong reads as zero or below triggers a search.
            if (cCommonMethods.ParseLong(record.GetSystemValue("FK100006", 1)) > 0)
            {
                return;
            }

            // Unlike the Trillium path, iid and date are parsed to long here and passed to a
            // three-argument GetLinkId overload.
            long iid = cCommonMethods.ParseLong(record.GetSystemValue("FK100107", 1));
            long dod = cCommonMethods.ParseLong(record.GetSystemValue("FK100104", 1));
            string physician = record.GetSystemValue("FK100908", 1);

            DataRow linkIDRow = cSearchRecord_GetLinkID_VALREFEN.GetLinkId(iid, dod, physician);
            // A null row means no match, so FK100006 stays unset and a later message can try
            // again.
            if (linkIDRow != null)
            {
                record.SetSystemValue("FK100006", 1, cCommonMethods.ParseLong(linkIDRow[0].ToString()).ToString());
            }
        }
        #endregion VALREFEN

        #endregion Private methods
    }
}
