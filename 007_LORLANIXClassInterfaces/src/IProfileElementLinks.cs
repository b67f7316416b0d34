/*
 * Settable user, region, hospital, default hospital and institution IDs that IProfile takes to
 * address profile elements.
 */
namespace LORLANIX.ClassInterfaces
{
    public interface IProfileElementLinks
    {
        long UserID { get; set; }
        long RegionID { get; set; }
        long HospitalID { get; set; }
        long HospitalDefault { get; set; }
        long InstitutionID { get; set; }
    }
}
