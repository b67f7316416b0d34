/*
 * Carries two settable verify types, one for the system and one for EMT.
 */
namespace LORLANIX.ClassInterfaces
{
    public interface IVerifyType
    {
        eVerifyType VerifyTypeSystem { get; set; }
        eVerifyType VerifyTypeEMT { get; set; }
    }
}
