using LORLANIX.ClientInterfaces.Plugin;

namespace LORLANIX.ClientInterfaces
{
    /*
    Layout Header/Footer (Associated with Chart or Visit Layout in LEI UI)
      LAYOUTID [PK] (must be ChartLayoutId if LayoutType is HL7 and VisitLayoutId is populated)
      HEADER_ID (when loaded, is for binary header, ID is actually negative using 10000000 offset; or refers to userID for custom header)
      FOOTER_ID (when loaded, is for binary footer, ID is actually negative using 10000000 offset; or refers to userID for custom footer)
      STORE_EXPORT_HISTORY (whether to record entry into Export History table for a custom HL7 BO; nullable for non-HL7 BO)
    */
    public interface ILayoutHeaderFooter
    {
        /// <summary>
        /// The result is the literal text placed before or after the batch records.
        /// </summary>
        string Execute(ILayoutSet layout, IWinRecsRecord record, ITransmission transmission, int recordCount = 0);
    }
}
