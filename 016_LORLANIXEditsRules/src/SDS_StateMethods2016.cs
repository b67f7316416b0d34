/*
 * Works out, for five previous-pregnancy count fields and one breastfeeding-at-discharge field,
 * whether each is enabled, and returns that as an IStateResult. It extends SDS_StateMethods2015,
 * overrides six of its methods and calls two inherited helpers, CheckReprodFieldsObs and
 * CheckReprodfieldsTA. Each method tests reproductiveCare first and then provinceCode or a helper.
 * Methods share no state and can be called in any order. The lookup cache is only passed on to the
 * base class.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess.Cache.LookUps;

namespace LORLANIX.EditsRules
{
  /// <summary>
  /// Every result built here has eFieldStatus.SystemRequire and 1 as its second argument. Only the
  /// code string, the enabled flag and the last boolean change. That boolean is true exactly when
  /// the field is disabled.
  /// </summary>
  public class SDS_StateMethods2016 : SDS_StateMethods2015
  {
    /// <summary>
    /// Internal, so instances come from inside this assembly; cachedLookUps goes unchanged to the
    /// base constructor and this class keeps no fields.
    /// </summary>
    internal SDS_StateMethods2016(CachedLookUps cachedLookUps) : base(cachedLookUps)
    {
    }

    /// <summary>
    /// Returns an enabled result for reproductiveCare "3", "4" or "5" and a disabled one for any
    /// other value. For example, "4" with province "ON" gives FK21902 enabled, while "1" gives
    /// FK21902 disabled with true.
    /// </summary>
    public override IStateResult SDS_PrevTermDelivery(string reproductiveCare,
                                                      string provinceCode,
                                                      IFieldEdit previousTerm,
                                                      IFieldEdit previousPreTerm,
                                                      IFieldEdit previousSpontaneous,
                                                      IFieldEdit previousTherapeutic,
                                                      IFieldEdit previousLiveBirth,
                                                      IFieldEdit gestationalAge)
    {
      // Only here does province "PE" get a different code string, FK11902; every other province,
      // null included, gets FK21902.
      if (reproductiveCare == "3")
        return provinceCode == "PE" ? new cStateResult("FK11902", 1, eFieldEnabled.Enable, eFieldStatus.SystemRequire, false) :
               new cStateResult("FK21902", 1, eFieldEnabled.Enable, eFieldStatus.SystemRequire, false);
      // Whatever CheckReprodFieldsObs returns, both arms build the same enabled FK21902 result.
      if (reproductiveCare == "5")
        return CheckReprodFieldsObs(previousTerm, previousPreTerm, previousSpontaneous, previousTherapeutic, previousLiveBirth)
          ? new cStateResult("FK21902", 1, eFieldEnabled.Enable, eFieldStatus.SystemRequire, false) :
          new cStateResult("FK21902", 1, eFieldEnabled.Enable, eFieldStatus.SystemRequire, false);
      // Because of ||, CheckReprodfieldsTA is not called for "ON" or "MB". For other provinces it
      // gets gestationalAge in place of previousLiveBirth. A null or empty reproductiveCare fails
      // every == test and lands on the disabled result.
      return reproductiveCare == "4"
        ? provinceCode is "ON" or "MB" ||
                        CheckReprodfieldsTA(previousTerm, previousPreTerm, previousSpontaneous, previousTherapeutic, gestationalAge)
          ? new cStateResult("FK21902", 1, eFieldEnabled.Enable, eFieldStatus.SystemRequire, false)
          : new cStateResult("FK21902", 1, eFieldEnabled.Enable, eFieldStatus.SystemRequire, false)
        : new cStateResult("FK21902", 1, eFieldEnabled.Disable, eFieldStatus.SystemRequire, true);
    }

    public override IStateResult SDS_PrevPreTermDelivery(string reproductiveCare,
                                                         string provinceCode,
                                                         IFieldEdit previousTerm,
                                                         IFieldEdit previousPreTerm,
                                                         IFieldEdit previousSpontaneous,
                                                         IFieldEdit previousTherapeutic,
                                                         IFieldEdit previousLiveBirth,
                                                         IFieldEdit gestationalAge)
    {
      // Unlike the delivery method above, "3" here returns at once with no province or helper
      // test.
      if (reproductiveCare == "3")
      {
        return new cStateResult("FK21903", 1, eFieldEnabled.Enable, eFieldStatus.SystemRequire, false);
      }

      // Both outcomes of CheckReprodFieldsObs give the same enabled FK21903 result.
      if (reproductiveCare == "5")
        return CheckReprodFieldsObs(previousTerm, previousPreTerm, previousSpontaneous, previousTherapeutic, previousLiveBirth)
          ? new cStateResult("FK21903", 1, eFieldEnabled.Enable, eFieldStatus.SystemRequire, false)
          : new cStateResult("FK21903", 1, eFieldEnabled.Enable, eFieldStatus.SystemRequire, false);
      // Same shape as in SDS_PrevTermDelivery: "4" is enabled whether or not the province or
      // CheckReprodfieldsTA matches, and any other code is disabled.
      return reproductiveCare == "4"
        ? provinceCode is "ON" or "MB" ||
                        CheckReprodfieldsTA(previousTerm, previousPreTerm, previousSpontaneous, previousTherapeutic, gestationalAge)
          ? new cStateResult("FK21903", 1, eFieldEnabled.Enable, eFieldStatus.SystemRequire, false)
          : new cStateResult("FK21903", 1, eFieldEnabled.Enable, eFieldStatus.SystemRequire, false)
        : new cStateResult("FK21903", 1, eFieldEnabled.Disable, eFieldStatus.SystemRequire, true);
    }

    public override IStateResult SDS_PrevSpontAbortions(string reproductiveCare,
                                                        string provinceCode,
                                                        IFieldEdit previousTerm,
                                                        IFieldEdit previousPreTerm,
                                                        IFieldEdit previousSpontaneous,
                                                        IFieldEdit previousTherapeutic,
                                                        IFieldEdit previousLiveBirth,
                                                        IFieldEdit gestationalAge)
    {
      // Provinces are tested in order: NL, NS, NB or BC return first, then ON, MB or PE. Only any
      // other province, or null, reaches CheckReprodFieldsObs, and every path still ends enabled.
      if (reproductiveCare == "3")
        return provinceCode is "NL" or "NS" or "NB" or "BC"
          ? new cStateResult("FK21904", 1, eFieldEnabled.Enable, eFieldStatus.SystemRequire, false) :
          provinceCode is "ON" or "MB" or "PE" ||
          CheckReprodFieldsObs(previousTerm, previousPreTerm, previousSpontaneous, previousTherapeutic, previousLiveBirth)
            ? new cStateResult("FK21904", 1, eFieldEnabled.Enable, eFieldStatus.SystemRequire, false)
            : new cStateResult("FK21904", 1, eFieldEnabled.Enable, eFieldStatus.SystemRequire, false);
      // For "5" both helper outcomes give the same enabled FK21904 result.
      if (reproductiveCare == "5")
        return CheckReprodFieldsObs(previousTerm, previousPreTerm, previousSpontaneous, previousTherapeutic, previousLiveBirth)
          ? new cStateResult("FK21904", 1, eFieldEnabled.Enable, eFieldStatus.SystemRequire, false)
          : new cStateResult("FK21904", 1, eFieldEnabled.Enable, eFieldStatus.SystemRequire, false);
      // "4" is enabled on every path, and any code other than "3", "4" or "5" is disabled with
      // true.
      return reproductiveCare == "4"
        ? provinceCode is "ON" or "MB" ||
                        CheckReprodfieldsTA(previousTerm, previousPreTerm, previousSpontaneous, previousTherapeutic, gestationalAge)
          ? new cStateResult("FK21904", 1, eFieldEnabled.Enable, eFieldStatus.SystemRequire, false)
          : new cStateResult("FK21904", 1, eFieldEnabled.Enable, eFieldStatus.SystemRequire, false)
        : new cStateResult("FK21904", 1, eFieldEnabled.Disable, eFieldStatus.SystemRequire, true);
    }

    public override IStateResult SDS_PrevTherAbortions(string reproductiveCare,
                                                       string provinceCode,
                                                       IFieldEdit previousTerm,
                                                       IFieldEdit previousPreTerm,
                                                       IFieldEdit previousSpontaneous,
                                                       IFieldEdit previousTherapeutic,
                                                       IFieldEdit previousLiveBirth,
                                                       IFieldEdit gestationalAge)
    {
      // Same province order as in SDS_PrevSpontAbortions, built with FK21905; every path for "3"
      // is enabled.
      if (reproductiveCare == "3")
        return provinceCode is "NL" or "NS" or "NB" or "BC"
          ? new cStateResult("FK21905", 1, eFieldEnabled.Enable, eFieldStatus.SystemRequire, false)
          : provinceCode is "ON" or "MB" or "PE" ||
                          CheckReprodFieldsObs(previousTerm, previousPreTerm, previousSpontaneous, previousTherapeutic, previousLiveBirth)
            ? new cStateResult("FK21905", 1, eFieldEnabled.Enable, eFieldStatus.SystemRequire, false)
            : new cStateResult("FK21905", 1, eFieldEnabled.Enable, eFieldStatus.SystemRequire, false);
      // Both outcomes of CheckReprodFieldsObs give the same enabled FK21905 result.
      if (reproductiveCare == "5")
        return CheckReprodFieldsObs(previousTerm, previousPreTerm, previousSpontaneous, previousTherapeutic, previousLiveBirth)
          ? new cStateResult("FK21905", 1, eFieldEnabled.Enable, eFieldStatus.SystemRequire, false)
          : new cStateResult("FK21905", 1, eFieldEnabled.Enable, eFieldStatus.SystemRequire, false);
      // "4" stays enabled on every path, and the disabled result covers all other codes.
      return reproductiveCare == "4"
        ? provinceCode is "ON" or "MB" ||
                        CheckReprodfieldsTA(previousTerm, previousPreTerm, previousSpontaneous, previousTherapeutic, gestationalAge)
          ? new cStateResult("FK21905", 1, eFieldEnabled.Enable, eFieldStatus.SystemRequire, false)
          : new cStateResult("FK21905", 1, eFieldEnabled.Enable, eFieldStatus.SystemRequire, false)
        : new cStateResult("FK21905", 1, eFieldEnabled.Disable, eFieldStatus.SystemRequire, true);
    }

    /// <summary>
    /// Takes no gestationalAge and never calls CheckReprodfieldsTA, since no "4" branch exists
    /// here.
    /// </summary>
    public override IStateResult SDS_PrevLiveBirths(string reproductiveCare,
                                                    string provinceCode,
                                                    IFieldEdit previousTerm,
                                                    IFieldEdit previousPreTerm,
                                                    IFieldEdit previousSpontaneous,
                                                    IFieldEdit previousTherapeutic,
                                                    IFieldEdit previousLiveBirth)
    {
      // Same province order as the two abortion methods; for "3" every path gives an enabled
      // FK21906 result.
      if (reproductiveCare == "3")
        return provinceCode is "NL" or "NS" or "NB" or "BC"
          ? new cStateResult("FK21906", 1, eFieldEnabled.Enable, eFieldStatus.SystemRequire, false)
          : provinceCode is "ON" or "MB" or "PE" ||
                          CheckReprodFieldsObs(previousTerm, previousPreTerm, previousSpontaneous, previousTherapeutic, previousLiveBirth)
            ? new cStateResult("FK21906", 1, eFieldEnabled.Enable, eFieldStatus.SystemRequire, false)
            : new cStateResult("FK21906", 1, eFieldEnabled.Enable, eFieldStatus.SystemRequire, false);
      // "4" is not singled out, so it falls through to disabled. For example, "4" with province
      // "ON" gives FK21906 disabled with true, while the other four count methods enable it.
      return reproductiveCare == "5"
        ? CheckReprodFieldsObs(previousTerm, previousPreTerm, previousSpontaneous, previousTherapeutic, previousLiveBirth)
          ? new cStateResult("FK21906", 1, eFieldEnabled.Enable, eFieldStatus.SystemRequire, false)
          : new cStateResult("FK21906", 1, eFieldEnabled.Enable, eFieldStatus.SystemRequire, false)
        : new cStateResult("FK21906", 1, eFieldEnabled.Disable, eFieldStatus.SystemRequire, true);
    }

    /// <summary>
    /// Needs no other fields: only reproductiveCare and provinceCode decide the state.
    /// </summary>
    public override IStateResult SDS_BreastFeedingDischarge(string reproductiveCare, string provinceCode)
    {
      if (reproductiveCare == "3" && provinceCode == "PE")
        return new cStateResult("FK21911", 1, eFieldEnabled.Enable, eFieldStatus.SystemRequire, false);
      // Only "2" or "3" enable the field; "4", "5", null and every other value give FK21911
      // disabled with true.
      return reproductiveCare is "2" or "3"
        ? new cStateResult("FK21911", 1, eFieldEnabled.Enable, eFieldStatus.SystemRequire, false)
        : new cStateResult("FK21911", 1, eFieldEnabled.Disable, eFieldStatus.SystemRequire, true);
    }
  }
}
