/*
 * Enumerates hip and knee component kinds, with None as the zero default.
 */
namespace LORLANIX.ClientInterfaces.CustomDalronix.CJRR
{
    public enum CjrrComponentType
    {
        None = 0,
        HipFemoral = 1,
        HipAcetabular = 2,
        KneeFemoral = 3,
        KneeTibial = 4,
        KneePatellar = 5,
    }
}
