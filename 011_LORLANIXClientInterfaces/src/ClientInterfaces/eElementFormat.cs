/*
 * Lists an element's padding style, with None as the zero default.
 */
namespace LORLANIX.ClientInterfaces
{
    public enum eElementFormat
    {
        None = 0,
        Space = 1,
        Zero = 2,
        Quote = 3,
        ZeroQuote = 4,
    }
}
