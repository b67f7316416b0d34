/*
 * Left or right justification of an element, with None as zero.
 */
namespace LORLANIX.ClientInterfaces
{
    public enum eElementJustification
    {
        None = 0,
        Left = 1,
        Right = 2,
    }
}
