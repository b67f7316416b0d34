/*
 * Match check that accepts every transmission without inspecting it.
 */
using static LORLANIX.ClientInterfaces.Transmission;

namespace LORLANIX.HL7.BIConvertor;

public class cMapTypeCheckCPI_Talverix : IMapTypeCheck
{
    public bool Check(HL7Transmission transmission)
    {
        return true;
    }
}
