/*
 * Holds the user, region, hospital, default hospital and institution ids for one record as
 * settable longs that all start at 0.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.ModuleManagement
{
  public class cProfileElementLinks : IProfileElementLinks
  {
    public cProfileElementLinks()
    {
      UserID = 0;
      RegionID = 0;
      HospitalID = 0;
      HospitalDefault = 0;
      InstitutionID = 0;
    }

    public long UserID { get; set; }
    public long RegionID { get; set; }
    public long HospitalID { get; set; }
    public long HospitalDefault { get; set; }
    public long InstitutionID { get; set; }
  }
}
