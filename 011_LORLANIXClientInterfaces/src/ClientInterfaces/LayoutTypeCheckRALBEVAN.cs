/*
 * Matches a layout to fixed-width transmissions by building an institution number from a site code
 * and a care type. It then looks up that institution's module type with GalnevikModuleTypeGetter
 * and accepts only DAD, CCR or SDS modules. A raw-string overload slices the text directly, while
 * the ITransmission overload reads through two fixed-width mapping sources built once in the
 * constructor. Both overloads then share GetInsitution and the same module comparison.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.ModuleManagement;

namespace LORLANIX.ClientInterfaces
{
    public class LayoutTypeCheckRALBEVAN : ILayoutTypeCheck
    {
        private readonly GalnevikModuleTypeGetter moduleTypeGetter;
        /// <summary>
        /// These sources are created once per check object and reused for every ITransmission read.
        /// </summary>
        private MappingSource siteSource;
        private MappingSource careTypeSource;

        public LayoutTypeCheckRALBEVAN(GalnevikModuleTypeGetter moduleTypeGetter)
        {
            this.moduleTypeGetter = moduleTypeGetter;
            siteSource = MappingSource.FixedWidth(1, "", 1, 3);
            careTypeSource = MappingSource.FixedWidth(53, "", 53, 1);
        }

        public bool IsMatch(ILayoutSet layout, string transmission)
        {
            // Substring(53, 1) needs at least 54 characters. A 53-character line returns false
            // here rather than throwing.
            if (transmission.Length < 54)
            {
                return false;
            }

            var site = GetSite(transmission);
            var careType = GetCareType(transmission);
            var institution = GetInsitution(site, careType);

            // An empty institution means the site or care type was not recognised, so the database
            // lookup is skipped.
            if (institution.Length == 0)
            {
                return false;
            }

            var moduleType = moduleTypeGetter.GetModuleType(institution);

            if (moduleType == null)
            {
                return false;
            }

            // The accepted module types match the GALNEVIK check for DAD, CCR and SDS. Every other
            // module, including NACRS and CJRR, returns false here.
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
                default:
                    break;
            }

            return false;
        }

        public bool IsMatch(ILayoutSet layout, ITransmission transmission)
        {
            // This overload has no length check. The site and care type come from the mapping
            // sources as the transmission returns them, without Trim.
            var site = GetSite(transmission);
            var careType = GetCareType(transmission);
            var institution = GetInsitution(site, careType);

            if (institution.Length == 0)
            {
                return false;
            }

            var moduleType = moduleTypeGetter.GetModuleType(institution);

            if (moduleType == null)
            {
                return false;
            }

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
                default:
                    break;
            }

            return false;
        }

        /// <summary>
        /// Only sites 102, 106 and 118 map to an institution, and the care type chooses which one.
        /// For example, site "106" with care type "D" gives "91102", while site "102" with care
        /// type "X" gives "".
        /// </summary>
        private static string GetInsitution(string site, string careType)
        {
            if (site == "102" || site == "106" || site == "118")
            {
                if (careType == "A")
                {
                    return "90102";
                }
                if (careType == "D")
                {
                    return "91102";
                }

                return "";
            }

            return "";
        }

        private static string GetSite(string transmission)
        {
            // Takes the zero-based characters 1 to 3 and trims them. For example, "X102 ..." gives
            // "102".
            return transmission.Substring(1, 3).Trim();
        }

        private static string GetCareType(string transmission)
        {
            // Reads the single character at zero-based index 53, the 54th character, which the
            // length guard ensures exists.
            return transmission.Substring(53, 1).Trim();
        }

        private string GetSite(ITransmission transmission)
        {
            return transmission.GetValue(siteSource);
        }

        private string GetCareType(ITransmission transmission)
        {
            return transmission.GetValue(careTypeSource);
        }
    }
}
