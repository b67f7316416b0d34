/*
 * Returns a link id only for charge records whose EVN element is exactly "A03". It searches
 * VALREFEN links by patient id, encounter id and financial class taken from the transmission. All
 * other modules and events return zero.
 */
using LORLANIX.Common;
using LORLANIX.DataAccess;
using LORLANIX.ClassInterfaces;
using LORLANIX.ClientInterfaces;
using LORLANIX.ClientInterfaces.Plugin;

namespace LORLANIX.ClientInterfaces.LayoutPostNew
{
    class cLayoutPostNewRalvofen_HL7 : LayoutPostNew, ILayoutPostNew
    {
        #region Public Methods

        public override long Execute(ILayout layout, IWinRecsRecord record, ITransmission transmission)
        {
            var linkId = 0L;
            if (layout.ModuleId == eModuleID.eCharge)
            {
                linkId = ProcessVALREFEN(layout, record, transmission);
            }
            return linkId;
        }

        #endregion

        #region private Methods

        private long ProcessVALREFEN(ILayout layout, IWinRecsRecord record, ITransmission transmission)
        {
            var linkId = 0L;
            var eventType = layout.LayoutElements["EVN"].GetValue(transmission);
            // The event type is not trimmed, so only an exact "A03" matches.
            if (eventType == "A03")
            {
                //get the patient info and searrch for that record
                var patientId = layout.LayoutElements["FK100107"].GetValue(transmission).Trim();
                var encounterId = layout.LayoutElements["FK100104"].GetValue(transmission).Trim();
                var financialClass = layout.LayoutElements["FK100908"].GetValue(transmission).Trim();
                // This three-argument search passes financial class (FK100908) where the Lanvivex
                // lookups pass a visit number.
                var linkRow = cSearchRecord_GetLinkID_VALREFEN.GetLinkId(patientId, encounterId, financialClass);
                if (linkRow != null)
                {
                    // The first column of the row is parsed to give the link id; with no row the
                    // result stays zero.
                    linkId = cCommonMethods.ParseLong(linkRow[0].ToString());
                }
            }
            return linkId;
        }

        #endregion

    }
}
