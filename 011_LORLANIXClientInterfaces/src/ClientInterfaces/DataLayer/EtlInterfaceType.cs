/*
 * Names three interface kinds, batch in, batch out and HL7, numbered from zero.
 */
namespace LORLANIX.ClientInterfaces.DataLayer
{
    public enum EtlInterfaceType
    {
        BatchIn = 0,
        BatchOut = 1,
        HL7 = 2,
    }
}
