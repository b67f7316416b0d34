namespace LORLANIX.ClientInterfaces
{
    /// <summary>
    /// This factory class create the custom footer classes based on the database
    /// setting and it will also pass back null if no footer is found.
    /// </summary>
    internal static class cLayoutFooterFactory
    {
        /// <summary>
        /// Create custom footer 
        /// </summary>
        /// <param name="layout">the layout set</param>
        /// <returns>the instance of custom footer class</returns>
        public static ILayoutHeaderFooter Create(ILayoutSet layout)
        {
            // decide which type of footer should be created
            switch (layout.FooterId)
            {
                // Footer ids map to fixed classes; a caller must handle the null returned for id 3
                // and for any unknown id.
                case 1:
                    return new cLayoutFooterBCPerinatal();
                case 2:
                    return LayoutHeaderFooters.BRIRIRA.Footer();
                case 3:
                    // Id 3 yields no footer even though it is listed explicitly.
                    return null;
                default:
                    return null;
            }
        }
    }
}
