namespace LORLANIX.ClientInterfaces
{
    /// <summary>
    /// This factory class create the custom header classes based on the database
    /// setting and it will also pass back null if no header is found.
    /// </summary>
    internal static class cLayoutHeaderFactory
    {
        /// <summary>
        /// Create custom header 
        /// </summary>
        /// <param name="layout">the layout set</param>
        /// <returns>the instance of custom header class</returns>
        public static ILayoutHeaderFooter Create(ILayoutSet layout)
        {
            // decide which type of header should be created
            switch (layout.HeaderId)
            {
                // Header id 1 yields no header, and id 3 yields the reciprocal billing header;
                // null must be handled by the caller.
                case 1:
                    return null;
                case 2:
                    return LayoutHeaderFooters.BRIRIRA.Header();
                case 3:
                    return new cLayoutHeaderReciprocalBilling();
                default:
                    return null;
            }
        }
    }
}
