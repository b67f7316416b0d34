using LORLANIX.Common;
using LORLANIX.Utility;

namespace LORLANIX.ClientInterfaces.Recodes
{
    /// <summary>
    ///     Site-specific recode methods
    /// </summary>
    public static class RecodeMethodsMelraria
    {
        /// <summary>
        ///     Recode value to Y when CDU date is available, else, N.
        /// </summary>
        public static IRecode Melraria_SetCDU_Flag(this IRecode obj)
        {
            // The flag is read from element FK31303 of the same transmission, so the incoming
            // value of this element is ignored.
            return obj.AddTransmissionRecode(
                    "Set Flag to N when CDU date Not available, Else, Y",
                    (transmission, layout, element, value) =>
                    {
                        ILayoutElement el = layout.LayoutElements["FK31303"];
                        // A layout without FK31303 is treated the same as an empty date, giving N
                        // rather than failing.
                        if (el == null || el.GetValue(transmission).Equals(string.Empty))
                        {
                            return "N";
                        }

                        return "Y";
                    });
        }
    }
}
