/*
 * Declares a step that acts on an HMessage and returns nothing.
 */
namespace LORLANIX.HL7.BIConvertor
{
    public interface IMappingPostFill
    {
        void Execute(HMessage message );
    }
}
