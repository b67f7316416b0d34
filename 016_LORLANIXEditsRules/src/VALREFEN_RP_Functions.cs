/*
 * Connects the referred-to field and the residence-of-patient payer fields to their default rules.
 * Each of the eleven sets constructs one rule from the caller's module and passes it to the
 * inherited Include. This gives a one-to-one map from set to rule: province plan, PELRARO/WSIB,
 * other province, the three federal payers (DVA, FNIHB and other), Canada self and insured, other
 * self pay, and the province definition.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
  // Referred to VALREFEN
  public class VALREFEN_ReferredTo_Functions : cFunctions
  {
    #region ReferredTo
    /// <summary>
    /// This set includes VALREFEN_DefaultLivingSetting, not a rule named for referred-to. The
    /// per-setting living defaults are held in the separate living-setting sets.
    /// </summary>
    public VALREFEN_ReferredTo_Functions(IModule module)
    {
      Include(new VALREFEN_DefaultLivingSetting(module));
    }
    #endregion
  }

  // Residence of Patient VALREFEN
  public class VALREFEN_RP_ProvincePlan_Functions : cFunctions
  {
    #region Residence of Patient Province Plan
    public VALREFEN_RP_ProvincePlan_Functions(IModule module)
    {
      Include(new VALREFEN_Default_RP_ProvincePlan(module));
    }
    #endregion
  }

  public class VALREFEN_RP_PELRARO_WSIB_Functions : cFunctions
  {
    #region Residence of Patient PELRARO/WSIB
    public VALREFEN_RP_PELRARO_WSIB_Functions(IModule module)
    {
      Include(new VALREFEN_Default_RP_PELRARO_WSIB(module));
    }
    #endregion
  }

  public class VALREFEN_RP_OtherProvince_Functions : cFunctions
  {
    #region Residence of Patient Other Province
    public VALREFEN_RP_OtherProvince_Functions(IModule module)
    {
      Include(new VALREFEN_Default_RP_OtherProvince(module));
    }
    #endregion
  }

  /// <summary>
  /// The three federal sets differ only in the rule type they include. Each builds its own rule
  /// instance from the module.
  /// </summary>
  public class VALREFEN_RP_Fed_DVA_Functions : cFunctions
  {
    #region Residence of Patient Federal DVA
    public VALREFEN_RP_Fed_DVA_Functions(IModule module)
    {
      Include(new VALREFEN_Default_RP_Fed_DVA(module));
    }
    #endregion
  }

  public class VALREFEN_RP_Fed_FNIHB_Functions : cFunctions
  {
    #region Residence of Patient Federal FNIHB
    public VALREFEN_RP_Fed_FNIHB_Functions(IModule module)
    {
      Include(new VALREFEN_Default_RP_Fed_FNIHB(module));
    }
    #endregion
  }

  public class VALREFEN_RP_Fed_Other_Functions : cFunctions
  {
    #region Residence of Patient Federal Other
    public VALREFEN_RP_Fed_Other_Functions(IModule module)
    {
      Include(new VALREFEN_Default_RP_Fed_Other(module));
    }
    #endregion
  }

  /// <summary>
  /// CanadaSelf and CanadaInsure are paired with separate rules, just as OtherSelf and
  /// OtherProvince are.
  /// </summary>
  public class VALREFEN_RP_CanadaSelf_Functions : cFunctions
  {
    #region Residence of Patient Canada
    public VALREFEN_RP_CanadaSelf_Functions(IModule module)
    {
      Include(new VALREFEN_Default_RP_CanadaSelf(module));
    }
    #endregion
  }

  public class VALREFEN_RP_CanadaInsure_Functions : cFunctions
  {
    #region Residence of Patient Canada National 
    public VALREFEN_RP_CanadaInsure_Functions(IModule module)
    {
      Include(new VALREFEN_Default_RP_CanadaInsure(module));
    }
    #endregion
  }

  public class VALREFEN_RP_OtherSelf_Functions : cFunctions
  {
    #region Residence of Patient Self Pay 
    public VALREFEN_RP_OtherSelf_Functions(IModule module)
    {
      Include(new VALREFEN_Default_RP_OtherSelf(module));
    }
    #endregion
  }

  public class VALREFEN_RP_ProvinceDefinition_Functions : cFunctions
  {
    #region Residence of Patient Province Definition
    /// <summary>
    /// None of the payer sets above includes VALREFEN_Default_RP_ProvinceDefinition. Only this set
    /// carries that rule.
    /// </summary>
    public VALREFEN_RP_ProvinceDefinition_Functions(IModule module)
    {
      Include(new VALREFEN_Default_RP_ProvinceDefinition(module));
    }
    #endregion
  }
}
