/*
 * Applies province-specific data-quality edits to records whose institution number begins with "Y"
 * or "N", overriding methods of the base edit class. Each public edit checks its gating conditions
 * first. If they hold and the field fails, it calls messages.Create with a rule key and the fields
 * involved, then returns. Otherwise it calls messages.AddNotApplicableMessageKey with that same
 * key. The repeating intervention and anaesthetist edits take parallel lists indexed by occurrence
 * and hand each occurrence to a private Check method that reports whether it created a message.
 * The reproductive-care edits take a care-level string, which decides whether the plain or the
 * "A"/"B" rule keys apply.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

using System.Collections.Generic;

namespace LORLANIX.EditsRules {
  public partial class DAD_EditMethods2015 : DAD_EditMethods2014 {
    /// <summary>
    /// Checks either one named occurrence or every occurrence. occurrenceNumber is 1-based: a value
    /// of 3 reads index 2 of every list, so each list must hold at least that many entries. A
    /// negative occurrenceNumber matches neither branch, so nothing at all is recorded for this
    /// rule.
    /// </summary>
    public override void YT_InterventionProviderNumber_11_06_54(IMessages messages, int occurrenceNumber, IFieldEdit institutionNumber, List<IFieldEdit> episodeStartDates, List<IFieldEdit> interventionAttributeStatuses, List<IFieldEdit> interventionOOHIndicators, List<IFieldEdit> interventionPreAdmitFlags, List<IFieldEdit> interventionCodes, List<IFieldEdit> interventionProviderNumbers, List<IFieldEdit> interventionProviderServices) {
      if (occurrenceNumber > 0) {
        // Only the named occurrence is checked. Its boolean result is ignored because there is no
        // loop to stop.
        CheckYT_InterventionProviderNumber_11_06_54(messages, institutionNumber, episodeStartDates[occurrenceNumber - 1], interventionAttributeStatuses[occurrenceNumber - 1], interventionOOHIndicators[occurrenceNumber - 1], interventionPreAdmitFlags[occurrenceNumber - 1], interventionCodes[occurrenceNumber - 1], interventionProviderNumbers[occurrenceNumber - 1], interventionProviderServices[occurrenceNumber - 1]);
      } else if (occurrenceNumber == 0) {
        // With occurrenceNumber 0, each episode start date drives one check. That field's own
        // 1-based OccurrenceNumber picks the matching entries from the other lists, so the lists
        // must line up by that number, not by loop position.
        foreach (IFieldEdit episodeStartDate in episodeStartDates) {
          // The loop stops at the first occurrence that creates an error, so a call creates at
          // most one "YT11 06 54" message. Earlier passing occurrences each add the not-applicable
          // key, and later occurrences are never examined. An empty episodeStartDates list records
          // nothing.
          if (CheckYT_InterventionProviderNumber_11_06_54(messages, institutionNumber, episodeStartDate, interventionAttributeStatuses[episodeStartDate.OccurrenceNumber - 1], interventionOOHIndicators[episodeStartDate.OccurrenceNumber - 1], interventionPreAdmitFlags[episodeStartDate.OccurrenceNumber - 1], interventionCodes[episodeStartDate.OccurrenceNumber - 1], interventionProviderNumbers[episodeStartDate.OccurrenceNumber - 1], interventionProviderServices[episodeStartDate.OccurrenceNumber - 1]))
            break;
        }
      }
    }
    /// <summary>
    /// Returns true only when it created the error; the caller uses that as the signal to stop
    /// looping.
    /// </summary>
    bool CheckYT_InterventionProviderNumber_11_06_54(IMessages messages, IFieldEdit institutionNumber, IFieldEdit episodeStartDate, IFieldEdit interventionAttributeStatus, IFieldEdit interventionOOHIndicator, IFieldEdit interventionPreAdmitFlag, IFieldEdit interventionCode, IFieldEdit interventionProviderNumber, IFieldEdit interventionProviderService) {
      // Every gate must hold for the edit to apply. The institution number's Left(1) must be "Y"
      // and a start date must be present. The attribute status's Left(1) must not be "A". The OOH
      // indicator and pre-admit flag must not be "Y", and the code must not be "CANCELLED"; these
      // three are compared after ToUpper, so "y" and "cancelled" also count.
      if (institutionNumber.Left(1) == "Y" && episodeStartDate.ValidateValue.Length > 0 && interventionAttributeStatus.Left(1) != "A" && interventionOOHIndicator.ValidateValue.ToUpper() != "Y" && interventionPreAdmitFlag.ValidateValue.ToUpper() != "Y" && interventionCode.ValidateValue.ToUpper() != "CANCELLED") {
        // A blank provider number or a blank provider service is enough to fail; both must be
        // filled to pass.
        if (interventionProviderNumber.ValidateValue.Length == 0 || interventionProviderService.ValidateValue.Length == 0) {
          messages.Create("YT11 06 54", institutionNumber, episodeStartDate, interventionAttributeStatus, interventionOOHIndicator, interventionPreAdmitFlag, interventionCode, interventionProviderNumber, interventionProviderService);
          return true;
        }
      }
      // Reached both when a gate fails and when both provider fields are filled.
      messages.AddNotApplicableMessageKey("YT11 06 54");
      return false;
    }
    /// <summary>
    /// Count edit for care level "3". The value must pass IsNumber and then lie in 0 to 20
    /// inclusive, or equal exactly 99. For example, "5", "20" and "99" pass, while "21" and "50"
    /// create "YT18 01 05".
    /// </summary>
    public override void YT_PreviousTermDeliveries_18_01_05(IMessages messages, IFieldEdit institutionNumber, string reproductiveCareLevel, IFieldEdit previousTermDeliveries) {
      // reproductiveCareLevel is an exact, case-sensitive string match, so a value such as " 3"
      // skips the check and ends as not applicable.
      if (institutionNumber.Left(1) == "Y" && reproductiveCareLevel == "3") {
        // ParseInteger runs before IsNumber is tested. Its result is only used when IsNumber
        // succeeds, because the || below short-circuits on a non-number.
        int value = cCommonMethods.ParseInteger(previousTermDeliveries.ValidateValue);
        // The && makes 99 the only value outside 0–20 that passes: 99 fails the range but equals
        // 99, so the inner test is false.
        if (!cCommonMethods.IsNumber(previousTermDeliveries.ValidateValue) || ((value < 0 || value > 20) && value != 99)) {
          messages.Create("YT18 01 05", institutionNumber, previousTermDeliveries);
          return;
        }
      }
      messages.AddNotApplicableMessageKey("YT18 01 05");
    }
    /// <summary>
    /// Same numeric rule as the term-delivery edit, applied to the pre-term count under key "YT18
    /// 02 05".
    /// </summary>
    public override void YT_PreviousPreTermDeliveries_18_02_05(IMessages messages, IFieldEdit institutionNumber, string reproductiveCareLevel, IFieldEdit previousPreTermDeliveries) {
      if (institutionNumber.Left(1) == "Y" && reproductiveCareLevel == "3") {
        int value = cCommonMethods.ParseInteger(previousPreTermDeliveries.ValidateValue);
        if (!cCommonMethods.IsNumber(previousPreTermDeliveries.ValidateValue) || ((value < 0 || value > 20) && value != 99)) {
          messages.Create("YT18 02 05", institutionNumber, previousPreTermDeliveries);
          return;
        }
      }
      messages.AddNotApplicableMessageKey("YT18 02 05");
    }
    /// <summary>
    /// Same 0–20-or-99 rule for the spontaneous-abortion count under "YT18 03 05".
    /// </summary>
    public override void YT_PreviousSpontaneousAbortions_18_03_05(IMessages messages, IFieldEdit institutionNumber, string reproductiveCareLevel, IFieldEdit previousSpontaneousAbortions) {
      if (institutionNumber.Left(1) == "Y" && reproductiveCareLevel == "3") {
        int value = cCommonMethods.ParseInteger(previousSpontaneousAbortions.ValidateValue);
        if (!cCommonMethods.IsNumber(previousSpontaneousAbortions.ValidateValue) || ((value < 0 || value > 20) && value != 99)) {
          messages.Create("YT18 03 05", institutionNumber, previousSpontaneousAbortions);
          return;
        }
      }
      messages.AddNotApplicableMessageKey("YT18 03 05");
    }
    /// <summary>
    /// Same 0–20-or-99 rule for the therapeutic-abortion count under "YT18 04 05".
    /// </summary>
    public override void YT_PreviousTherapeuticAbortions_18_04_05(IMessages messages, IFieldEdit institutionNumber, string reproductiveCareLevel, IFieldEdit previosuTherapeuticAbortions) {
      if (institutionNumber.Left(1) == "Y" && reproductiveCareLevel == "3") {
        int value = cCommonMethods.ParseInteger(previosuTherapeuticAbortions.ValidateValue);
        if (!cCommonMethods.IsNumber(previosuTherapeuticAbortions.ValidateValue) || ((value < 0 || value > 20) && value != 99)) {
          messages.Create("YT18 04 05", institutionNumber, previosuTherapeuticAbortions);
          return;
        }
      }
      messages.AddNotApplicableMessageKey("YT18 04 05");
    }
    /// <summary>
    /// Same 0–20-or-99 rule for the live-birth count under "YT18 05 05".
    /// </summary>
    public override void YT_PreviousLiveBirths_18_05_05(IMessages messages, IFieldEdit institutionNumber, string reproductiveCareLevel, IFieldEdit previousLiveBirths) {
      if (institutionNumber.Left(1) == "Y" && reproductiveCareLevel == "3") {
        int value = cCommonMethods.ParseInteger(previousLiveBirths.ValidateValue);
        if (!cCommonMethods.IsNumber(previousLiveBirths.ValidateValue) || ((value < 0 || value > 20) && value != 99)) {
          messages.Create("YT18 05 05", institutionNumber, previousLiveBirths);
          return;
        }
      }
      messages.AddNotApplicableMessageKey("YT18 05 05");
    }
    /// <summary>
    /// There is no range check here. With care level "3" for a "Y" institution, the error fires
    /// whenever IsTimeUnknown rejects the delivery time, so only a time it treats as unknown
    /// passes.
    /// </summary>
    public override void YT_DeliveryTime_18_07_05(IMessages messages, IFieldEdit institutionNumber, string reproductiveCareLevel, IFieldEdit deliveryTime) {
      if (institutionNumber.Left(1) == "Y" && reproductiveCareLevel == "3" && !cCommonMethods.IsTimeUnknown(deliveryTime.ValidateValue)) {
        messages.Create("YT18 07 05", institutionNumber, deliveryTime);
        return;
      }
      messages.AddNotApplicableMessageKey("YT18 07 05");
    }
    /// <summary>
    /// The "B" variants repeat the count rules, but they apply when the care level is "4" instead
    /// of "3". Their keys end in "B".
    /// </summary>
    public override void YT_PreviousTermDeliveries_18_01_05_B(IMessages messages, IFieldEdit institutionNumber, string reproductiveCareLevel, IFieldEdit previousTermDeliveries) {
      if (institutionNumber.Left(1) == "Y" && reproductiveCareLevel == "4") {
        int value = cCommonMethods.ParseInteger(previousTermDeliveries.ValidateValue);
        if (!cCommonMethods.IsNumber(previousTermDeliveries.ValidateValue) || ((value < 0 || value > 20) && value != 99)) {
          messages.Create("YT18 01 05B", institutionNumber, previousTermDeliveries);
          return;
        }
      }
      messages.AddNotApplicableMessageKey("YT18 01 05B");
    }
    /// <summary>
    /// Pre-term count for care level "4", keyed "YT18 02 05B".
    /// </summary>
    public override void YT_PreviousPreTermDeliveries_18_02_05_B(IMessages messages, IFieldEdit institutionNumber, string reproductiveCareLevel, IFieldEdit previousPreTermDeliveries) {
      if (institutionNumber.Left(1) == "Y" && reproductiveCareLevel == "4") {
        int value = cCommonMethods.ParseInteger(previousPreTermDeliveries.ValidateValue);
        if (!cCommonMethods.IsNumber(previousPreTermDeliveries.ValidateValue) || ((value < 0 || value > 20) && value != 99)) {
          messages.Create("YT18 02 05B", institutionNumber, previousPreTermDeliveries);
          return;
        }
      }
      messages.AddNotApplicableMessageKey("YT18 02 05B");
    }
    /// <summary>
    /// Spontaneous-abortion count for care level "4", keyed "YT18 03 05B".
    /// </summary>
    public override void YT_PreviousSpontaneousAbortions_18_03_05_B(IMessages messages, IFieldEdit institutionNumber, string reproductiveCareLevel, IFieldEdit previousSpontaneousAbortions) {
      if (institutionNumber.Left(1) == "Y" && reproductiveCareLevel == "4") {
        int value = cCommonMethods.ParseInteger(previousSpontaneousAbortions.ValidateValue);
        if (!cCommonMethods.IsNumber(previousSpontaneousAbortions.ValidateValue) || ((value < 0 || value > 20) && value != 99)) {
          messages.Create("YT18 03 05B", institutionNumber, previousSpontaneousAbortions);
          return;
        }
      }
      messages.AddNotApplicableMessageKey("YT18 03 05B");
    }
    /// <summary>
    /// Therapeutic-abortion count for care level "4", keyed "YT18 04 05B".
    /// </summary>
    public override void YT_PreviousTherapeuticAbortions_18_04_05_B(IMessages messages, IFieldEdit institutionNumber, string reproductiveCareLevel, IFieldEdit previosuTherapeuticAbortions) {
      if (institutionNumber.Left(1) == "Y" && reproductiveCareLevel == "4") {
        int value = cCommonMethods.ParseInteger(previosuTherapeuticAbortions.ValidateValue);
        if (!cCommonMethods.IsNumber(previosuTherapeuticAbortions.ValidateValue) || ((value < 0 || value > 20) && value != 99)) {
          messages.Create("YT18 04 05B", institutionNumber, previosuTherapeuticAbortions);
          return;
        }
      }
      messages.AddNotApplicableMessageKey("YT18 04 05B");
    }
    /// <summary>
    /// Gestational age for care level "4" is accepted from 1 to 45 inclusive, or as 99. Unlike the
    /// count edits there is no IsNumber test, so the outcome depends only on what ParseInteger
    /// returns. For example, "40" and "99" pass, while "0" and "46" fail.
    /// </summary>
    public override void YT_GestationalAge_18_06_05(IMessages messages, IFieldEdit institutionNumber, string reproductiveCareLevel, IFieldEdit gestationalAge) {
      if (institutionNumber.Left(1) == "Y" && reproductiveCareLevel == "4") {
        int value = cCommonMethods.ParseInteger(gestationalAge.ValidateValue);
        // Together, the two nested ifs mean "outside 1–45 and not 99"; only in that case is the
        // error created.
        if (value < 1 || value > 45) {
          if (value != 99) {
            messages.Create("YT18 06 05", institutionNumber, gestationalAge);
            return;
          }
        }
      }
      messages.AddNotApplicableMessageKey("YT18 06 05");
    }
    /// <summary>
    /// Applies only when the institution starts with "N", submittingProvince is exactly "NT"
    /// (case-sensitive) and the issuing province is "NT" after ToUpper. A health care number of
    /// exactly "0" is exempt. For any other value, a false result from
    /// cHealthCareNumberProvincialValidations.Execute creates "NT03 01 06". The validator is never
    /// called when an earlier clause fails.
    /// </summary>
    public override void NT_HealthCareNumber_03_01_06(IMessages messages, IFieldEdit institutionNumber, string submittingProvince, IFieldEdit healthCareNumber, IFieldEdit provinceIssuingHCN) {
      if (institutionNumber.Left(1) == "N" && submittingProvince == "NT" && provinceIssuingHCN.ValidateValue.ToUpper() == "NT" && healthCareNumber.ValidateValue != "0" && !cHealthCareNumberProvincialValidations.Execute(healthCareNumber.ValidateValue, provinceIssuingHCN.ValidateValue)) {
        messages.Create("NT03 01 06", institutionNumber, healthCareNumber, provinceIssuingHCN);
        return;
      }
      messages.AddNotApplicableMessageKey("NT03 01 06");
    }
    /// <summary>
    /// This edit only tests presence for "N" institutions: an empty residence code creates "NT03 03
    /// 16". Any non-empty code is not applicable here, and its value is judged by the range edit
    /// below.
    /// </summary>
    public override void NT_ResidenceCode_03_03_16(IMessages messages, IFieldEdit institutionNumber, IFieldEdit residenceCode) {
      if (institutionNumber.Left(1) == "N" && residenceCode.ValidateValue.Length == 0) {
        messages.Create("NT03 03 16", institutionNumber, residenceCode);
        return;
      }
      messages.AddNotApplicableMessageKey("NT03 03 16");
    }
    /// <summary>
    /// Range edit for "N" institutions, applied to the parsed residence code.
    /// </summary>
    public override void NT_ResidenceCode_03_03_05(IMessages messages, IFieldEdit institutionNumber, IFieldEdit residenceCode) {
      if (institutionNumber.Left(1) == "N") {
        int value = cCommonMethods.ParseInteger(residenceCode.ValidateValue);
        // Each clause means "outside this range", and they are joined by &&, so a value fails only
        // when it falls outside every listed set. The accepted sets are 0–70, 72–74, 76–77,
        // 701–711, 7051–7056, 7110–7111 and 80. For example, 71 and 75 fail, 705 and 7111 pass,
        // and 7057 fails.
        if ((value < 0 || value > 70) && (value < 72 || value > 74) && (value < 76 || value > 77) && (value < 701 || value > 711) && (value < 7051 || value > 7056) && (value < 7110 || value > 7111) && value != 80) {
          messages.Create("NT03 03 05", institutionNumber, residenceCode);
          return;
        }
      }
      messages.AddNotApplicableMessageKey("NT03 03 05");
    }
    /// <summary>
    /// For "N" institutions, all seventeen ancillary fields 11 through 27 must be blank.
    /// </summary>
    public override void NT_Ancillary_03_11_08(IMessages messages, IFieldEdit institutionNumber, IFieldEdit ancillary11, IFieldEdit ancillary12, IFieldEdit ancillary13, IFieldEdit ancillary14, IFieldEdit ancillary15, IFieldEdit ancillary16, IFieldEdit ancillary17, IFieldEdit ancillary18, IFieldEdit ancillary19, IFieldEdit ancillary20, IFieldEdit ancillary21, IFieldEdit ancillary22, IFieldEdit ancillary23, IFieldEdit ancillary24, IFieldEdit ancillary25, IFieldEdit ancillary26, IFieldEdit ancillary27) {
      if (institutionNumber.Left(1) == "N") {
        // The || stops at the first non-empty field, but the single message created below still
        // carries all seventeen fields.
        if (ancillary11.ValidateValue.Length > 0 || ancillary12.ValidateValue.Length > 0 || ancillary13.ValidateValue.Length > 0 || ancillary14.ValidateValue.Length > 0 || ancillary15.ValidateValue.Length > 0 || ancillary16.ValidateValue.Length > 0 || ancillary17.ValidateValue.Length > 0 || ancillary18.ValidateValue.Length > 0 || ancillary19.ValidateValue.Length > 0 || ancillary20.ValidateValue.Length > 0 || ancillary21.ValidateValue.Length > 0 || ancillary22.ValidateValue.Length > 0 || ancillary23.ValidateValue.Length > 0 || ancillary24.ValidateValue.Length > 0 || ancillary25.ValidateValue.Length > 0 || ancillary26.ValidateValue.Length > 0 || ancillary27.ValidateValue.Length > 0) {
          messages.Create("NT03 11 08", institutionNumber, ancillary11, ancillary12, ancillary13, ancillary14, ancillary15, ancillary16, ancillary17, ancillary18, ancillary19, ancillary20, ancillary21, ancillary22, ancillary23, ancillary24, ancillary25, ancillary26, ancillary27);
          return;
        }
      }
      messages.AddNotApplicableMessageKey("NT03 11 08");
    }
    /// <summary>
    /// Mirrors the "Y" intervention provider edit with prefix "N" and key "NT11 06 54". It uses the
    /// same 1-based indexing, the same stop at the first error, and records nothing for a negative
    /// occurrenceNumber.
    /// </summary>
    public override void NT_InterventionProviderNumber_11_06_54(IMessages messages, int occurrenceNumber, IFieldEdit institutionNumber, List<IFieldEdit> episodeStartDates, List<IFieldEdit> interventionAttributeStatuses, List<IFieldEdit> interventionOOHIndicators, List<IFieldEdit> interventionPreAdmitFlags, List<IFieldEdit> interventionCodes, List<IFieldEdit> interventionProviderNumbers, List<IFieldEdit> interventionProviderServices) {
      if (occurrenceNumber > 0) {
        CheckNT_InterventionProviderNumber_11_06_54(messages, institutionNumber, episodeStartDates[occurrenceNumber - 1], interventionAttributeStatuses[occurrenceNumber - 1], interventionOOHIndicators[occurrenceNumber - 1], interventionPreAdmitFlags[occurrenceNumber - 1], interventionCodes[occurrenceNumber - 1], interventionProviderNumbers[occurrenceNumber - 1], interventionProviderServices[occurrenceNumber - 1]);
      } else if (occurrenceNumber == 0) {
        foreach (IFieldEdit episodeStartDate in episodeStartDates) {
          if (CheckNT_InterventionProviderNumber_11_06_54(messages, institutionNumber, episodeStartDate, interventionAttributeStatuses[episodeStartDate.OccurrenceNumber - 1], interventionOOHIndicators[episodeStartDate.OccurrenceNumber - 1], interventionPreAdmitFlags[episodeStartDate.OccurrenceNumber - 1], interventionCodes[episodeStartDate.OccurrenceNumber - 1], interventionProviderNumbers[episodeStartDate.OccurrenceNumber - 1], interventionProviderServices[episodeStartDate.OccurrenceNumber - 1]))
            break;
        }
      }
    }
    /// <summary>
    /// Same gates and the same blank-number-or-blank-service failure as the "Y" check, but it
    /// requires Left(1) of "N".
    /// </summary>
    bool CheckNT_InterventionProviderNumber_11_06_54(IMessages messages, IFieldEdit institutionNumber, IFieldEdit episodeStartDate, IFieldEdit interventionAttributeStatus, IFieldEdit interventionOOHIndicator, IFieldEdit interventionPreAdmitFlag, IFieldEdit interventionCode, IFieldEdit interventionProviderNumber, IFieldEdit interventionProviderService) {
      if (institutionNumber.Left(1) == "N" && episodeStartDate.ValidateValue.Length > 0 && interventionAttributeStatus.Left(1) != "A" && interventionOOHIndicator.ValidateValue.ToUpper() != "Y" && interventionPreAdmitFlag.ValidateValue.ToUpper() != "Y" && interventionCode.ValidateValue.ToUpper() != "CANCELLED") {
        if (interventionProviderNumber.ValidateValue.Length == 0 || interventionProviderService.ValidateValue.Length == 0) {
          messages.Create("NT11 06 54", institutionNumber, episodeStartDate, interventionAttributeStatus, interventionOOHIndicator, interventionPreAdmitFlag, interventionCode, interventionProviderNumber, interventionProviderService);
          return true;
        }
      }
      messages.AddNotApplicableMessageKey("NT11 06 54");
      return false;
    }
    /// <summary>
    /// Same one-or-all dispatch as the provider edit, but there is no pre-admit flag list;
    /// anaestheticTechniques and anaesthetist are indexed by the same 1-based occurrence.
    /// </summary>
    public override void NT_Anaesthetist_11_11_16(IMessages messages, int occurrenceNumber, IFieldEdit institutionNumber, List<IFieldEdit> episodeStartDates, List<IFieldEdit> interventionAttributeStatuses, List<IFieldEdit> interventionOOHIndicators, List<IFieldEdit> anaestheticTechniques, List<IFieldEdit> interventionCodes, List<IFieldEdit> anaesthetist) {
      if (occurrenceNumber > 0) {
        CheckNT_Anaesthetist_11_11_16(messages, institutionNumber, episodeStartDates[occurrenceNumber - 1], interventionAttributeStatuses[occurrenceNumber - 1], interventionOOHIndicators[occurrenceNumber - 1], anaestheticTechniques[occurrenceNumber - 1], interventionCodes[occurrenceNumber - 1], anaesthetist[occurrenceNumber - 1]);
      } else if (occurrenceNumber == 0) {
        foreach (IFieldEdit episodeStartDate in episodeStartDates) {
          if (CheckNT_Anaesthetist_11_11_16(messages, institutionNumber, episodeStartDate, interventionAttributeStatuses[episodeStartDate.OccurrenceNumber - 1], interventionOOHIndicators[episodeStartDate.OccurrenceNumber - 1], anaestheticTechniques[episodeStartDate.OccurrenceNumber - 1], interventionCodes[episodeStartDate.OccurrenceNumber - 1], anaesthetist[episodeStartDate.OccurrenceNumber - 1]))
            break;
        }
      }
    }
    /// <summary>
    /// Returns true only when it created "NT11 11 16", which stops the caller's loop over
    /// occurrences.
    /// </summary>
    bool CheckNT_Anaesthetist_11_11_16(IMessages messages, IFieldEdit institutionNumber, IFieldEdit episodeStartDate, IFieldEdit interventionAttributeStatus, IFieldEdit interventionOOHIndicator, IFieldEdit anaestheticTechnique, IFieldEdit interventionCode, IFieldEdit anaesthetist) {
      // The set is rebuilt on every call. Techniques "5", "7", "8", "9" and "U" never require an
      // anaesthetist. The default string comparer is exact and case-sensitive, so "u" or " 5" are
      // not exempt.
      HashSet<string> ignoreTechnique = new HashSet<string>() {"5", "7", "8", "9", "U"};
      // Unlike the provider-number check, this one has no pre-admit flag gate, and the
      // blank-anaesthetist test sits in the same condition. So a failed gate and a filled
      // anaesthetist field both end as not applicable.
      if (institutionNumber.Left(1) == "N" && episodeStartDate.ValidateValue.Length > 0 && interventionAttributeStatus.Left(1) != "A" && interventionOOHIndicator.ValidateValue.ToUpper() != "Y" && interventionCode.ValidateValue.ToUpper() != "CANCELLED" && !ignoreTechnique.Contains(anaestheticTechnique.ValidateValue) && anaesthetist.ValidateValue.Length == 0) {
        messages.Create("NT11 11 16", institutionNumber, episodeStartDate, interventionAttributeStatus, interventionOOHIndicator, interventionCode, anaestheticTechnique, anaesthetist);
        return true;
      }
      messages.AddNotApplicableMessageKey("NT11 11 16");
      return false;
    }
    /// <summary>
    /// The "A" variants for "N" institutions apply at care level "3" and use the same rule:
    /// IsNumber, then 0 to 20 inclusive or exactly 99.
    /// </summary>
    public override void NT_PreviousTermDeliveries_18_01_05_A(IMessages messages, IFieldEdit institutionNumber, string reproductiveCareLevel, IFieldEdit previousTermDeliveries) {
      if (institutionNumber.Left(1) == "N" && reproductiveCareLevel == "3") {
        int value = cCommonMethods.ParseInteger(previousTermDeliveries.ValidateValue);
        if (!cCommonMethods.IsNumber(previousTermDeliveries.ValidateValue) || ((value < 0 || value > 20) && value != 99)) {
          messages.Create("NT18 01 05A", institutionNumber, previousTermDeliveries);
          return;
        }
      }
      messages.AddNotApplicableMessageKey("NT18 01 05A");
    }
    /// <summary>
    /// Pre-term count for "N" institutions, keyed "NT18 02 05A".
    /// </summary>
    public override void NT_PreviousPreTermDeliveries_18_02_05_A(IMessages messages, IFieldEdit institutionNumber, string reproductiveCareLevel, IFieldEdit previousPreTermDeliveries) {
      if (institutionNumber.Left(1) == "N" && reproductiveCareLevel == "3") {
        int value = cCommonMethods.ParseInteger(previousPreTermDeliveries.ValidateValue);
        if (!cCommonMethods.IsNumber(previousPreTermDeliveries.ValidateValue) || ((value < 0 || value > 20) && value != 99)) {
          messages.Create("NT18 02 05A", institutionNumber, previousPreTermDeliveries);
          return;
        }
      }
      messages.AddNotApplicableMessageKey("NT18 02 05A");
    }
    /// <summary>
    /// Spontaneous-abortion count for "N" institutions, keyed "NT18 03 05A".
    /// </summary>
    public override void NT_PreviousSpontaneousAbortions_18_03_05_A(IMessages messages, IFieldEdit institutionNumber, string reproductiveCareLevel, IFieldEdit previousSpontaneousAbortions) {
      if (institutionNumber.Left(1) == "N" && reproductiveCareLevel == "3") {
        int value = cCommonMethods.ParseInteger(previousSpontaneousAbortions.ValidateValue);
        if (!cCommonMethods.IsNumber(previousSpontaneousAbortions.ValidateValue) || ((value < 0 || value > 20) && value != 99)) {
          messages.Create("NT18 03 05A", institutionNumber, previousSpontaneousAbortions);
          return;
        }
      }
      messages.AddNotApplicableMessageKey("NT18 03 05A");
    }
    /// <summary>
    /// Therapeutic-abortion count for "N" institutions, keyed "NT18 04 05A".
    /// </summary>
    public override void NT_PreviousTherapeuticAbortions_18_04_05_A(IMessages messages, IFieldEdit institutionNumber, string reproductiveCareLevel, IFieldEdit previosuTherapeuticAbortions) {
      if (institutionNumber.Left(1) == "N" && reproductiveCareLevel == "3") {
        int value = cCommonMethods.ParseInteger(previosuTherapeuticAbortions.ValidateValue);
        if (!cCommonMethods.IsNumber(previosuTherapeuticAbortions.ValidateValue) || ((value < 0 || value > 20) && value != 99)) {
          messages.Create("NT18 04 05A", institutionNumber, previosuTherapeuticAbortions);
          return;
        }
      }
      messages.AddNotApplicableMessageKey("NT18 04 05A");
    }
    /// <summary>
    /// Live-birth count for "N" institutions at care level "3". Its key "NT18 05 05" has no "A"
    /// suffix, unlike the four edits above.
    /// </summary>
    public override void NT_PreviousLiveBirths_18_05_05(IMessages messages, IFieldEdit institutionNumber, string reproductiveCareLevel, IFieldEdit previousLiveBirths) {
      if (institutionNumber.Left(1) == "N" && reproductiveCareLevel == "3") {
        int value = cCommonMethods.ParseInteger(previousLiveBirths.ValidateValue);
        if (!cCommonMethods.IsNumber(previousLiveBirths.ValidateValue) || ((value < 0 || value > 20) && value != 99)) {
          messages.Create("NT18 05 05", institutionNumber, previousLiveBirths);
          return;
        }
      }
      messages.AddNotApplicableMessageKey("NT18 05 05");
    }
    /// <summary>
    /// As with the "Y" delivery-time edit, only a time that IsTimeUnknown accepts passes. Any other
    /// time, including a valid clock time, creates "NT18 07 05" when the care level is "3".
    /// </summary>
    public override void NT_DeliveryTime_18_07_05(IMessages messages, IFieldEdit institutionNumber, string reproductiveCareLevel, IFieldEdit deliveryTime) {
      if (institutionNumber.Left(1) == "N" && reproductiveCareLevel == "3" && !cCommonMethods.IsTimeUnknown(deliveryTime.ValidateValue)) {
        messages.Create("NT18 07 05", institutionNumber, deliveryTime);
        return;
      }
      messages.AddNotApplicableMessageKey("NT18 07 05");
    }
  }
}
