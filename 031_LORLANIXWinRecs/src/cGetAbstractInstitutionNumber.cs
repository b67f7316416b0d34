/*
 * Reads an abstract's institution number from the module's fields. It returns 0 when the module is
 * null, the record is unsaved, the class name is not listed, or any step throws. The runtime class
 * name in upper case selects the field key, and the element at index 1 is parsed with ParseLong.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.WinRecs
{
    internal static class cGetAbstractInstitutionNumber
    {
        public static long Execute(IModule module)
        {
            long retVal = 0;

            try
            {
                if (module != null && module.ModuleDataAccess.RecordKey > 0)
                {
                    string fieldKey = "";
                    switch (module.GetType().Name.ToUpper())
                    {
                        // This mapping differs from the hospital-link lookup: CPI, VOL, DEF and
                        // LOC modules have no key here, while NACRS0 does.
                        case "MODULEVHST": fieldKey = "FK2050202"; break;
                        case "MODULECCR":
                        case "MODULEDAD": fieldKey = "FK10014"; break;
                        case "MODULESDS": fieldKey = "FK20014"; break;
                        case "MODULENACRS1":
                        case "MODULENACRS2":
                        case "MODULENACRS3":
                        case "MODULENACRS0": fieldKey = "FK30015"; break;
                        case "MODULECJRRH": fieldKey = "FK40017"; break;
                        case "MODULECJRRK": fieldKey = "FK50017"; break;
                        case "MODULENRSA":
                        case "MODULENRSD":
                        case "MODULENRSF": fieldKey = "FK100104"; break;
                    }
                    if (fieldKey.Length > 0)
                    {
                        retVal = cCommonMethods.ParseLong(module.Fields[fieldKey].FieldElements[1][eFieldValueKey.System]);
                    }
                }
            }
            catch
            {
            }

            return retVal;
        }
    }
}
