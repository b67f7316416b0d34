/*
 * Maps each module ID to the field keys that hold its chart number, link ID and encounter ID, and
 * reads those values from the module's loaded fields. Each Get...ID method asks the matching
 * Get...Key switch for a key, then reads element 1 of that field at the System value key and
 * parses it with cCommonMethods.ParseLong. GetChartNumber returns the same field's raw string
 * instead. An empty key from a switch means "no mapping" and gives 0 in the ID methods.
 * GetChartNumber still tries the lookup and returns an empty string if any step of it throws. The
 * Central Patient Index module is handled apart, because its patient ID is the record key itself.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.WinRecs
{
    internal static class cGetChartNumber
    {
        /// <summary>
        /// Returns 0 for a null module or an unmapped module type. Any other module returns its
        /// chart-number field parsed as a long.
        /// </summary>
        public static long GetPatientID(IModule module)
        {
            if(null == module) return 0;

            long returnValue;

            string fieldKey = GetChartNumberKey(module.ModuleElement.ModuleID);

            // This check runs before the empty-key check, so the index module never reads a field
            // even though the switch gives it a key.
            if(module.ModuleElement.ModuleID == eModuleID.CentralPatientIndex)
            {
                // For the index module the loaded record key is the patient ID, so no field is
                // read.
                returnValue = module.ModuleDataAccess.RecordKey;
            }
            else if(fieldKey.Trim().Length == 0)
            {
                // An empty key means the module type has no chart key mapping, so 0 is returned.
                returnValue = 0;
            }
            else
            {
                // Element index 1 holds the value.
                returnValue = cCommonMethods.ParseLong(module.Fields[fieldKey].FieldElements[1][eFieldValueKey.System]);
            }

            return returnValue;
        }

        /// <summary>
        /// Unlike GetPatientID, this returns the field's unparsed string and has no index-module
        /// special case: that module's key FK1016 is read like any other.
        /// </summary>
        public static string GetChartNumber(IModule module)
        {
            string returnValue = "";
            // A null module gives the empty string without entering the try block.
            if(null == module) return "";

            // Any exception thrown while resolving or reading the field leaves returnValue at the
            // empty string.
            try
            {
                string fieldKey = GetChartNumberKey(module.ModuleElement.ModuleID);
                returnValue = module.Fields[fieldKey].FieldElements[1][eFieldValueKey.System];
            }
            catch
            {
            }

            return returnValue;
        }

        /// <summary>
        /// Returns the parsed link value for module types that GetLinkIDKey maps, and 0 for a null
        /// module or an unmapped type; for example, any CCRS module reads field FK200006.
        /// </summary>
        public static long GetLinkID(IModule module)
        {
            if(null == module) return 0;

            long returnValue;

            string linkKey = GetLinkIDKey(module.ModuleElement.ModuleID);

            // Trim means a key made only of spaces also counts as unmapped.
            if(linkKey.Trim().Length == 0)
            {
                returnValue = 0;
            }
            else
            {
                returnValue = cCommonMethods.ParseLong(module.Fields[linkKey].FieldElements[1][eFieldValueKey.System]);
            }

            return returnValue;
        }

        /// <summary>
        /// Same pattern as GetLinkID but with GetEnctrIDKey, so only the seven IRRS module IDs can
        /// give a nonzero result; every other module gets 0.
        /// </summary>
        public static long GetEnctrID(IModule module)
        {
            if (null == module) return 0;

            long returnValue;

            string linkKey = GetEnctrIDKey(module.ModuleElement.ModuleID);

            if (linkKey.Trim().Length == 0)
            {
                returnValue = 0;
            }
            else
            {
                returnValue = cCommonMethods.ParseLong(module.Fields[linkKey].FieldElements[1][eFieldValueKey.System]);
            }

            return returnValue;
        }

        /// <summary>
        /// Maps a module ID to its chart-number field key. Related IDs share one key: for example,
        /// all four NACRS variants map to FK30022 and all ten CCRS variants map to FK200211.
        /// </summary>
        public static string GetChartNumberKey(eModuleID moduleID)
        {
            switch (moduleID)
            {
                case eModuleID.CentralPatientIndex:
                    return "FK1016";

                case eModuleID.Volumes:
                    return "FK2040104";

                case eModuleID.ChartDeficiency:
                    return "FK2070202";

                case eModuleID.ReleaseInformation:
                    return "FK2080202";

                case eModuleID.VisitHistory:
                    return "FK2050106";

                // The DAD and CCR current modules read the same field.
                case eModuleID.CurrentDAD:
                case eModuleID.CurrentCCR:
                    return "FK10020";

                case eModuleID.CurrentSDS:
                    return "FK20020";

                case eModuleID.CurrentNACRS3:
                case eModuleID.CurrentNACRS1:
                case eModuleID.CurrentNACRS2:
                case eModuleID.CurrentNACRS0:
                    return "FK30022";

                case eModuleID.CurrentCJRRH:
                    return "FK40121";

                case eModuleID.CurrentCJRRK:
                    return "FK50121";

                case eModuleID.CurrentVALREFEN_Admit:
                case eModuleID.CurrentVALREFEN_Disch:
                case eModuleID.CurrentVALREFEN_Follow:
                case eModuleID.CurrentVALREFEN_Interim:
                case eModuleID.CurrentVALREFEN_Post:
                    return "FK100107";

                case eModuleID.CurrentCCRS_0A:
                case eModuleID.CurrentCCRS_09:
                case eModuleID.CurrentCCRS_17:
                case eModuleID.CurrentCCRS_05:
                case eModuleID.CurrentCCRS_01:
                case eModuleID.CurrentCCRS_02:
                case eModuleID.CurrentCCRS_03:
                case eModuleID.CurrentCCRS_06:
                case eModuleID.CurrentCCRS_07:
                case eModuleID.CurrentCCRS_08:
                    return "FK200211";

                case eModuleID.CurrentIRRS_01:
                case eModuleID.CurrentIRRS_02:
                case eModuleID.CurrentIRRS_03:
                case eModuleID.CurrentIRRS_04:
                case eModuleID.CurrentIRRS_05:
                case eModuleID.CurrentIRRS_06:
                case eModuleID.CurrentIRRS_0R:
                    return "FK700305";

                case eModuleID.CurrentMHRSA:
                case eModuleID.CurrentMHRSS:
                case eModuleID.CurrentMHRSC:
                case eModuleID.CurrentMHRSQ:
                case eModuleID.CurrentMHRSD:
                    return "FK300103";

                // The three OCAN variants share one key.
                case eModuleID.CurrentOCAN_Core:
                case eModuleID.CurrentOCAN_Self:
                case eModuleID.CurrentOCAN_Full:
                    return "FK600106";
                  
                case eModuleID.CurrentZENVAFEN_Register:
                    return "FK400020";

                // Unlisted IDs, including ChartLocator, get an empty string, which GetPatientID
                // treats as no mapping.
                default:
                    return "";
            }
        }

        /// <summary>
        /// Covers only the VALREFEN, CCRS, IRRS and MHRS families; these are the same four module
        /// types that cGetDefaultChartLink maps to a base module. Every other ID returns an empty
        /// string, so GetLinkID gives 0.
        /// </summary>
        public static string GetLinkIDKey(eModuleID moduleID)
        {
            switch (moduleID)
            {
                case eModuleID.CurrentVALREFEN_Admit:
                case eModuleID.CurrentVALREFEN_Disch:
                case eModuleID.CurrentVALREFEN_Follow:
                case eModuleID.CurrentVALREFEN_Interim:
                case eModuleID.CurrentVALREFEN_Post:
                    return "FK100006";

                case eModuleID.CurrentCCRS_0A:
                case eModuleID.CurrentCCRS_09:
                case eModuleID.CurrentCCRS_17:
                case eModuleID.CurrentCCRS_05:
                case eModuleID.CurrentCCRS_01:
                case eModuleID.CurrentCCRS_02:
                case eModuleID.CurrentCCRS_03:
                case eModuleID.CurrentCCRS_06:
                case eModuleID.CurrentCCRS_07:
                case eModuleID.CurrentCCRS_08:
                    return "FK200006";

                case eModuleID.CurrentIRRS_01:
                case eModuleID.CurrentIRRS_02:
                case eModuleID.CurrentIRRS_03:
                case eModuleID.CurrentIRRS_04:
                case eModuleID.CurrentIRRS_05:
                case eModuleID.CurrentIRRS_06:
                case eModuleID.CurrentIRRS_0R:
                    return "FK700103";

                case eModuleID.CurrentMHRSA:
                case eModuleID.CurrentMHRSS:
                case eModuleID.CurrentMHRSC:
                case eModuleID.CurrentMHRSQ:
                case eModuleID.CurrentMHRSD:
                    return "FK300006";

                default:
                    return "";
            }
        }
        /// <summary>
        /// Only the IRRS family has an encounter key; every other module ID returns the empty
        /// string.
        /// </summary>
        public static string GetEnctrIDKey(eModuleID moduleID)
        {
            switch (moduleID)
            {
                case eModuleID.CurrentIRRS_01:
                case eModuleID.CurrentIRRS_02:
                case eModuleID.CurrentIRRS_03:
                case eModuleID.CurrentIRRS_04:
                case eModuleID.CurrentIRRS_05:
                case eModuleID.CurrentIRRS_06:
                case eModuleID.CurrentIRRS_0R:
                return "FK700108";

                default:
                    return "";
            }
        }
    }
}
