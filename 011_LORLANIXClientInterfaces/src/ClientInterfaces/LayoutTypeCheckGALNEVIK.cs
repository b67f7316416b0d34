/*
 * Matches a layout to a transmission by the module type stored for the transmission's institution.
 * It reads the institution number through the layout's institution element. It fetches the module
 * type with GalnevikModuleTypeGetter, then compares that string to the codes accepted for the
 * layout's ModuleId. A missing institution element, a null module type or an unlisted module all
 * give false.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.ModuleManagement;

namespace LORLANIX.ClientInterfaces
{
    public class LayoutTypeCheckGALNEVIK : ILayoutTypeCheck
    {
        private readonly GalnevikModuleTypeGetter moduleTypeGetter;

        public LayoutTypeCheckGALNEVIK(GalnevikModuleTypeGetter moduleTypeGetter)
        {
            this.moduleTypeGetter = moduleTypeGetter;
        }

        public bool IsMatch(ILayoutSet layout, ITransmission transmission)
        {
            // The shared helper returns false only when no institution element can be found. A
            // blank institution value still goes on to the database lookup.
            if (!LayoutTypeCheckMethods.TryGetInsitutionNumber(transmission, layout, out var institution))
            {
                return false;
            }

            // Each call runs one database query, so matching many transmissions queries once per
            // transmission.
            var moduleType = moduleTypeGetter.GetModuleType(institution);

            if (moduleType == null)
            {
                return false;
            }

            // Module types are compared as exact strings. For example, with a ModuleId of
            // CurrentSDS, "20000" matches but "20000 " or "10000" does not.
            switch (layout.ModuleId)
            {
                case eModuleID.CurrentDAD: // 10000
                case eModuleID.CurrentCCR: // 10001
                    if (moduleType == "10000" || moduleType == "10001")
                    {
                        return true;
                    }
                    break;
                case eModuleID.CurrentSDS: // 20000
                    if (moduleType == "20000")
                    {
                        return true;
                    }
                    break;
                case eModuleID.CurrentNACRS3: // 30000
                case eModuleID.CurrentNACRS1: // 30001
                case eModuleID.CurrentNACRS2: // 30002
                case eModuleID.CurrentNACRS0: // 30003
                    if (moduleType == "30000" || moduleType == "30001" || moduleType == "30002")
                    {
                        return true;
                    }
                    break;
                case eModuleID.CurrentCJRRH: // 40000
                case eModuleID.CurrentCJRRK: // 50000
                    // Both CJRR modules accept only the single-letter module type "J", not a
                    // numeric code.
                    if (moduleType == "J")
                    {
                        return true;
                    }
                    break;
                default:
                    break;
            }

            return false;
        }
    }
}
