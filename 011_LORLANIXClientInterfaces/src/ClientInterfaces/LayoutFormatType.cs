/*
 * Lists a layout's underlying data format, with None as the zero default.
 */
namespace LORLANIX.ClientInterfaces
{
    public enum LayoutFormatType
    {
        None = 0,
        FixedWidth = 1,
        Delimitted = 2,
        HL7 = 3,
        WinRecs = 4,
    }
}
