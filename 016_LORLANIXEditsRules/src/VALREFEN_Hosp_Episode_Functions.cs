/*
 * Defines nine cFunctions sets, one for each living-setting choice: spouse, family, unpaid, paid,
 * alone, hospital, other, temporary and acute. Each constructor passes the caller's module to one
 * matching default rule and hands that rule to the inherited Include. So each constructor adds
 * exactly one rule. No state is shared between the sets beyond the module reference that each rule
 * receives.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
  /// <summary>
  /// Every set in this file follows this shape: the module is only forwarded, never stored. The
  /// rule is created with new for each set instance, so no rule object is shared between sets.
  /// </summary>
  public class VALREFEN_LivingSpouse_Functions : cFunctions
  {
    #region Living Setting Occ
    public VALREFEN_LivingSpouse_Functions(IModule module)
    {
      Include(new VALREFEN_Default_LivingSpouse(module));
    }
    #endregion
  }

  public class VALREFEN_LivingFamily_Functions : cFunctions
  {
    #region Living Setting Occ
    public VALREFEN_LivingFamily_Functions(IModule module)
    {
      Include(new VALREFEN_Default_LivingFamily(module));
    }
    #endregion
  }

  public class VALREFEN_LivingUnPaid_Functions : cFunctions
  {
    #region Living Setting Occ
    public VALREFEN_LivingUnPaid_Functions(IModule module)
    {
      Include(new VALREFEN_Default_LivingUnPaid(module));
    }
    #endregion
  }

  public class VALREFEN_LivingPaid_Functions : cFunctions
  {
    #region Living Setting Occ
    public VALREFEN_LivingPaid_Functions(IModule module)
    {
      Include(new VALREFEN_Default_LivingPaid(module));
    }
    #endregion
  }

  public class VALREFEN_LivingAlone_Functions : cFunctions
  {
    #region Living Setting Occ
    public VALREFEN_LivingAlone_Functions(IModule module)
    {
      Include(new VALREFEN_Default_LivingAlone(module));
    }
    #endregion
  }

  public class VALREFEN_LivingHospital_Functions : cFunctions
  {
    #region Living Setting Occ
    /// <summary>
    /// Hospital and acute are separate sets with separate default rules. A change to one setting's
    /// defaulting does not pass through the other's class.
    /// </summary>
    public VALREFEN_LivingHospital_Functions(IModule module)
    {
      Include(new VALREFEN_Default_LivingHospital(module));
    }
    #endregion
  }

  public class VALREFEN_LivingOther_Functions : cFunctions
  {
    #region Living Setting Occ
    public VALREFEN_LivingOther_Functions(IModule module)
    {
      Include(new VALREFEN_Default_LivingOther(module));
    }
    #endregion
  }

  public class VALREFEN_LivingTemp_Functions : cFunctions
  {
    #region Living Setting Occ
    public VALREFEN_LivingTemp_Functions(IModule module)
    {
      Include(new VALREFEN_Default_LivingTemp(module));
    }
    #endregion
  }

  /// <summary>
  /// Acute closes the list. A new living setting would follow the same one-set, one-rule pairing as
  /// the eight sets above.
  /// </summary>
  public class VALREFEN_LivingAcute_Functions : cFunctions
  {
    #region Living Setting Occ
    public VALREFEN_LivingAcute_Functions(IModule module)
    {
      Include(new VALREFEN_Default_LivingAcute(module));
    }
    #endregion
  }


}
