/*
 * Builds a cProfileCDKey by including the HospitalCDKey of each hospital, in the hospitals'
 * enumeration order.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.ModuleManagement;

internal static class cProfileCDKeyFactory
{
    internal static cProfileCDKey Create(cHospitals hospitals)
    {
        var keys = new cProfileCDKey();
        foreach (var hospital in hospitals)
        {
            keys.Include(hospital.HospitalCDKey);
        }

        return keys;
    }
}
