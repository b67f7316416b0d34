/*
 * Runs a set of record-level edit rules, each of which records exactly one outcome per checked
 * occurrence: an error message through messages.Create, or a not-applicable key through
 * AddNotApplicableMessageKey. The class inherits from DAD_EditMethods2013 and overrides selected
 * rules. Some overrides replace the inherited rule with an empty body. Repeating fields arrive as
 * parallel lists that are indexed by OccurrenceNumber - 1. A positive occurrenceNumber checks that
 * single occurrence. Zero walks the driving list and stops at the first occurrence that raises a
 * message. Shared helpers cCommonMethods, the CachedLookUps table and the base-class service
 * checks supply parsing, date tests and lookups.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess.Cache.LookUps;

namespace LORLANIX.EditsRules;

/// <summary>
/// Derives from DAD_EditMethods2013, so any rule not overridden here keeps its inherited behaviour.
/// Each override here replaces the inherited rule completely; none calls the base version.
/// </summary>
public class DAD_EditMethods2014 : DAD_EditMethods2013
{

  #region Constructors

  /// <summary>
  /// The lookup cache is handed straight to the base class. BC_ProjectField15_16_15_21 later reads
  /// it through the CachedLookUps member. The constructor is internal, so instances can only be
  /// created inside this assembly.
  /// </summary>
  internal DAD_EditMethods2014(CachedLookUps cachedLookUps) : base(cachedLookUps)
  {
  }

  #endregion

  #region Individual Edit Methods

  #region Provider Type

  /// <summary>
  /// This is the first of many dispatchers that share one shape. Each one selects which occurrences
  /// to check and delegates the rule itself to a private Check method that returns true when it
  /// created a message.
  /// </summary>
  public override void ProviderService_09_03_05_E(IMessages messages, int occurrenceNumber, List<IFieldEdit> providerServices, List<IFieldEdit> providerTypes)
  {
    // Occurrence numbers are 1-based, so occurrence 3 reads element 2 of both lists. Both lists
    // must hold at least occurrenceNumber entries, or the indexer throws.
    if (occurrenceNumber > 0)
    {
      CheckProviderService_09_03_05_E(messages, providerServices[occurrenceNumber - 1], providerTypes[occurrenceNumber - 1]);
      return;
    }

    // Zero means check every occurrence. A negative occurrenceNumber matches neither branch, so
    // nothing is recorded at all.
    if (occurrenceNumber == 0)
    {
      foreach (IFieldEdit providerService in providerServices)
      {
        // The partner list is indexed by the service entry's own OccurrenceNumber, not by loop
        // position. Every occurrence checked before the first hit has already added a
        // not-applicable key, so one call can record that key several times and then also a
        // message.
        if (CheckProviderService_09_03_05_E(messages, providerService, providerTypes[providerService.OccurrenceNumber - 1]))
          return;
      }
    }
  }

  /// <summary>
  /// Fires only when the provider type is "P" in either case and the service is exactly "11003".
  /// For example, type "p" with service "11003" fires, while type "P" with service " 11003" does
  /// not, because the service comparison has no trimming or case folding.
  /// </summary>
  private bool CheckProviderService_09_03_05_E(IMessages messages, IFieldEdit providerService, IFieldEdit providerType)
  {
    if (providerType.ValidateValue.ToUpper() == "P" && providerService.ValidateValue == "11003")
    {
      messages.Create("09 03 05E", providerService, providerType);
      return true;
    }
    messages.AddNotApplicableMessageKey("09 03 05E");
    return false;
  }

  /// <summary>
  /// The dispatcher is driven by the provider types list. The institution type is shared by every
  /// occurrence.
  /// </summary>
  public override void ProviderType_09_01_05_C(IMessages messages, int occurrenceNumber, string institutionType, List<IFieldEdit> providerTypes, List<IFieldEdit> providerServices)
  {
    if (occurrenceNumber > 0)
    {
      CheckProviderType_09_01_05_C(messages, institutionType, providerTypes[occurrenceNumber - 1], providerServices[occurrenceNumber - 1]);
      return;
    }

    if (occurrenceNumber == 0)
    {
      foreach (IFieldEdit providerType in providerTypes)
      {
        if (CheckProviderType_09_01_05_C(messages, institutionType, providerType, providerServices[providerType.OccurrenceNumber - 1]))
          return;
      }
    }
  }

  /// <summary>
  /// isException collects the outcome of the nested tests, so that a single create or
  /// not-applicable step closes the method.
  /// </summary>
  private bool CheckProviderType_09_01_05_C(IMessages messages, string institutionType, IFieldEdit providerType, IFieldEdit providerService)
  {
    bool isException = false;
    // An institution type of "A", in either case, skips every test and always records the
    // not-applicable key.
    if (institutionType.ToUpper() != "A")
    {
      // When the service is not numeric, only provider type "7" counts as an exception. A
      // non-numeric service with any other type passes.
      if (!cCommonMethods.IsNumber(providerService.ValidateValue))
      {
        if (providerType.ValidateValue == "7")
          isException = true;
      }
      else
      {
        long serviceLong = cCommonMethods.ParseLong(providerService.ValidateValue);
        // && binds tighter than ||, so there are two alternatives. The first is a service in
        // 1000..20000 that is not on the exclusion list, with a type other than "7" and "8". The
        // second is type "7" with a service outside 1000..20000 that is not 20001, 30000, 31000,
        // 32000 or 33000. Examples: 1500 with type "1" fires through the first; 25000 with type
        // "7" fires through the second; 1001 with type "1" and 30000 with type "7" both pass.
        if (serviceLong >= 1000 && serviceLong <= 20000 && serviceLong != 1001 && serviceLong != 1002 && serviceLong != 1003 &&
          serviceLong != 2001 && serviceLong != 11004 && serviceLong != 1012 && serviceLong != 1013 && serviceLong != 1014 && serviceLong != 11003
          && providerType.ValidateValue != "7" && providerType.ValidateValue != "8" || (providerType.ValidateValue == "7"
          && (serviceLong < 1000 || serviceLong > 20000) && serviceLong != 30000 && serviceLong != 20001
          && serviceLong != 31000 && serviceLong != 32000 && serviceLong != 33000))
          isException = true;
      }
    }
    if (isException)
    {
      messages.Create("09 01 05C_2014", providerType, providerService);
      return true;
    }
    messages.AddNotApplicableMessageKey("09 01 05C_2014");
    return false;
  }

  #endregion

  #region Provider Service

  /// <summary>
  /// The dispatcher is driven by the services list. The provider types list must align with it by
  /// occurrence number.
  /// </summary>
  public override void ProviderService_09_03_05_B(IMessages messages, int occurrenceNumber, List<IFieldEdit> providerServices, List<IFieldEdit> providerTypes)
  {
    if (occurrenceNumber > 0)
    {
      CheckProviderService_09_03_05_B(messages, providerServices[occurrenceNumber - 1], providerTypes[occurrenceNumber - 1]);
      return;
    }

    if (occurrenceNumber == 0)
    {
      foreach (IFieldEdit providerService in providerServices)
      {
        if (CheckProviderService_09_03_05_B(messages, providerService, providerTypes[providerService.OccurrenceNumber - 1]))
          return;
      }
    }
  }

  /// <summary>
  /// Only provider types in the fixed set are tested. Every other type records not-applicable.
  /// </summary>
  private bool CheckProviderService_09_03_05_B(IMessages messages, IFieldEdit providerService, IFieldEdit providerType)
  {
    // HashSet<string> uses ordinal comparison by default, so lowercase "h" or "w" are not members
    // and such rows are never tested.
    var typeSet = new HashSet<string>() { "2", "3", "4", "5", "9", "H", "W", "X", "Y" };
    bool isException = false;
    if (typeSet.Contains(providerType.ValidateValue))
    {
      // For a type in the set, a non-numeric service is always an exception.
      if (!cCommonMethods.IsNumber(providerService.ValidateValue))
      {
        isException = true;
      }
      else
      {
        long idLong = cCommonMethods.ParseLong(providerService.ValidateValue);
        // Services 1..999 pass. Outside that range, only the listed codes pass. For example, 500
        // passes, 1001 and 30000 pass, 0 fires because it is below 1 and not listed, and 5000
        // fires.
        if (idLong < 1 || idLong > 999)
        {
          if (idLong != 1001 && idLong != 1002 && idLong != 1003 &&
            idLong != 11003 && idLong != 11004 && idLong != 2001 &&
            idLong != 1012 && idLong != 1013 && idLong != 1014 &&
            idLong != 30000)
            isException = true;
        }
      }
    }
    if (isException)
    {
      messages.Create("09 03 05B_2014", providerService, providerType);
      return true;
    }
    messages.AddNotApplicableMessageKey("09 03 05B_2014");
    return false;
  }

  /// <summary>
  /// Same dispatch shape as the other provider-service rules, with the institution type passed
  /// through unchanged.
  /// </summary>
  public override void ProviderService_09_03_05_C(IMessages messages, int occurrenceNumber, string institutionType, List<IFieldEdit> providerServices, List<IFieldEdit> providerTypes)
  {
    if (occurrenceNumber > 0)
    {
      CheckProviderService_09_03_05_C(messages, institutionType, providerServices[occurrenceNumber - 1], providerTypes[occurrenceNumber - 1]);
      return;
    }

    if (occurrenceNumber == 0)
    {
      foreach (IFieldEdit providerService in providerServices)
      {
        if (CheckProviderService_09_03_05_C(messages, institutionType, providerService, providerTypes[providerService.OccurrenceNumber - 1]))
          return;
      }
    }
  }

  /// <summary>
  /// Applies the range test of rule 09 03 05B, but only to provider type "M" (either case) at
  /// institutions whose type is not "A".
  /// </summary>
  private bool CheckProviderService_09_03_05_C(IMessages messages, string institutionType, IFieldEdit providerService, IFieldEdit providerType)
  {
    bool isException = false;
    // Both comparisons are case-insensitive. For example, type "m" at institution type "b" is
    // tested, and type "M" at institution type "a" is skipped.
    if (providerType.ValidateValue.ToUpper() == "M" && institutionType.ToUpper() != "A")
    {
      if (!cCommonMethods.IsNumber(providerService.ValidateValue))
      {
        isException = true;
      }
      else
      {
        long idLong = cCommonMethods.ParseLong(providerService.ValidateValue);
        // The accepted codes are those of the B rule minus 30000. So 30000 passes here only if it
        // were in 1..999, which it is not, and it fires. Example: 42 passes, 1012 passes, 30000
        // fires.
        if (idLong < 1 || idLong > 999)
        {
          if (idLong != 1001 && idLong != 1002 && idLong != 1003 &&
            idLong != 11003 && idLong != 11004 && idLong != 2001 &&
            idLong != 1012 && idLong != 1013 && idLong != 1014)
            isException = true;
        }
      }

      // The create step sits inside the guard. A row that fails the guard falls through to the
      // not-applicable key below, as does a row that passes the guard without an exception.
      if (isException)
      {
        messages.Create("09 03 05C_2014", providerService, providerType);
        return true;
      }
    }

    messages.AddNotApplicableMessageKey("09 03 05C_2014");
    return false;
  }

  #endregion

  #region Blood

  /// <summary>
  /// The empty override replaces the inherited rule, so calling it records neither a message nor a
  /// not-applicable key.
  /// </summary>
  public override void BloodArea_17_00_51(IMessages messages, string institutionType, IFieldEdit transfusionIndicator, IFieldEdit redBloodCell, IFieldEdit platelets, IFieldEdit plasma, IFieldEdit albumin, IFieldEdit otherBlood,
    IFieldEdit autoTransfusion, IFieldEdit institutionNumber, IFieldEdit admitCategory)
  {
  }

  #endregion

  #region Transfusion Indicator

  /// <summary>
  /// The empty body means this rule records nothing at all for any input.
  /// </summary>
  public override void TransfusionIndicator_17_01_05_B(IMessages messages, IFieldEdit transfusionIndicator, IFieldEdit redBloodCell, IFieldEdit platelets, IFieldEdit plasma, IFieldEdit albumin, IFieldEdit otherBlood, IFieldEdit institutionNumber)
  {
  }

  /// <summary>
  /// The institution number's first character comes from Left(1), and the two triggers overlap. A
  /// type-"1" institution whose number starts with "3" or "6" satisfies both, with the same result.
  /// </summary>
  public override void TransfusionIndicator_17_01_16(IMessages messages, string submittingProvince, string institutionType, IFieldEdit transfusionIndicator, IFieldEdit institutionNumber, IFieldEdit admitCategory)
  {
    // Admit category membership is an exact, case-sensitive match. A lowercase "s" is therefore
    // outside the set and counts as neither "S" nor "R". Example: number "6…", type "2", admit
    // "U", empty indicator fires through the second trigger; number "4…", type "1" fires through
    // neither.
    var admissionSet = new HashSet<string>() { "S", "R" };
    // Two independent triggers. One is a type-"1" institution whose number starts with neither "4"
    // nor "9". The other is an institution whose number starts with "3" or "6". Both require the
    // admit category to be neither "S" nor "R" and no transfusion indicator.
    if ((institutionNumber.Left(1) != "4" && institutionNumber.Left(1) != "9" && institutionType == "1" && !admissionSet.Contains(admitCategory.ValidateValue) && transfusionIndicator.ValidateValue.Length == 0) ||
      ((institutionNumber.Left(1) == "3" || institutionNumber.Left(1) == "6") && (!admissionSet.Contains(admitCategory.ValidateValue) && transfusionIndicator.ValidateValue.Length == 0)))
      messages.Create("17 01 16", transfusionIndicator, institutionNumber, admitCategory);
    else
      messages.AddNotApplicableMessageKey("17 01 16");
  }

  /// <summary>
  /// The empty override records no message and no not-applicable key.
  /// </summary>
  public override void AutoTransfusion_17_07_05_A(IMessages messages, IFieldEdit autoTransfusion, IFieldEdit transfusionIndicator, IFieldEdit institutionNumber)
  {
  }

  #endregion

  #region Projects

  /// <summary>
  /// All 25 lists are parallel. Each must be long enough for every occurrence number in
  /// projectNumbers, because every list is indexed with that number.
  /// </summary>
  public override void ProjectNumber_16_00_16(IMessages messages, int occurrenceNumber, List<IFieldEdit> projectNumbers,
    List<IFieldEdit> projectField1s, List<IFieldEdit> projectField2s, List<IFieldEdit> projectField3s, List<IFieldEdit> projectField4s, List<IFieldEdit> projectField5s, List<IFieldEdit> projectField6s,
    List<IFieldEdit> projectField7s, List<IFieldEdit> projectField8s, List<IFieldEdit> projectField9s, List<IFieldEdit> projectField10s, List<IFieldEdit> projectField11s, List<IFieldEdit> projectField12s,
    List<IFieldEdit> projectField13s, List<IFieldEdit> projectField14s, List<IFieldEdit> projectField15s, List<IFieldEdit> projectField16s, List<IFieldEdit> projectField17s, List<IFieldEdit> projectField18s,
    List<IFieldEdit> projectField19s, List<IFieldEdit> projectField20s, List<IFieldEdit> projectField21s, List<IFieldEdit> projectField22s, List<IFieldEdit> projectField23s, List<IFieldEdit> projectField24s)
  {
    // A single occurrence is checked directly, and the Boolean result is ignored because there is
    // nothing further to stop.
    if (occurrenceNumber > 0)
    {
      CheckProjectNumber_16_00_16(messages, projectNumbers[occurrenceNumber - 1],
        projectField1s[occurrenceNumber - 1], projectField2s[occurrenceNumber - 1], projectField3s[occurrenceNumber - 1], projectField4s[occurrenceNumber - 1],
        projectField5s[occurrenceNumber - 1], projectField6s[occurrenceNumber - 1], projectField7s[occurrenceNumber - 1], projectField8s[occurrenceNumber - 1],
        projectField9s[occurrenceNumber - 1], projectField10s[occurrenceNumber - 1], projectField11s[occurrenceNumber - 1], projectField12s[occurrenceNumber - 1],
        projectField13s[occurrenceNumber - 1], projectField14s[occurrenceNumber - 1], projectField15s[occurrenceNumber - 1], projectField16s[occurrenceNumber - 1],
        projectField17s[occurrenceNumber - 1], projectField18s[occurrenceNumber - 1], projectField19s[occurrenceNumber - 1], projectField20s[occurrenceNumber - 1],
        projectField21s[occurrenceNumber - 1], projectField22s[occurrenceNumber - 1], projectField23s[occurrenceNumber - 1], projectField24s[occurrenceNumber - 1]);
      return;
    }

    if (occurrenceNumber == 0)
    {
      foreach (IFieldEdit projectNumber in projectNumbers)
      {
        // Loops over the project numbers and returns as soon as one occurrence raises the message.
        if (CheckProjectNumber_16_00_16(messages, projectNumber,
          projectField1s[projectNumber.OccurrenceNumber - 1], projectField2s[projectNumber.OccurrenceNumber - 1],
          projectField3s[projectNumber.OccurrenceNumber - 1], projectField4s[projectNumber.OccurrenceNumber - 1], projectField5s[projectNumber.OccurrenceNumber - 1],
          projectField6s[projectNumber.OccurrenceNumber - 1], projectField7s[projectNumber.OccurrenceNumber - 1], projectField8s[projectNumber.OccurrenceNumber - 1],
          projectField9s[projectNumber.OccurrenceNumber - 1], projectField10s[projectNumber.OccurrenceNumber - 1], projectField11s[projectNumber.OccurrenceNumber - 1],
          projectField12s[projectNumber.OccurrenceNumber - 1], projectField13s[projectNumber.OccurrenceNumber - 1], projectField14s[projectNumber.OccurrenceNumber - 1],
          projectField15s[projectNumber.OccurrenceNumber - 1], projectField16s[projectNumber.OccurrenceNumber - 1], projectField17s[projectNumber.OccurrenceNumber - 1],
          projectField18s[projectNumber.OccurrenceNumber - 1], projectField19s[projectNumber.OccurrenceNumber - 1], projectField20s[projectNumber.OccurrenceNumber - 1],
          projectField21s[projectNumber.OccurrenceNumber - 1], projectField22s[projectNumber.OccurrenceNumber - 1], projectField23s[projectNumber.OccurrenceNumber - 1],
          projectField24s[projectNumber.OccurrenceNumber - 1]))
          return;
      }
    }
  }

  /// <summary>
  /// Fires when a project number is present but every one of its 24 project fields is empty.
  /// </summary>
  private bool CheckProjectNumber_16_00_16(IMessages messages, IFieldEdit projectNumber,
    IFieldEdit projectField1, IFieldEdit projectField2, IFieldEdit projectField3,
    IFieldEdit projectField4, IFieldEdit projectField5, IFieldEdit projectField6,
    IFieldEdit projectField7, IFieldEdit projectField8, IFieldEdit projectField9,
    IFieldEdit projectField10, IFieldEdit projectField11, IFieldEdit projectField12,
    IFieldEdit projectField13, IFieldEdit projectField14, IFieldEdit projectField15,
    IFieldEdit projectField16, IFieldEdit projectField17, IFieldEdit projectField18,
    IFieldEdit projectField19, IFieldEdit projectField20, IFieldEdit projectField21,
    IFieldEdit projectField22, IFieldEdit projectField23, IFieldEdit projectField24)
  {
    // Example: project "325" with fields 1 to 24 all "" fires. The same project with only field 7
    // set to "Y" passes. An empty project number never fires, whatever the fields hold.
    if (projectNumber.ValidateValue.Length > 0 && projectField1.ValidateValue.Length == 0 && projectField2.ValidateValue.Length == 0
      && projectField3.ValidateValue.Length == 0 && projectField4.ValidateValue.Length == 0 && projectField5.ValidateValue.Length == 0
      && projectField6.ValidateValue.Length == 0 && projectField7.ValidateValue.Length == 0 && projectField8.ValidateValue.Length == 0
      && projectField9.ValidateValue.Length == 0 && projectField10.ValidateValue.Length == 0 && projectField11.ValidateValue.Length == 0
      && projectField12.ValidateValue.Length == 0 && projectField13.ValidateValue.Length == 0 && projectField14.ValidateValue.Length == 0
      && projectField15.ValidateValue.Length == 0 && projectField16.ValidateValue.Length == 0 && projectField17.ValidateValue.Length == 0
      && projectField18.ValidateValue.Length == 0 && projectField19.ValidateValue.Length == 0 && projectField20.ValidateValue.Length == 0
      && projectField21.ValidateValue.Length == 0 && projectField22.ValidateValue.Length == 0 && projectField23.ValidateValue.Length == 0
      && projectField24.ValidateValue.Length == 0)
    {
      messages.Create("16 00 16", projectNumber,
        projectField1, projectField2, projectField3, projectField4, projectField5, projectField6, projectField7, projectField8,
        projectField9, projectField10, projectField11, projectField12, projectField13, projectField14, projectField15, projectField16,
        projectField17, projectField18, projectField19, projectField20, projectField21, projectField22, projectField23, projectField24);
      return true;
    }
    else
    {
      messages.AddNotApplicableMessageKey("16 00 16");
      return false;
    }
  }

  #endregion

  #region Total Length Of Stay

  /// <summary>
  /// Applies only to institution type "A", matched exactly, and only when both dates pass
  /// cCommonMethods.IsDate.
  /// </summary>
  public override void TotalLengthOfStay_02_02_60(IMessages messages, string institutionType, IFieldEdit admissionDate, IFieldEdit dischargeDate)
  {
    // The threshold is strict. A DateDiffHours result of 100 fires, and 99 does not. If either
    // date fails IsDate, the rule records not-applicable rather than an error.
    if (institutionType == "A" && cCommonMethods.IsDate(admissionDate.ValidateValue) && cCommonMethods.IsDate(dischargeDate.ValidateValue)
      && cCommonMethods.DateDiffHours(admissionDate.ValidateValue, dischargeDate.ValidateValue) > 99)
      messages.Create("02 02 60", admissionDate, dischargeDate);
    else
      messages.AddNotApplicableMessageKey("02 02 60");
  }

  #endregion

  #region HCN

  /// <summary>
  /// Validates a BC-issued health care number on BC submissions through
  /// cHealthCareNumberProvincialValidations.Execute. A false result from Execute raises the
  /// message.
  /// </summary>
  public override void BC_HealthCareNumber_03_01_09_A(IMessages messages, string submittingProvince, string institutionType, IFieldEdit healthCareNumber, IFieldEdit provinceIssuingHCN, IFieldEdit entryCode)
  {
    // The value is read once and reused for both the "0" exemption and the validation call.
    string hcnInput = healthCareNumber.ValidateValue;
    // Entry code "S" (either case), institution types "E" and "0", and a number of exactly "0" are
    // all exempt. The issuing province is compared case-insensitively, and the submitting province
    // is compared exactly.
    if (submittingProvince == "BC" && provinceIssuingHCN.ValidateValue.ToUpper() == "BC" && entryCode.ValidateValue.ToUpper() != "S" &&
      institutionType != "E" && institutionType != "0" && hcnInput != "0" && !cHealthCareNumberProvincialValidations.Execute(hcnInput, provinceIssuingHCN.ValidateValue))
      messages.Create("03 01 09A", healthCareNumber, provinceIssuingHCN, entryCode);
    else
      messages.AddNotApplicableMessageKey("03 01 09A");
  }

  /// <summary>
  /// Similar to 03 01 09A, but without an institution-type test, and it also exempts the number
  /// "9".
  /// </summary>
  public override void BC_HealthCareNumber_03_01_09_B(IMessages messages, string submittingProvince, IFieldEdit healthCareNumber, IFieldEdit provinceIssuingHCN, IFieldEdit entryCode)
  {
    // Here the entry code is compared exactly, so a lowercase "s" is not exempt under this rule
    // while it is under 03 01 09A. The && chain reaches Execute only when every exemption has
    // already failed.
    if (healthCareNumber.ValidateValue != "9" && entryCode.ValidateValue != "S" && submittingProvince == "BC" &&
      provinceIssuingHCN.ValidateValue.ToUpper() == "BC" && healthCareNumber.ValidateValue != "0" &&
      !cHealthCareNumberProvincialValidations.Execute(healthCareNumber.ValidateValue, provinceIssuingHCN.ValidateValue))
      messages.Create("03 01 09B", healthCareNumber, provinceIssuingHCN);
    else
      messages.AddNotApplicableMessageKey("03 01 09B");
  }

  #endregion

  #region Ancillary Services

  /// <summary>
  /// Fires for institutions whose number starts with "9" when any of ancillary fields 11 to 14
  /// holds a value.
  /// </summary>
  public override void BC_Ancillary_03_11_08(IMessages messages, IFieldEdit institutionNumber,
    IFieldEdit ancillary11, IFieldEdit ancillary12, IFieldEdit ancillary13, IFieldEdit ancillary14)
  {
    // Any non-empty value counts. For example, ancillary13 = "0" with the other three empty still
    // fires.
    if (institutionNumber.Left(1) == "9" &&
      (ancillary11.ValidateValue.Length > 0 || ancillary12.ValidateValue.Length > 0 ||
      ancillary13.ValidateValue.Length > 0 || ancillary14.ValidateValue.Length > 0))
      messages.Create("BC03 11 08", institutionNumber, ancillary11, ancillary12, ancillary13, ancillary14);
    else
      messages.AddNotApplicableMessageKey("BC03 11 08");
  }

  /// <summary>
  /// Fires for "9" institutions when ancillary 15 holds anything other than exactly "1".
  /// </summary>
  public override void BC_Ancillary_03_15_51(IMessages messages, IFieldEdit institutionNumber, IFieldEdit ancillary15)
  {
    // Empty passes and "1" passes. "2", " 1" and "01" all fire, because the test is an exact
    // string comparison.
    if (institutionNumber.Left(1) == "9" && ancillary15.ValidateValue.Length > 0 && ancillary15.ValidateValue != "1")
      messages.Create("BC03 15 51", institutionNumber, ancillary15);
    else
      messages.AddNotApplicableMessageKey("BC03 15 51");
  }

  /// <summary>
  /// Fires for "9" institutions when any of the twelve ancillary fields 16 to 27 is non-empty. The
  /// message carries all twelve fields.
  /// </summary>
  public override void BC_Ancillary_03_16_08(IMessages messages, IFieldEdit institutionNumber,
    IFieldEdit ancillary16, IFieldEdit ancillary17, IFieldEdit ancillary18, IFieldEdit ancillary19, IFieldEdit ancillary20, IFieldEdit ancillary21, IFieldEdit ancillary22, IFieldEdit ancillary23, IFieldEdit ancillary24, IFieldEdit ancillary25, IFieldEdit ancillary26, IFieldEdit ancillary27)
  {
    if (institutionNumber.Left(1) == "9" && (ancillary16.ValidateValue.Length > 0 || ancillary17.ValidateValue.Length > 0 ||
      ancillary18.ValidateValue.Length > 0 || ancillary19.ValidateValue.Length > 0 || ancillary20.ValidateValue.Length > 0 ||
      ancillary21.ValidateValue.Length > 0 || ancillary22.ValidateValue.Length > 0 || ancillary23.ValidateValue.Length > 0 ||
      ancillary24.ValidateValue.Length > 0 || ancillary25.ValidateValue.Length > 0 || ancillary26.ValidateValue.Length > 0
      || ancillary27.ValidateValue.Length > 0))
      messages.Create("BC03 16 08", institutionNumber, ancillary16, ancillary17, ancillary18, ancillary19, ancillary20,
        ancillary21, ancillary22, ancillary23, ancillary24, ancillary25, ancillary26, ancillary27);
    else
      messages.AddNotApplicableMessageKey("BC03 16 08");
  }

  #endregion

  #region Date Patient Left ED

  /// <summary>
  /// Entry code "E" in either case, institution type exactly "1", a number starting with "9" and an
  /// empty date are all required for the message.
  /// </summary>
  public override void BC_DatePatientLeftED_04_13_16(IMessages messages, IFieldEdit institutionNumber, string institutionType, IFieldEdit entryCode, IFieldEdit datePatientLeftED)
  {
    if (institutionNumber.Left(1) == "9" && entryCode.ValidateValue.ToUpper() == "E" && institutionType == "1" && datePatientLeftED.ValidateValue.Length == 0)
      messages.Create("BC04 13 16", institutionNumber, datePatientLeftED, entryCode);
    else
      messages.AddNotApplicableMessageKey("BC04 13 16");
  }

  #endregion

  #region Main Patient Service

  /// <summary>
  /// Fires for "9" institutions with entry code "N" (either case) unless the main patient service
  /// begins with "54" or "97".
  /// </summary>
  public override void BC_MainPatientService_07_01_57_A(IMessages messages, IFieldEdit institutionNumber, IFieldEdit mainPatientService, IFieldEdit entryCode)
  {
    // cCommonMethods.Left takes the first two characters of the service. Examples: "5401" passes,
    // "9700" passes, "6400" fires. An empty service fires, because its prefix matches neither
    // code.
    if ((institutionNumber.Left(1) == "9" && entryCode.ValidateValue.ToUpper() == "N") &&
      (cCommonMethods.Left(mainPatientService.ValidateValue, 2) != "54" && cCommonMethods.Left(mainPatientService.ValidateValue, 2) != "97"))
      messages.Create("BC07 01 57A", institutionNumber, mainPatientService, entryCode);
    else
      messages.AddNotApplicableMessageKey("BC07 01 57A");
  }

  /// <summary>
  /// Same prefix rule as 07 01 57A, keyed on admit category "N" instead of entry code.
  /// </summary>
  public override void BC_MainPatientService_07_01_57_B(IMessages messages, IFieldEdit institutionNumber, IFieldEdit mainPatientService, IFieldEdit admitCategory)
  {
    if ((institutionNumber.Left(1) == "9" && admitCategory.ValidateValue.ToUpper() == "N") &&
      (cCommonMethods.Left(mainPatientService.ValidateValue, 2) != "54" && cCommonMethods.Left(mainPatientService.ValidateValue, 2) != "97"))
      messages.Create("BC07 01 57B", institutionNumber, mainPatientService, admitCategory);
    else
      messages.AddNotApplicableMessageKey("BC07 01 57B");
  }

  /// <summary>
  /// The adult-service test is delegated to the base-class CheckAdultPatientService, given the
  /// submitting province.
  /// </summary>
  public override void BC_MainPatientService_07_01_57_C(IMessages messages, IFieldEdit institutionNumber, string submittingProvince, int ageYears, IFieldEdit mainPatientService)
  {
    // The boundary is inclusive, so age 14 fires with an adult service and age 15 does not. Rule
    // 07 01 57D covers ages 15 and over.
    if ((institutionNumber.Left(1) == "9" && CheckAdultPatientService(submittingProvince, mainPatientService.ValidateValue) && ageYears <= 14))
      messages.Create("BC07 01 57C", institutionNumber, mainPatientService);
    else
      messages.AddNotApplicableMessageKey("BC07 01 57C");
  }

  /// <summary>
  /// Mirror of 07 01 57C. It uses the base-class CheckPaediatricPatientService, with the age test
  /// flipped.
  /// </summary>
  public override void BC_MainPatientService_07_01_57_D(IMessages messages, IFieldEdit institutionNumber, string submittingProvince, int ageYears, IFieldEdit mainPatientService)
  {
    // Age must be strictly over 14, so 14 passes here and is caught instead by 07 01 57C.
    if (institutionNumber.Left(1) == "9" && CheckPaediatricPatientService(submittingProvince, mainPatientService.ValidateValue) && ageYears > 14)
      messages.Create("BC07 01 57D", institutionNumber, mainPatientService);
    else
      messages.AddNotApplicableMessageKey("BC07 01 57D");
  }

  #endregion

  #region Intervention Provider

  /// <summary>
  /// Seven parallel intervention lists are driven by the provider numbers list. The institution
  /// number is shared across all occurrences.
  /// </summary>
  public override void BC_InterventionProviderNumber_11_06_54(IMessages messages, int occurrenceNumber, IFieldEdit institutionNumber,
    List<IFieldEdit> interventionProviderNumbers, List<IFieldEdit> interventionProviderServices,
    List<IFieldEdit> episodeStartDates, List<IFieldEdit> interventionAttributeStatuses,
    List<IFieldEdit> oohIndicators, List<IFieldEdit> preAdmitFlags, List<IFieldEdit> interventionCodes)
  {
    if (occurrenceNumber > 0)
    {
      CheckBC_InterventionProviderNumber_11_06_54(messages, institutionNumber, interventionProviderNumbers[occurrenceNumber - 1],
        interventionProviderServices[occurrenceNumber - 1], episodeStartDates[occurrenceNumber - 1],
        interventionAttributeStatuses[occurrenceNumber - 1], oohIndicators[occurrenceNumber - 1],
        preAdmitFlags[occurrenceNumber - 1], interventionCodes[occurrenceNumber - 1]);
      return;
    }

    if (occurrenceNumber == 0)
    {
      foreach (IFieldEdit interventionProviderNumber in interventionProviderNumbers)
      {
        if (CheckBC_InterventionProviderNumber_11_06_54(messages, institutionNumber, interventionProviderNumber,
          interventionProviderServices[interventionProviderNumber.OccurrenceNumber - 1], episodeStartDates[interventionProviderNumber.OccurrenceNumber - 1],
          interventionAttributeStatuses[interventionProviderNumber.OccurrenceNumber - 1], oohIndicators[interventionProviderNumber.OccurrenceNumber - 1],
          preAdmitFlags[interventionProviderNumber.OccurrenceNumber - 1], interventionCodes[interventionProviderNumber.OccurrenceNumber - 1]))
          return;
      }
    }
  }

  /// <summary>
  /// Requires both the provider number and the provider service on an intervention occurrence that
  /// is otherwise eligible.
  /// </summary>
  private bool CheckBC_InterventionProviderNumber_11_06_54(IMessages messages, IFieldEdit institutionNumber, IFieldEdit interventionProviderNumber, IFieldEdit interventionProviderService,
    IFieldEdit episodeStartDate, IFieldEdit interventionAttributeStatus, IFieldEdit oohIndicator,
    IFieldEdit preAdmitFlag, IFieldEdit interventionCode)
  {
    // An occurrence is eligible when the institution starts with "9", a start date is present, the
    // attribute status does not begin with "A", the OOH and pre-admit flags are not "Y", and the
    // code is not "CANCELLED" (all case-insensitive). Example: provider number "123" with an empty
    // service fires; both empty also fires.
    if (institutionNumber.Left(1) == "9" && episodeStartDate.ValidateValue.Length > 0 && interventionAttributeStatus.Left(1) != "A"
      && oohIndicator.ValidateValue.ToUpper() != "Y" && preAdmitFlag.ValidateValue.ToUpper() != "Y"
      && interventionCode.ValidateValue.ToUpper() != "CANCELLED" && (interventionProviderNumber.ValidateValue.Length == 0 || interventionProviderService.ValidateValue.Length == 0))
    {
      messages.Create("BC11 06 54", institutionNumber, interventionProviderNumber, interventionProviderService, episodeStartDate,
        interventionAttributeStatus, oohIndicator, interventionCode);
      return true;
    }
    messages.AddNotApplicableMessageKey("BC11 06 54");
    return false;
  }

  #endregion

  #region Anaesthetist

  /// <summary>
  /// Same dispatch shape, driven by the anaesthetists list, with five partner lists indexed by each
  /// anaesthetist's occurrence number.
  /// </summary>
  public override void BC_Anaesthetist_11_11_16(IMessages messages, int occurrenceNumber, IFieldEdit institutionNumber, List<IFieldEdit> anaesthetists,
    List<IFieldEdit> episodeStartDates, List<IFieldEdit> anaestheticTechniques, List<IFieldEdit> interventionAttributeStatuses,
    List<IFieldEdit> oohIndicators,
    List<IFieldEdit> interventionCodes)
  {
    if (occurrenceNumber > 0)
    {
      CheckBC_Anaesthetist_11_11_16(messages, institutionNumber, anaesthetists[occurrenceNumber - 1],
        episodeStartDates[occurrenceNumber - 1], anaestheticTechniques[occurrenceNumber - 1],
        interventionAttributeStatuses[occurrenceNumber - 1], oohIndicators[occurrenceNumber - 1],
        interventionCodes[occurrenceNumber - 1]);
      return;
    }

    if (occurrenceNumber == 0)
    {
      foreach (IFieldEdit anaesthetist in anaesthetists)
      {
        if (CheckBC_Anaesthetist_11_11_16(messages, institutionNumber, anaesthetist,
          episodeStartDates[anaesthetist.OccurrenceNumber - 1], anaestheticTechniques[anaesthetist.OccurrenceNumber - 1],
          interventionAttributeStatuses[anaesthetist.OccurrenceNumber - 1], oohIndicators[anaesthetist.OccurrenceNumber - 1],
          interventionCodes[anaesthetist.OccurrenceNumber - 1]))
          return;
      }
    }
  }

  /// <summary>
  /// Requires an anaesthetist on eligible interventions whose technique is outside a fixed exempt
  /// set.
  /// </summary>
  private bool CheckBC_Anaesthetist_11_11_16(IMessages messages, IFieldEdit institutionNumber,
    IFieldEdit anaesthetist, IFieldEdit episodeStartDate, IFieldEdit anaestheticTechnique, IFieldEdit interventionAttributeStatus, IFieldEdit oohIndicator,
    IFieldEdit interventionCode)
  {
    // The exempt technique set is rebuilt on every call. Membership is ordinal, so a lowercase "u"
    // is not in the set, and only the separate ToUpper test below exempts it.
    HashSet<string> techSet = new HashSet<string>();
    techSet.Add("5");
    techSet.Add("7");
    techSet.Add("8");
    techSet.Add("9");
    techSet.Add("U");
    // Example: institution "9…", start date present, technique "2", status "B", OOH "N", code
    // "1AB" and an empty anaesthetist fires. Technique "7" or "u" passes regardless of the
    // anaesthetist.
    if (institutionNumber.Left(1) == "9" && episodeStartDate.ValidateValue.Length > 0 && !techSet.Contains(anaestheticTechnique.ValidateValue)
      && anaestheticTechnique.ValidateValue.ToUpper() != "U"
      && interventionAttributeStatus.Left(1) != "A" && oohIndicator.ValidateValue.ToUpper() != "Y" && interventionCode.ValidateValue.ToUpper() != "CANCELLED"
      && anaesthetist.ValidateValue.Length == 0)
    {
      messages.Create("BC11 11 16", institutionNumber, anaesthetist, episodeStartDate, anaestheticTechnique,
        interventionAttributeStatus, oohIndicator, interventionCode);
      return true;
    }
    messages.AddNotApplicableMessageKey("BC11 11 16");
    return false;
  }

  #endregion

  #region Special Care Unit

  /// <summary>
  /// The single institution number is checked against each special care unit occurrence.
  /// </summary>
  public override void BC_SpecialCareUnit_13_02_08(IMessages messages, int occurrenceNumber, IFieldEdit institutionNumber, List<IFieldEdit> specialCareUnits)
  {
    if (occurrenceNumber > 0)
    {
      CheckBC_SpecialCareUnit_13_02_08(messages, institutionNumber, specialCareUnits[occurrenceNumber - 1]);
      return;
    }

    if (occurrenceNumber == 0)
    {
      foreach (IFieldEdit specialCareUnit in specialCareUnits)
      {
        if (CheckBC_SpecialCareUnit_13_02_08(messages, institutionNumber, specialCareUnit))
          return;
      }
    }
  }

  /// <summary>
  /// Fires when a "9" institution reports special care unit exactly "50". Any other value,
  /// including " 50", passes.
  /// </summary>
  private bool CheckBC_SpecialCareUnit_13_02_08(IMessages messages, IFieldEdit institutionNumber, IFieldEdit specialCareUnit)
  {
    if (institutionNumber.Left(1) == "9" && specialCareUnit.ValidateValue == "50")
    {
      messages.Create("BC13 02 08", institutionNumber, specialCareUnit);
      return true;
    }
    messages.AddNotApplicableMessageKey("BC13 02 08");
    return false;
  }

  #endregion

  #region ED projects

  #region ED Presenting

  /// <summary>
  /// ED project rules 16 01 05 through 16 05 05 share this dispatcher shape. Each project field
  /// list is aligned with the project numbers list.
  /// </summary>
  public override void BC_ProjectField1_16_01_05(IMessages messages, int occurrenceNumber, IFieldEdit institutionNumber, List<IFieldEdit> projectField1s, List<IFieldEdit> projectNumbers)
  {
    if (occurrenceNumber > 0)
    {
      CheckBC_ProjectField1_16_01_05(messages, institutionNumber, projectField1s[occurrenceNumber - 1], projectNumbers[occurrenceNumber - 1]);
      return;
    }

    if (occurrenceNumber == 0)
    {
      foreach (IFieldEdit projectField1 in projectField1s)
      {
        if (CheckBC_ProjectField1_16_01_05(messages, institutionNumber, projectField1, projectNumbers[projectField1.OccurrenceNumber - 1]))
          return;
      }
    }
  }

  /// <summary>
  /// For project "325" at "9" institutions, field 1 must be "Y" in either case.
  /// </summary>
  private bool CheckBC_ProjectField1_16_01_05(IMessages messages, IFieldEdit institutionNumber,
    IFieldEdit projectField1, IFieldEdit projectNumber)
  {
    // An empty field 1 fires, because "" is not "Y". A value of "y" passes.
    if (institutionNumber.Left(1) == "9" && projectNumber.ValidateValue == "325" &&
      projectField1.ValidateValue.ToUpper() != "Y")
    {
      messages.Create("BC16 01 05", institutionNumber, projectNumber, projectField1);
      return true;
    }
    messages.AddNotApplicableMessageKey("BC16 01 05");
    return false;
  }

  #endregion

  #region ED Triage Date

  /// <summary>
  /// The dispatcher is driven by the field 2 list, whose occurrence numbers index the project
  /// numbers.
  /// </summary>
  public override void BC_ProjectField2_16_02_05(IMessages messages, int occurrenceNumber, IFieldEdit institutionNumber, List<IFieldEdit> projectField2s, List<IFieldEdit> projectNumbers)
  {
    if (occurrenceNumber > 0)
    {
      CheckBC_ProjectField2_16_02_05(messages, institutionNumber, projectField2s[occurrenceNumber - 1], projectNumbers[occurrenceNumber - 1]);
      return;
    }

    if (occurrenceNumber == 0)
    {
      foreach (IFieldEdit projectField2 in projectField2s)
      {
        if (CheckBC_ProjectField2_16_02_05(messages, institutionNumber, projectField2, projectNumbers[projectField2.OccurrenceNumber - 1]))
          return;
      }
    }
  }

  /// <summary>
  /// For project "325" at "9" institutions, field 2 must be Y, N or U, in either case.
  /// </summary>
  private bool CheckBC_ProjectField2_16_02_05(IMessages messages, IFieldEdit institutionNumber,
    IFieldEdit projectField2, IFieldEdit projectNumber)
  {
    // Examples: "n" passes, "U" passes, "" fires, and "X" fires.
    if (institutionNumber.Left(1) == "9" && projectNumber.ValidateValue == "325" && projectField2.ValidateValue.ToUpper() != "Y" &&
      projectField2.ValidateValue.ToUpper() != "N" && projectField2.ValidateValue.ToUpper() != "U")
    {
      messages.Create("BC16 02 05", institutionNumber, projectNumber, projectField2);
      return true;
    }

    messages.AddNotApplicableMessageKey("BC16 02 05");
    return false;
  }

  #endregion

  #region ED Return Visit

  /// <summary>
  /// Same dispatch shape as the other ED project fields, driven by the field 3 list.
  /// </summary>
  public override void BC_ProjectField3_16_03_05(IMessages messages, int occurrenceNumber, IFieldEdit institutionNumber, List<IFieldEdit> projectField3s, List<IFieldEdit> projectNumbers)
  {
    if (occurrenceNumber > 0)
    {
      CheckBC_ProjectField3_16_03_05(messages, institutionNumber, projectField3s[occurrenceNumber - 1], projectNumbers[occurrenceNumber - 1]);
      return;
    }

    if (occurrenceNumber == 0)
    {
      foreach (IFieldEdit projectField3 in projectField3s)
      {
        if (CheckBC_ProjectField3_16_03_05(messages, institutionNumber, projectField3, projectNumbers[projectField3.OccurrenceNumber - 1]))
          return;
      }
    }
  }

  /// <summary>
  /// Field 3 must be Y or N in either case. Unlike field 2, "U" fires here, as does an empty value.
  /// </summary>
  private bool CheckBC_ProjectField3_16_03_05(IMessages messages, IFieldEdit institutionNumber,
    IFieldEdit projectField3, IFieldEdit projectNumber)
  {
    if (institutionNumber.Left(1) == "9" && projectNumber.ValidateValue == "325" && projectField3.ValidateValue.ToUpper() != "Y" &&
      projectField3.ValidateValue.ToUpper() != "N")
    {
      messages.Create("BC16 03 05", institutionNumber, projectNumber, projectField3);
      return true;
    }
    messages.AddNotApplicableMessageKey("BC16 03 05");
    return false;
  }

  #endregion

  #region ED Follow-Up

  /// <summary>
  /// The dispatcher is driven by field 4, with project numbers looked up by its occurrence number.
  /// </summary>
  public override void BC_ProjectField4_16_04_05(IMessages messages, int occurrenceNumber, IFieldEdit institutionNumber, List<IFieldEdit> projectField4s, List<IFieldEdit> projectNumbers)
  {
    if (occurrenceNumber > 0)
    {
      CheckBC_ProjectField4_16_04_05(messages, institutionNumber, projectField4s[occurrenceNumber - 1], projectNumbers[occurrenceNumber - 1]);
      return;
    }

    if (occurrenceNumber == 0)
    {
      foreach (IFieldEdit projectField4 in projectField4s)
      {
        if (CheckBC_ProjectField4_16_04_05(messages, institutionNumber, projectField4, projectNumbers[projectField4.OccurrenceNumber - 1]))
          return;
      }
    }
  }

  /// <summary>
  /// Field 4 accepts only Y or N, in either case. Any other value, including empty, fires for
  /// project "325" at "9" institutions.
  /// </summary>
  private bool CheckBC_ProjectField4_16_04_05(IMessages messages, IFieldEdit institutionNumber,
    IFieldEdit projectField4, IFieldEdit projectNumber)
  {
    if (institutionNumber.Left(1) == "9" && projectNumber.ValidateValue == "325" && projectField4.ValidateValue.ToUpper() != "Y" &&
      projectField4.ValidateValue.ToUpper() != "N")
    {
      messages.Create("BC16 04 05", institutionNumber, projectNumber, projectField4);
      return true;
    }

    messages.AddNotApplicableMessageKey("BC16 04 05");
    return false;
  }

  #endregion

  #region ED Body Not At Site

  /// <summary>
  /// The dispatcher is driven by field 5, with project numbers looked up by its occurrence number.
  /// </summary>
  public override void BC_ProjectField5_16_05_05(IMessages messages, int occurrenceNumber, IFieldEdit institutionNumber, List<IFieldEdit> projectField5s, List<IFieldEdit> projectNumbers)
  {
    if (occurrenceNumber > 0)
    {
      CheckBC_ProjectField5_16_05_05(messages, institutionNumber, projectField5s[occurrenceNumber - 1], projectNumbers[occurrenceNumber - 1]);
      return;
    }

    if (occurrenceNumber == 0)
    {
      foreach (IFieldEdit projectField5 in projectField5s)
      {
        if (CheckBC_ProjectField5_16_05_05(messages, institutionNumber, projectField5, projectNumbers[projectField5.OccurrenceNumber - 1]))
          return;
      }
    }
  }

  /// <summary>
  /// Field 5 accepts only Y or N, in either case. Any other value, including empty, fires for
  /// project "325" at "9" institutions.
  /// </summary>
  private bool CheckBC_ProjectField5_16_05_05(IMessages messages, IFieldEdit institutionNumber,
    IFieldEdit projectField5, IFieldEdit projectNumber)
  {
    if (institutionNumber.Left(1) == "9" && projectNumber.ValidateValue == "325" && projectField5.ValidateValue.ToUpper() != "Y" &&
      projectField5.ValidateValue.ToUpper() != "N")
    {
      messages.Create("BC16 05 05", institutionNumber, projectNumber, projectField5);
      return true;
    }
    messages.AddNotApplicableMessageKey("BC16 05 05");
    return false;
  }

  #endregion

  #region ED Followup To Visit

  /// <summary>
  /// The dispatcher passes institutionType before institutionNumber to the check, which is the
  /// reverse of its own parameter order. The check's signature matches that order.
  /// </summary>
  public override void BC_ProjectField15_16_15_16(IMessages messages, int occurrenceNumber, IFieldEdit institutionNumber, string institutionType,
    List<IFieldEdit> projectField15s, List<IFieldEdit> projectField16s, List<IFieldEdit> projectNumbers)
  {
    if (occurrenceNumber > 0)
    {
      CheckBC_ProjectField15_16_15_16(messages, institutionType, institutionNumber, projectField15s[occurrenceNumber - 1], projectField16s[occurrenceNumber - 1], projectNumbers[occurrenceNumber - 1]);
      return;
    }

    if (occurrenceNumber == 0)
    {
      foreach (IFieldEdit projectField15 in projectField15s)
      {
        if (CheckBC_ProjectField15_16_15_16(messages, institutionType, institutionNumber, projectField15, projectField16s[projectField15.OccurrenceNumber - 1], projectNumbers[projectField15.OccurrenceNumber - 1]))
          return;
      }
    }
  }

  private bool CheckBC_ProjectField15_16_15_16(IMessages messages, string institutionType, IFieldEdit institutionNumber,
    IFieldEdit projectField15, IFieldEdit projectField16, IFieldEdit projectNumber)
  {
    // Applies to project "225" at type-"A" institutions whose number starts with "9", and fires
    // only when fields 15 and 16 are both empty. One filled field is enough to pass.
    if (institutionNumber.Left(1) == "9" && institutionType == "A" && projectNumber.ValidateValue == "225" && projectField15.ValidateValue.Length == 0 && projectField16.ValidateValue.Length == 0)
    {
      messages.Create("BC16 15 16", institutionNumber, projectNumber, projectField15, projectField16);
      return true;
    }
    messages.AddNotApplicableMessageKey("BC16 15 16");
    return false;
  }

  /// <summary>
  /// Same dispatch shape as 16 15 16, driven by the field 15 list.
  /// </summary>
  public override void BC_ProjectField15_16_15_21(IMessages messages, int occurrenceNumber, IFieldEdit institutionNumber, string institutionType, List<IFieldEdit> projectField15s, List<IFieldEdit> projectField16s, List<IFieldEdit> projectNumbers)
  {
    if (occurrenceNumber > 0)
    {
      CheckBC_ProjectField15_16_15_21(messages, institutionType, institutionNumber, projectField15s[occurrenceNumber - 1], projectField16s[occurrenceNumber - 1], projectNumbers[occurrenceNumber - 1]);
      return;
    }

    if (occurrenceNumber == 0)
    {
      foreach (IFieldEdit projectField15 in projectField15s)
      {
        if (CheckBC_ProjectField15_16_15_21(messages, institutionType, institutionNumber, projectField15, projectField16s[projectField15.OccurrenceNumber - 1], projectNumbers[projectField15.OccurrenceNumber - 1]))
          return;
      }
    }
  }

  /// <summary>
  /// Checks that fields 15 and 16 together name an institution in the lookup cache.
  /// </summary>
  private bool CheckBC_ProjectField15_16_15_21(IMessages messages, string institutionType, IFieldEdit institutionNumber,
    IFieldEdit projectField15, IFieldEdit projectField16, IFieldEdit projectNumber)
  {
    if (institutionNumber.Left(1) == "9" && institutionType == "A" && projectNumber.ValidateValue == "225")
    {
      // The two fields are joined with no separator. For example, field 15 "9" and field 16 "1234"
      // give the lookup key "91234".
      string institutionValidateCode = (projectField15.ValidateValue + projectField16.ValidateValue);
      // SingleOrDefault returns null when no row matches and throws when more than one row shares
      // the code. The cached table must therefore hold unique ValidateCode values.
      LookUpInstitutionsRow instRow = CachedLookUps.LookUpInstitutionsTable.Rows.SingleOrDefault(r => r.ValidateCode == institutionValidateCode);
      // The null-conditional makes a missing row compare as null != "B", so an unknown code fires.
      // A field 15 not starting with "9" fires without regard to the lookup result.
      if (projectField15.Left(1) != "9" || instRow?.InstCareType != "B")
      {
        messages.Create("BC16 15 21", institutionNumber, projectNumber, projectField15, projectField16);
        return true;
      }
    }
    messages.AddNotApplicableMessageKey("BC16 15 21");
    return false;
  }

  /// <summary>
  /// Fires for any "225" project occurrence at a type-"A" institution whose number starts with "9".
  /// In loop mode it stops at the first such occurrence.
  /// </summary>
  public override void BC_ProjectNumber_16_18_08(IMessages messages, int occurrenceNumber, IFieldEdit institutionNumber, string institutionType, List<IFieldEdit> projectNumbers)
  {
    if (occurrenceNumber > 0)
    {
      CheckBC_ProjectNumber_16_18_08(messages, institutionType, institutionNumber, projectNumbers[occurrenceNumber - 1]);
      return;
    }

    if (occurrenceNumber == 0)
    {
      foreach (IFieldEdit projectNumber in projectNumbers)
      {
        if (CheckBC_ProjectNumber_16_18_08(messages, institutionType, institutionNumber, projectNumber))
          return;
      }
    }
  }

  /// <summary>
  /// No field content beyond the project number is examined. The presence of project "225" under
  /// these conditions is itself the condition that raises the message.
  /// </summary>
  private bool CheckBC_ProjectNumber_16_18_08(IMessages messages, string institutionType, IFieldEdit institutionNumber, IFieldEdit projectNumber)
  {
    if (institutionNumber.Left(1) == "9" && institutionType == "A" && projectNumber.ValidateValue == "225")
    {
      messages.Create("BC16 18 08", institutionNumber, projectNumber);
      return true;
    }
    messages.AddNotApplicableMessageKey("BC16 18 08");
    return false;
  }

  #endregion

  #region ED Registratin

  /// <summary>
  /// Checks the whole project list at once rather than by occurrence. Type-"9" institutions with
  /// entry code exactly "E" must carry project "101".
  /// </summary>
  public override void BC_ProjectNumber_101(IMessages messages, IFieldEdit institutionNumber, IFieldEdit entryCode, List<IFieldEdit> projectNumbers)
  {
    if (institutionNumber.Left(1) == "9" && entryCode.ValidateValue == "E")
    {
      // Collects every project number visited, so that the message can point at all of them when
      // "101" is absent.
      List<IFieldEdit> temporaryHolder = new List<IFieldEdit>();
      bool notFound = false;
      // The loop breaks at the first "101". The flag named notFound is set to true exactly when
      // the project is found.
      foreach (IFieldEdit projectNumber in projectNumbers)
      {
        temporaryHolder.Add(projectNumber);
        if (projectNumber.ValidateValue == "101")
        {
          notFound = true;
          break;
        }
      }
      // Reached when no project equals "101". An empty project list also lands here, producing a
      // message that holds only the institution number and the entry code.
      if (!notFound)
      {
        temporaryHolder.Add(institutionNumber);
        temporaryHolder.Add(entryCode);
        // The message receives the project numbers first, then the institution number and entry
        // code, as one array.
        messages.Create("BCProj101", temporaryHolder.ToArray());
        return;
      }
    }
    messages.AddNotApplicableMessageKey("BCProj101");
  }

  /// <summary>
  /// The eleven field lists, fields 14 to 24, must all align with the project numbers list by
  /// occurrence number.
  /// </summary>
  public override void BC_ProjectFields_101(IMessages messages, int occurrenceNumber, IFieldEdit institutionNumber, List<IFieldEdit> projectNumbers,
    List<IFieldEdit> projectField14s, List<IFieldEdit> projectField15s, List<IFieldEdit> projectField16s, List<IFieldEdit> projectField17s, List<IFieldEdit> projectField18s, List<IFieldEdit> projectField19s,
    List<IFieldEdit> projectField20s, List<IFieldEdit> projectField21s, List<IFieldEdit> projectField22s, List<IFieldEdit> projectField23s, List<IFieldEdit> projectField24s)
  {
    if (occurrenceNumber > 0)
    {
      CheckBC_ProjectFields_101(messages, institutionNumber, projectNumbers[occurrenceNumber - 1],
        projectField14s[occurrenceNumber - 1], projectField15s[occurrenceNumber - 1], projectField16s[occurrenceNumber - 1], projectField17s[occurrenceNumber - 1], projectField18s[occurrenceNumber - 1], projectField19s[occurrenceNumber - 1],
        projectField20s[occurrenceNumber - 1], projectField21s[occurrenceNumber - 1], projectField22s[occurrenceNumber - 1], projectField23s[occurrenceNumber - 1], projectField24s[occurrenceNumber - 1]);
      return;
    }

    if (occurrenceNumber == 0)
    {
      foreach (IFieldEdit projectNumber in projectNumbers)
      {
        if (CheckBC_ProjectFields_101(messages, institutionNumber, projectNumber,
          projectField14s[projectNumber.OccurrenceNumber - 1], projectField15s[projectNumber.OccurrenceNumber - 1], projectField16s[projectNumber.OccurrenceNumber - 1], projectField17s[projectNumber.OccurrenceNumber - 1], projectField18s[projectNumber.OccurrenceNumber - 1], projectField19s[projectNumber.OccurrenceNumber - 1],
          projectField20s[projectNumber.OccurrenceNumber - 1], projectField21s[projectNumber.OccurrenceNumber - 1], projectField22s[projectNumber.OccurrenceNumber - 1], projectField23s[projectNumber.OccurrenceNumber - 1], projectField24s[projectNumber.OccurrenceNumber - 1]))

          return;
      }
    }
  }

  /// <summary>
  /// For project "101" at "9" institutions, validates a date and time assembled from project fields
  /// 14 to 24.
  /// </summary>
  private bool CheckBC_ProjectFields_101(IMessages messages, IFieldEdit institutionNumber, IFieldEdit projectNumber,
    IFieldEdit projectField14, IFieldEdit projectField15, IFieldEdit projectField16, IFieldEdit projectField17, IFieldEdit projectField18, IFieldEdit projectField19,
    IFieldEdit projectField20, IFieldEdit projectField21, IFieldEdit projectField22, IFieldEdit projectField23, IFieldEdit projectField24)
  {
    if (institutionNumber.Left(1) == "9" && projectNumber.ValidateValue == "101")
    {
      bool isException = false;
      // Any value of field 18 that ParseIntegerNegative reads as nonzero fires immediately, and
      // the date and time are not examined.
      if (cCommonMethods.ParseIntegerNegative(projectField18.ValidateValue) != 0)
      {
        isException = true;
      }
      else
      {
        // Fields 14 to 17 and 19 to 20 form a date with a fixed "20" century prefix. For example,
        // "2","3","0","7","1","5" give "2023/07/15". Field 18 is not part of the string.
        string dateString = "20" + projectField14.ValidateValue + projectField15.ValidateValue + "/" + projectField16.ValidateValue + projectField17.ValidateValue + "/" + projectField19.ValidateValue + projectField20.ValidateValue;
        // Fields 21 to 24 form hours and minutes. For example, "1","4","3","0" give "14:30".
        string timeString = projectField21.ValidateValue + projectField22.ValidateValue + ":" + projectField23.ValidateValue + projectField24.ValidateValue;

        // The message fires when either the assembled date fails IsDate or the assembled time
        // fails IsTimeUnknown.
        if (!cCommonMethods.IsDate(dateString) || !cCommonMethods.IsTimeUnknown(timeString))
        {
          isException = true;
        }
      }
      if (isException)
      {
        messages.Create("BCProjFld101", institutionNumber, projectNumber,
          projectField14, projectField15, projectField16, projectField17, projectField18, projectField19,
          projectField20, projectField21, projectField22, projectField23, projectField24);
        return true;
      }
    }
    messages.AddNotApplicableMessageKey("BCProjFld101");
    return false;
  }

  #endregion

  #endregion

  #region AB Edits

  /// <summary>
  /// Alberta-style counterpart of the BC adult-service rule. It applies to institutions starting
  /// with "8", uses a cut-off age of 12 and also requires a valid birth date.
  /// </summary>
  public override void AB_MainPatientService_07_01_52_B(IMessages messages, IFieldEdit institutionNumber, string submittingProvince, int ageYears, IFieldEdit mainPatientService, IFieldEdit birthDate)
  {
    // IsDate is tested before the service check. An invalid birth date therefore records
    // not-applicable whatever the age, and age 12 with an adult service fires.
    if (institutionNumber.Left(1) == "8" && cCommonMethods.IsDate(birthDate.ValidateValue) && CheckAdultPatientService(submittingProvince, mainPatientService.ValidateValue) && ageYears <= 12)
      messages.Create("AB07 01 52B_2014", institutionNumber, mainPatientService);
    else
      messages.AddNotApplicableMessageKey("AB07 01 52B_2014");
  }

  /// <summary>
  /// Paediatric counterpart of 07 01 52B. It fires for ages 13 and over with a paediatric service
  /// at "8" institutions.
  /// </summary>
  public override void AB_MainPatientService_07_01_52_C(IMessages messages, IFieldEdit institutionNumber, string submittingProvince, int ageYears, IFieldEdit mainPatientService, IFieldEdit birthDate)
  {
    // The two AB rules split at the same boundary. Age 12 belongs to 52B and age 13 to 52C, so a
    // single record triggers at most one of them.
    if (institutionNumber.Left(1) == "8" && cCommonMethods.IsDate(birthDate.ValidateValue) && CheckPaediatricPatientService(submittingProvince, mainPatientService.ValidateValue) && ageYears > 12)
      messages.Create("AB07 01 52C_2014", institutionNumber, mainPatientService);
    else
      messages.AddNotApplicableMessageKey("AB07 01 52C_2014");
  }
  #endregion

  #endregion
}
