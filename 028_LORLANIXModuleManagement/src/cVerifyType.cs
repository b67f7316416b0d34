/*
 * Pairs two verification settings, one for the system and one for EMT. The constructor sets both,
 * and either can be changed later.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Utility;

namespace LORLANIX.ModuleManagement
{
  public class cVerifyType : IVerifyType
  {
    public cVerifyType(eVerifyType verifyTypeSystem, eVerifyType verifyTypeEMT)
    {
      VerifyTypeSystem = verifyTypeSystem;
      VerifyTypeEMT = verifyTypeEMT;
    }

    public eVerifyType VerifyTypeSystem { get; set; }

    public eVerifyType VerifyTypeEMT { get; set; }
  }
}
