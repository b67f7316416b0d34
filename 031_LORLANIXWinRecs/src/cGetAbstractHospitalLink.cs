/*
 * Finds an abstract's hospital link in the module's own fields when the caller does not have one
 * yet. A non-zero link, a null module or an unsaved record (RecordKey not above 0) leaves the
 * passed value unchanged. Otherwise the module's runtime class name picks the field key, and the
 * element at index 1 is parsed as a long.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.WinRecs
{
    internal static class cGetAbstractHospitalLink
    {
        public static long Execute(IModule module, long hospitalLink)
        {
            try
            {
                if (hospitalLink == 0 && module != null && module.ModuleDataAccess.RecordKey > 0)
                {
                    string fieldKey = "";
                    // The match is on the exact runtime class name in upper case. A type not
                    // listed here, including a subclass with another name, leaves fieldKey empty,
                    // and the input 0 is returned.
                    switch (module.GetType().Name.ToUpper())
                    {
                        case "MODULECPI": fieldKey = "FK1013"; break;
                        case "MODULEVOL": fieldKey = "FK2040103"; break;
                        case "MODULEDEF": fieldKey = "FK2070103"; break;
                        case "MODULELOC": fieldKey = "FK2060014"; break;
                        case "MODULEVHST": fieldKey = "FK2050105"; break;
                        case "MODULECCR":
                        case "MODULEDAD": fieldKey = "FK10013"; break;
                        case "MODULESDS": fieldKey = "FK20013"; break;
                        case "MODULENACRS1":
                        case "MODULENACRS2":
                        case "MODULENACRS3": fieldKey = "FK30013"; break;
                        case "MODULECJRRH": fieldKey = "FK40013"; break;
                        case "MODULECJRRK": fieldKey = "FK50013"; break;
                        case "MODULENRSA":
                        case "MODULENRSD":
                        case "MODULENRSF": fieldKey = "FK100103"; break;
                    }
                    if (fieldKey.Length > 0)
                    {
                        hospitalLink = cCommonMethods.ParseLong(module.Fields[fieldKey].FieldElements[1][eFieldValueKey.System]);
                    }
                }
            }
            catch
            {
            }
            // Any exception, such as a missing field key, is swallowed and the value passed in is
            // returned, because hospitalLink is assigned only after the right-hand side completes.
            return hospitalLink;
        }
    }
}
