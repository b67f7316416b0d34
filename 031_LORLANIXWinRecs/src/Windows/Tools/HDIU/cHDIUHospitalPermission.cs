/*
 * Holds one hospital's permission settings: hospital and region identifiers, a grouper year, a key
 * string and four boolean flags, as public fields.
 */
namespace LORLANIX.WinRecs.Windows.Tools.HDIU
{
   internal class cHDIUHospitalPermission
   {
      public long HospitalID;
      public long RegionID;
      public int GrouperYear;
      public string CDKey;
      public bool CMG;
      public bool CACS;
      public bool HIG;
      public bool CACSON;
      public cHDIUHospitalPermission()
      {
      }
   }
}
