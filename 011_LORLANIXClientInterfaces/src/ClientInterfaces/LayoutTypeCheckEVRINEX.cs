/*
 * Decides whether a transmission fits a layout set by reading the institution code from the visit
 * layout's institution element and checking it against fixed code lists. Each list accepts only
 * certain module IDs: the first group accepts CurrentDAD or CurrentCCR, the second CurrentSDS, and
 * "98112" any of the NACRS modules. Any unlisted code fails.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.ClientInterfaces
{
    /// <summary>
    /// Matches by fixed institution codes instead of a database lookup; any code not listed fails.
    /// </summary>
    public class LayoutTypeCheckEVRINEX : ILayoutTypeCheck
    {
        public bool IsMatch(ILayoutSet layout, ITransmission transmission)
        {
            // False only when the visit layout has no institution element; an empty or null value
            // read from the transmission still goes on, and null falls to the default case.
            if (!LayoutTypeCheckMethods.TryGetInsitutionNumber(transmission, layout, out var institution))
            {
                return false;
            }

            eModuleID moduleID = layout.ModuleId;

            // Each code group allows only one care area, so the same code never matches two module
            // groups.
            switch (institution)
            {
                // For example, "90112" with a CurrentSDS layout returns false, because this group
                // accepts only CurrentDAD or CurrentCCR.
                case "90107":
                case "90112":
                case "90128":
                case "90113":
                case "90906":
                case "90904":
                    if (moduleID == eModuleID.CurrentDAD || moduleID == eModuleID.CurrentCCR)
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                case "91107":
                case "91112":
                case "91128":
                case "91113":
                    if (moduleID == eModuleID.CurrentSDS)
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                case "98112":
                    if (moduleID == eModuleID.CurrentNACRS3 ||
                        moduleID == eModuleID.CurrentNACRS1 ||
                        moduleID == eModuleID.CurrentNACRS2 ||
                        moduleID == eModuleID.CurrentNACRS0)
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                default:
                    return false;
            }
        }
    }
}
