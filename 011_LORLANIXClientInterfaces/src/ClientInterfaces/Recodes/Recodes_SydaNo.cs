/*
 * Registers a recode that drops a leading "J" or "j" from a chart number, but only when more
 * characters follow it. A lone "J" is kept as it is.
 */
using LORLANIX.ClientInterfaces.Plugin;

namespace LORLANIX.ClientInterfaces.Recodes;

public static class Recodes_SydaNo
{
    public static IRecode RecodeRemoveFirst_J(this IRecode obj)
    {
        return obj.AddTransmissionRecode("ZalsaRel need to remove the first J from chart number",
            (_, _, _, value) =>
            {
                if (value.Length > 1 && value.Substring(0, 1).ToUpper() == "J")
                {
                    value = value.Substring(1);
                }

                return value;
            });
    }
}
