/*
 * Builds an HL7 recode instance from its integer identifier.
 */
namespace LORLANIX.ClientInterfaces
{
    public interface IHL7RecodeFactory
    {
        IHL7Recode Create(int id);
    }
}
