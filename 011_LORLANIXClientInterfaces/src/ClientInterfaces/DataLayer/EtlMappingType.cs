/*
 * Lists five mapping formats, numbered from Fixed at 0 to Db at 4.
 */
namespace LORLANIX.ClientInterfaces.DataLayer
{
    public enum EtlMappingType
    {
        Fixed = 0,
        Delimited = 1,
        HL7 = 2,
        WinRecs = 3,
        Db = 4,
    }
}
