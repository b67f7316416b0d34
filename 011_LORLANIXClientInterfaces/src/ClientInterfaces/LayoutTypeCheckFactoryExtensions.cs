/*
 * Reports whether a layout uses an always-match check id: either the deprecated 3 or
 * JustPassCheckID. An empty layout always gets false.
 */
namespace LORLANIX.ClientInterfaces
{
    internal static class LayoutTypeCheckFactoryExtensions
    {
        public static bool IsJustPassCheckID(this ILayoutSet layout)
        {
            if(layout == Layout.Empty)
            {
                return false;
            }

            if(layout.LayoutCheckId == 3)
            {
                return true;
            }

            if(layout.LayoutCheckId == LayoutTypeCheckFactory.JustPassCheckID)
            {
                return true;
            }

            return false;
        }
    }
}
