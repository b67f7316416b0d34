/*
 * Contract for an identified, named HL7 recode that maps its parameters to a result string, plus a
 * test-only overload.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.HL7;

namespace LORLANIX.ClientInterfaces
{
    public interface IHL7Recode
    {
        int Id { get; }
        string Name { get; }
        string Execute(IHL7RecodeParameters parameters);
        string Execute_TESTONLY(HMessage message, int setID, string value);
        void SetRecodeId(int id);
    }
}
