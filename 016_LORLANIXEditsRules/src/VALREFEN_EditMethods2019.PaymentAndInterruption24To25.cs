/*
 * Applies edit rules for the responsibility-for-payment fields and the service-interruption dates
 * of one module. Each rule adds to IMessages either a message naming the offending fields or its
 * rule key as not applicable. The 24x methods read single fields and run only for record types
 * "AA" and "DA". The 25x methods run only when IsDischarge accepts the module ID, and they walk
 * every FK101103 occurrence, fetching FK101104, FK101105 and related fields with the same
 * OccurrenceNumber. Most 25x rules pair a public entry method with a private Check helper that
 * returns true once it creates a message, and the entry stops at that first true, so such a rule
 * yields at most one message per module.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;
using LORLANIX.Utility;

// ReSharper disable once CheckNamespace
namespace LORLANIX.EditsRules
{
  public partial class VALREFEN_EditMethods2019 : VALREFEN_EditMethodsBase
  {
    /// <summary>
    /// Each of the eight RP_*_000020 overrides passes one field and its rule key to the shared
    /// CheckResponsibilityForPayment_000020; only the key and field code differ, with FK101023
    /// through FK101030 mapping in order to keys 24C through 24J.
    /// </summary>
    public override void RP_OtherProvince_24C_000020(IMessages messages, IModule module)
    {
      CheckResponsibilityForPayment_000020(messages, module, "24C_000020", module.GetFieldElement("FK101023"));
    }

    public override void RP_FED_DVA_24D_000020(IMessages messages, IModule module)
    {
      CheckResponsibilityForPayment_000020(messages, module, "24D_000020", module.GetFieldElement("FK101024"));
    }

    public override void RP_FED_FNIHB_24E_000020(IMessages messages, IModule module)
    {
      CheckResponsibilityForPayment_000020(messages, module, "24E_000020", module.GetFieldElement("FK101025"));
    }

    public override void RP_FED_Other_24F_000020(IMessages messages, IModule module)
    {
      CheckResponsibilityForPayment_000020(messages, module, "24F_000020", module.GetFieldElement("FK101026"));
    }

    public override void RP_CanadaSelf_24G_000020(IMessages messages, IModule module)
    {
      CheckResponsibilityForPayment_000020(messages, module, "24G_000020", module.GetFieldElement("FK101027"));
    }

    public override void RP_CanadaInsure_24H_000020(IMessages messages, IModule module)
    {
      CheckResponsibilityForPayment_000020(messages, module, "24H_000020", module.GetFieldElement("FK101028"));
    }

    public override void RP_OtherSelf_24I_000020(IMessages messages, IModule module)
    {
      CheckResponsibilityForPayment_000020(messages, module, "24I_000020", module.GetFieldElement("FK101029"));
    }

    public override void RP_ProvincialDef_24J_000020(IMessages messages, IModule module)
    {
      CheckResponsibilityForPayment_000020(messages, module, "24J_000020", module.GetFieldElement("FK101030"));
    }

    /// <summary>
    /// Checks the responsibility-for-payment list from GetResponsibilityForPaymentList as a group.
    /// A first pass decides whether an all-blank list is acceptable for this record; if it is and
    /// the list is all blank, the rule ends as not applicable. Otherwise the values are tallied and
    /// CheckBlanks_Zeros_Ones_Neg50s_Neg70sCounts decides.
    /// </summary>
    public override void RP_ResponsibilityForPayment_24aj_000700(IMessages messages, IModule module)
    {
      string strRecordType = module.ModuleElement.RecordElement[eRecordSettingKey.RecordType];
      eModuleID moduleID = module.ModuleElement.ModuleID;

      // Any other record type returns without adding a message or a not-applicable key.
      if (!(strRecordType == "AA" || strRecordType == "DA"))
      {
        return;
      }

      List<IFieldElement> fieldElements = GetResponsibilityForPaymentList(module);

      // runCheck first means that an all-blank list is allowed for this record, and is later
      // narrowed to also require that the list really is all blank, in which case the tally is
      // skipped.
      bool addMessage = false;
      bool runCheck = false;
      int countOfBlank = 0;
      int countOfZero = 0;
      int countOfOne = 0;
      int countOf50 = 0;
      int countOf70 = 0;

      string validValue = "";

      // An "AA" record whose FK100902 valid value is "4" allows an all-blank list.
      if (strRecordType == "AA" && cCommonMethods.GetFieldValidValue(module.GetFieldElement("FK100902")) == "4")
      {
        runCheck = true;
      }

      // A "DA" record, or any record whose module ID IsInterim accepts, also allows it unless
      // FK100915 is "1" or "2"; a blank FK100915 therefore sets runCheck as well.
      if (strRecordType == "DA" || IsInterim(moduleID))
      {
        if (cCommonMethods.GetFieldValidValue(module.GetFieldElement("FK100915")) != "1" &&
            cCommonMethods.GetFieldValidValue(module.GetFieldElement("FK100915")) != "2")
        {
          runCheck = true;
        }
      }

      // Modules accepted by IsPost allow an all-blank list whatever FK100915 holds.
      if (IsPost(moduleID))
      {
        runCheck = true;
      }


      // Blanks are counted on every call, but the count only matters when runCheck is already
      // true.
      foreach (var fieldElement in fieldElements)
      {
        // An empty valid value from GetFieldValidValue is what counts as blank here.
        validValue = cCommonMethods.GetFieldValidValue(fieldElement);
        if (validValue.Length == 0)
        {
          countOfBlank++;
        }
      }
      // runCheck survives only if every field was blank; for example, with four fields and three
      // blanks countOfBlank is 3, not 4, so runCheck becomes false and the values are tallied.
      if (runCheck)
      {
        if (countOfBlank != fieldElements.Count)
        {
          runCheck = false;
        }
      }

      // Reached when no condition allowed blanks or when some field is filled. Blanks and any
      // value other than "0", "1", "-50" and "-70" fall through the switch untallied, so they make
      // the sums tested next fall short of fieldElements.Count.
      if (!runCheck)
      {
        foreach (var fieldElement in fieldElements)
        {
          validValue = cCommonMethods.GetFieldValidValue(fieldElement);
          switch (validValue)
          {
            case "0":
              countOfZero++;
              break;

            case "1":
              countOfOne++;
              break;

            case "-50":
              countOf50++;
              break;

            case "-70":
              countOf70++;
              break;
          }
        }

        addMessage = CheckBlanks_Zeros_Ones_Neg50s_Neg70sCounts(fieldElements.Count, countOfZero, countOfOne, countOf50, countOf70);
      }

      // When runCheck held, addMessage is still false here, so an allowed all-blank list ends as
      // not applicable.
      if (addMessage)
      {
        // The message points at every field in the list, not only the ones that broke the rule.
        messages.Create("24aj_000700", fieldElements.ToArray());
      }
      else
      {
        messages.AddNotApplicableMessageKey("24aj_000700");
      }
    }

    /// <summary>
    /// Decides from the tallies whether the values form an invalid mix. Zeros and ones must fill
    /// the whole list together without all being the same value, and -50 or -70 must fill the whole
    /// list or be absent. A list holding none of the four values returns false, and so does an
    /// element count of zero, because the last test then sees 0 equal to 0.
    /// </summary>
    private static bool CheckBlanks_Zeros_Ones_Neg50s_Neg70sCounts(int elementCount, int countOfZero, int countOfOne, int countOf50, int countOf70)
    {
      bool addMessage = false;
      // All zeros or all ones is flagged; for example, four fields of "1" give countOfOne 4, equal
      // to elementCount 4.
      if (countOfZero == elementCount || countOfOne == elementCount)
      {
        addMessage = true;
      }

      // Any zero or one that shares the list with something else is flagged; for example, "1",
      // "0", "", "" gives 1 + 1 = 2, not 4. A list of "1", "0", "0", "1" gives 4 and passes both
      // tests above.
      if (countOfOne >= 1 || countOfZero >= 1)
      {
        if (countOfOne + countOfZero != elementCount)
        {
          addMessage = true;
        }
      }

      // A -50 or -70 that does not fill the list is flagged, such as "-50", "1", "1", "1", where
      // countOf50 is 1 against 4.
      if (countOf50 >= 1 && countOf50 != elementCount)
      {
        addMessage = true;
      }
      if (countOf70 >= 1 && countOf70 != elementCount)
      {
        addMessage = true;
      }

      // This test runs last, so it overrides every earlier flag: a list made wholly of "-50" or
      // wholly of "-70" always passes.
      if (countOf50 == elementCount || countOf70 == elementCount)
      {
        addMessage = false;
      }

      return addMessage;
    }

    /// <summary>
    /// Flags FK101021 being "1" while FK101029 is anything other than "0". The raw ValidateValue is
    /// compared, so a blank FK101029 also raises the message. Interim modules and other record
    /// types return with neither message nor key.
    /// </summary>
    public override void ResponsibleForPayment_24a_000700(IMessages messages, IModule module)
    {
      string strRecordType = module.ModuleElement.RecordElement[eRecordSettingKey.RecordType];

      if (!(strRecordType == "AA" || strRecordType == "DA"))
      {
        return;
      }

      if (IsInterim(module.ModuleElement.ModuleID))
      {
        return;
      }

      IFieldElement fieldElementField24A = module.GetFieldElement("FK101021");
      IFieldElement fieldElementField24I = module.GetFieldElement("FK101029");

      string strField24A = fieldElementField24A.ValidateValue;
      string strField24I = fieldElementField24I.ValidateValue;

      if (strField24A == "1" && strField24I != "0")
      {
        messages.Create("24a_000700",
                        fieldElementField24A,
                        fieldElementField24I);
      }
      else
      {
        messages.AddNotApplicableMessageKey("24a_000700");
      }
    }

    /// <summary>
    /// Same test as ResponsibleForPayment_24a_000700, with FK101023 in place of FK101021.
    /// </summary>
    public override void ResponsibleForPayment_24c_000700(IMessages messages, IModule module)
    {
      string strRecordType = module.ModuleElement.RecordElement[eRecordSettingKey.RecordType];
      if (!(strRecordType == "AA" || strRecordType == "DA"))
      {
        return;
      }

      if (IsInterim(module.ModuleElement.ModuleID))
      {
        return;
      }

      IFieldElement fieldElementField24C = module.GetFieldElement("FK101023");
      IFieldElement fieldElementField24I = module.GetFieldElement("FK101029");

      string strField24C = fieldElementField24C.ValidateValue;
      string strField24I = fieldElementField24I.ValidateValue;

      if (strField24C == "1" && strField24I != "0")
      {
        messages.Create("24c_000700",
                        fieldElementField24C,
                        fieldElementField24I);
      }
      else
      {
        messages.AddNotApplicableMessageKey("24c_000700");
      }
    }

    /// <summary>
    /// Same test again, with FK101027 as the field that must not be "1" beside a non-"0" FK101029.
    /// </summary>
    public override void ResponsibleForPayment_24g_000700(IMessages messages, IModule module)
    {
      string strRecordType = module.ModuleElement.RecordElement[eRecordSettingKey.RecordType];
      if (!(strRecordType == "AA" || strRecordType == "DA"))
      {
        return;
      }

      if (IsInterim(module.ModuleElement.ModuleID))
      {
        return;
      }

      IFieldElement fieldElementField24G = module.GetFieldElement("FK101027");
      IFieldElement fieldElementField24I = module.GetFieldElement("FK101029");

      string strField24G = fieldElementField24G.ValidateValue;
      string strField24I = fieldElementField24I.ValidateValue;

      if (strField24G == "1" && strField24I != "0")
      {
        messages.Create("24g_000700",
                        fieldElementField24G,
                        fieldElementField24I);
      }
      else
      {
        messages.AddNotApplicableMessageKey("24g_000700");
      }
    }

    /// <summary>
    /// Same test again, with FK101028 paired with FK101029.
    /// </summary>
    public override void ResponsibleForPayment_24h_000700(IMessages messages, IModule module)
    {
      string strRecordType = module.ModuleElement.RecordElement[eRecordSettingKey.RecordType];

      if (!(strRecordType == "AA" || strRecordType == "DA"))
      {
        return;
      }

      if (IsInterim(module.ModuleElement.ModuleID))
      {
        return;
      }

      IFieldElement fieldElementField24H = module.GetFieldElement("FK101028");
      IFieldElement fieldElementField24I = module.GetFieldElement("FK101029");

      string strField24H = fieldElementField24H.ValidateValue;

      string strField24I = fieldElementField24I.ValidateValue;

      if (strField24H == "1" && strField24I != "0")
      {
        messages.Create("24h_000700",
                        fieldElementField24H,
                        fieldElementField24I);
      }
      else
      {
        messages.AddNotApplicableMessageKey("24h_000700");
      }
    }

    /// <summary>
    /// Same test again, with FK101030 paired with FK101029.
    /// </summary>
    public override void ResponsibleForPayment_24j_000700(IMessages messages, IModule module)
    {
      string strRecordType = module.ModuleElement.RecordElement[eRecordSettingKey.RecordType];
      if (!(strRecordType == "AA" || strRecordType == "DA"))
      {
        return;
      }

      if (IsInterim(module.ModuleElement.ModuleID))
      {
        return;
      }

      IFieldElement fieldElementField24J = module.GetFieldElement("FK101030");
      IFieldElement fieldElementField24I = module.GetFieldElement("FK101029");

      string strField24J = fieldElementField24J.ValidateValue;
      string strField24I = fieldElementField24I.ValidateValue;

      if (strField24J == "1" && strField24I != "0")
      {
        messages.Create("24j_000700",
                        fieldElementField24J,
                        fieldElementField24I);
      }
      else
      {
        messages.AddNotApplicableMessageKey("24j_000700");
      }
    }

    /// <summary>
    /// The converse of the five methods above: when FK101029 is "1", each of FK101021, FK101023,
    /// FK101027, FK101028 and FK101030 must be "0". A blank in any of them is not "0", so it also
    /// raises the message. Any FK101029 value other than "1" ends as not applicable.
    /// </summary>
    public override void ResponsibleForPayment_24i_000700(IMessages messages, IModule module)
    {
      string strRecordType = module.ModuleElement.RecordElement[eRecordSettingKey.RecordType];

      if (!(strRecordType == "AA" || strRecordType == "DA"))
      {
        return;
      }

      if (IsInterim(module.ModuleElement.ModuleID))
      {
        return;
      }

      IFieldElement fieldElementField24I = module.GetFieldElement("FK101029");
      IFieldElement fieldElementField24A = module.GetFieldElement("FK101021");
      IFieldElement fieldElementField24C = module.GetFieldElement("FK101023");
      IFieldElement fieldElementField24G = module.GetFieldElement("FK101027");
      IFieldElement fieldElementField24H = module.GetFieldElement("FK101028");
      IFieldElement fieldElementField24J = module.GetFieldElement("FK101030");

      string strField24I = fieldElementField24I.ValidateValue;
      string strField24A = fieldElementField24A.ValidateValue;
      string strField24C = fieldElementField24C.ValidateValue;
      string strField24G = fieldElementField24G.ValidateValue;
      string strField24H = fieldElementField24H.ValidateValue;
      string strField24J = fieldElementField24J.ValidateValue;

      if (strField24I == "1")
      {
        if (strField24A != "0" || strField24C != "0" || strField24G != "0" || strField24H != "0" || strField24J != "0")
        {
          messages.Create("24i_000700",
                          fieldElementField24J,
                          fieldElementField24I);
          // Returning here keeps the not-applicable key from being added after the message.
          return;
        }
      }

      messages.AddNotApplicableMessageKey("24i_000700");
    }

    /// <summary>
    /// Passes each occurrence's FK101104 to CheckIsInvalidDate_000040 under key 25A_000040 and
    /// stops as soon as it returns true. With no FK101103 occurrences the loop never runs and
    /// nothing is added, not even the not-applicable key.
    /// </summary>
    public override void ServiceInterruption_25A_000040(IMessages messages, IModule module)
    {
      if (!IsDischarge(module.ModuleElement.ModuleID))
      {
        return;
      }

      var fieldElementServiceInterruptionStartDates = module.GetFieldElements("FK101103");

      foreach (var fieldElementServiceInterruptionStartDate in fieldElementServiceInterruptionStartDates)
      {
        // The occurrence number is what pairs each repeated field with its FK101103 row.
        var OccurrenceNumber = fieldElementServiceInterruptionStartDate.OccurrenceNumber;

        var fieldElementServiceInterruptionStartDateExtra = module.GetFieldElement("FK101104", OccurrenceNumber);

        if (CheckIsInvalidDate_000040(messages, "25A_000040", fieldElementServiceInterruptionStartDateExtra)) // "FK101104"
        {
          return;
        }
      }
    }

    /// <summary>
    /// Runs CheckServiceInterruption_25A_000710 on each occurrence's FK101104 against the single
    /// FK100908 and stops at the first message.
    /// </summary>
    public override void ServiceInterruption_25A_000710(IMessages messages, IModule module)
    {
      if (!IsDischarge(module.ModuleElement.ModuleID))
      {
        return;
      }

      var fieldElementServiceInterruptionStartDates = module.GetFieldElements("FK101103");

      foreach (var fieldElementServiceInterruptionStartDate in fieldElementServiceInterruptionStartDates)
      {
        var fieldElementServiceInterruptionStartDateExtra = module.GetFieldElement("FK101104", fieldElementServiceInterruptionStartDate.OccurrenceNumber);
        // FK100908 is fetched without an occurrence number, so the same field is compared with
        // every occurrence.
        var fieldElementAdmitDateExtra = module.GetFieldElement("FK100908"); // Date of Hospital Admission
        if (CheckServiceInterruption_25A_000710(messages, fieldElementServiceInterruptionStartDateExtra, fieldElementAdmitDateExtra)) // "FK101104", "FK100908"
        {
          return;
        }
      }
    }

    /// <summary>
    /// Creates 000710 when both values pass IsDate and DateDiffCompare(admit date, start date) is
    /// zero or below. A blank or non-date value on either side always ends as not applicable. Every
    /// call that does not fire adds the not-applicable key, so within the loop the key can be added
    /// for earlier occurrences before a later one fires.
    /// </summary>
    private bool CheckServiceInterruption_25A_000710(IMessages messages,
                                                     IFieldElement servInterStartDate,
                                                     IFieldElement admitDate)
    {
      string valueServInterStartDate = servInterStartDate.ValidateValue;
      string valueAdmitDate = admitDate.ValidateValue;

      // The IsDate tests come first, so through && short-circuiting DateDiffCompare only receives
      // values that passed them.
      if (cCommonMethods.IsDate(valueServInterStartDate) &&
          cCommonMethods.IsDate(valueAdmitDate) &&
          cCommonMethods.DateDiffCompare(valueAdmitDate, valueServInterStartDate) <= 0)
      {
        messages.Create("000710", servInterStartDate, admitDate);
        return true;
      }

      messages.AddNotApplicableMessageKey("000710");
      return false;
    }

    /// <summary>
    /// Same loop as the 000710 rule, comparing each occurrence's start date with the single
    /// FK100905.
    /// </summary>
    public override void ServiceInterruption_25A_000720(IMessages messages, IModule module)
    {
      if (!IsDischarge(module.ModuleElement.ModuleID))
      {
        return;
      }

      var fieldElementServiceInterruptionStartDates = module.GetFieldElements("FK101103"); // Start Date

      foreach (var fieldElementServiceInterruptionStartDate in fieldElementServiceInterruptionStartDates)
      {
        var fieldElementServiceInterruptionStartDateExtra = module.GetFieldElement("FK101104", fieldElementServiceInterruptionStartDate.OccurrenceNumber);
        var fieldElementDischargeDateExtra = module.GetFieldElement("FK100905");

        if (CheckServiceInterruption_25A_000720(messages, fieldElementServiceInterruptionStartDateExtra, fieldElementDischargeDateExtra)) // "FK101104", "FK100905"
        {
          return;
        }
      }
    }

    /// <summary>
    /// Fires when both are dates and DateDiffCompare(start date, discharge date) is below zero.
    /// Unlike the 000710 helper, a zero result does not fire and the start date is the first
    /// argument.
    /// </summary>
    private bool CheckServiceInterruption_25A_000720(IMessages messages,
                                                     IFieldElement servInterStartDate,
                                                     IFieldElement dischargeDate)
    {
      string valueServInterStartDate = servInterStartDate.ValidateValue;
      string valueDischargeDate = dischargeDate.ValidateValue;

      if (cCommonMethods.IsDate(valueServInterStartDate) &&
          cCommonMethods.IsDate(valueDischargeDate) &&
          cCommonMethods.DateDiffCompare(valueServInterStartDate, valueDischargeDate) < 0)
      {
        messages.Create("000720", servInterStartDate, dischargeDate);
        return true;
      }

      messages.AddNotApplicableMessageKey("000720");
      return false;
    }

    /// <summary>
    /// Pairs FK101104 and FK101105 of the same occurrence and stops at the first pair that
    /// CheckServiceInterruption_25A_000730 reports.
    /// </summary>
    public override void ServiceInterruption_25A_000730(IMessages messages, IModule module)
    {
      if (!IsDischarge(module.ModuleElement.ModuleID))
      {
        return;
      }

      var fieldElementServiceInterruptionStartDates = module.GetFieldElements("FK101103");

      foreach (var fieldElementServiceInterruptionStartDate in fieldElementServiceInterruptionStartDates)
      {
        if (CheckServiceInterruption_25A_000730(messages, module.GetFieldElement("FK101104", fieldElementServiceInterruptionStartDate.OccurrenceNumber), // FK101104
                                                  module.GetFieldElement("FK101105", fieldElementServiceInterruptionStartDate.OccurrenceNumber))) // FK101105
        {
          return;
        }
      }
    }

    /// <summary>
    /// Fires when both are dates and DateDiffCompare(start, return) is below zero. The test and
    /// argument order match the 000740 helper, which reports the same pair under its own code.
    /// </summary>
    private bool CheckServiceInterruption_25A_000730(IMessages messages,
                                                     IFieldElement servInterStartDate,
                                                     IFieldElement servInterReturnDate)
    {
      string valueServInterStartDate = servInterStartDate.ValidateValue;
      string valueServInterReturnDate = servInterReturnDate.ValidateValue;

      if (cCommonMethods.IsDate(valueServInterStartDate) &&
          cCommonMethods.IsDate(valueServInterReturnDate) &&
          cCommonMethods.DateDiffCompare(valueServInterStartDate, valueServInterReturnDate) < 0)
      {
        messages.Create("000730", servInterStartDate, servInterReturnDate);
        return true;
      }

      messages.AddNotApplicableMessageKey("000730");
      return false;
    }

    /// <summary>
    /// Same loop again, comparing each occurrence's start date with the single FK100912.
    /// </summary>
    public override void ServiceInterruption_25A_000721(IMessages messages, IModule module)
    {
      if (!IsDischarge(module.ModuleElement.ModuleID))
      {
        return;
      }

      var fieldElementServiceInterruptionStartDates = module.GetFieldElements("FK101103"); // Start Date

      foreach (var fieldElementServiceInterruptionStartDate in fieldElementServiceInterruptionStartDates)
      {
        var fieldElementServiceInterruptionStartDateExtra = module.GetFieldElement("FK101104", fieldElementServiceInterruptionStartDate.OccurrenceNumber);
        var fieldElementDateReadyForDischargeExtra = module.GetFieldElement("FK100912"); // // Date Ready for Discharge From Acute Care
        if (CheckServiceInterruption_25A_000721(messages, fieldElementServiceInterruptionStartDateExtra, fieldElementDateReadyForDischargeExtra)) // FK101104 // FK100912
        {
          return;
        }
      }
    }

    /// <summary>
    /// Fires when both are dates and DateDiffCompare(start date, FK100912 value) is below zero; a
    /// zero result passes.
    /// </summary>
    private bool CheckServiceInterruption_25A_000721(IMessages messages,
                                                     IFieldElement servInterStartDate,
                                                     IFieldElement dateReadyForDischarge)
    {
      string valueServInterStartDate = servInterStartDate.ValidateValue;
      string valueDateReadyForDischarge = dateReadyForDischarge.ValidateValue;

      if (cCommonMethods.IsDate(valueServInterStartDate) &&
          cCommonMethods.IsDate(valueDateReadyForDischarge) &&
          cCommonMethods.DateDiffCompare(valueServInterStartDate, valueDateReadyForDischarge) < 0)
      {
        messages.Create("000721", servInterStartDate, dateReadyForDischarge);
        return true;
      }

      messages.AddNotApplicableMessageKey("000721");
      return false;
    }

    //Date of Service Interruption Start Date is within another start and return date
    public override void ServiceInterruption_25A_000350(IMessages messages, IModule module)
    {
      // Only discharge modules are checked, and only when there are at least two FK101103
      // occurrences, since a single occurrence has no other span to fall inside; in those cases
      // nothing is added.
      if (!IsDischarge(module.ModuleElement.ModuleID))
      {
        return;
      }

      var fieldElementServInterStartDates = module.GetFieldElements("FK101103");
      if (fieldElementServInterStartDates.Count > 1)
      {
        foreach (var fieldElementServInterStartDate in fieldElementServInterStartDates)
        {
          if (CheckServiceInterruption_25A_000350(messages, module, module.GetFieldElement("FK101104", fieldElementServInterStartDate.OccurrenceNumber))) //FK101104			
          {
            return;
          }
        }
      }
    }

    /// <summary>
    /// Compares one occurrence's FK101104 value with the FK101104 and FK101105 of each other
    /// occurrence. It fires when all three are dates, DateDiffCompare(this start, other start) is
    /// zero or below and DateDiffCompare(this start, other return) is zero or above. Skipping an
    /// equal OccurrenceNumber keeps an occurrence from matching its own span, which would otherwise
    /// always pass both comparisons.
    /// </summary>
    private bool CheckServiceInterruption_25A_000350(IMessages messages,
                                                    IModule module,
                                                    IFieldElement serviceInterruptionStartDate)
    {
      string serviceInterruptionStartDateValue = serviceInterruptionStartDate.ValidateValue;
      // FK101103 is read again here, so the inner loop covers the same occurrences as the caller's
      // outer loop; with n occurrences the rule can make up to n × n comparisons.
      var fieldElementServInterStartDates = module.GetFieldElements("FK101103");
      IFieldElement fieldElementServiceInterruptionStartDate;
      IFieldElement fieldElementServiceInterruptionReturnDate;
      var serviceInterruptionOccurrenceNumber = serviceInterruptionStartDate.OccurrenceNumber;
      foreach (var servInterStartDate in fieldElementServInterStartDates)
      {
        fieldElementServiceInterruptionStartDate = module.GetFieldElement("FK101104", servInterStartDate.OccurrenceNumber); // "FK101104"
        fieldElementServiceInterruptionReturnDate = module.GetFieldElement("FK101105", servInterStartDate.OccurrenceNumber); // "FK101105"
        if (servInterStartDate.OccurrenceNumber != serviceInterruptionStartDate.OccurrenceNumber
            && cCommonMethods.IsDate(fieldElementServiceInterruptionStartDate.ValidateValue)
            && cCommonMethods.IsDate(fieldElementServiceInterruptionReturnDate.ValidateValue)
            && cCommonMethods.IsDate(serviceInterruptionStartDate.ValidateValue)
            && cCommonMethods.DateDiffCompare(serviceInterruptionStartDateValue, fieldElementServiceInterruptionStartDate.ValidateValue) <= 0
            && cCommonMethods.DateDiffCompare(serviceInterruptionStartDateValue, fieldElementServiceInterruptionReturnDate.ValidateValue) >= 0)
        {
          // The second argument, 25A_000350, is the same key passed to AddNotApplicableMessageKey
          // below. The fields attached are the tested start date and the FK101104 and FK101105 of
          // its own occurrence, not those of the span it fell inside.
          messages.Create("000350",
                          "25A_000350",
                          "",
                          0,
                          serviceInterruptionStartDate,
                          module.GetFieldElement("FK101104",
                                                 serviceInterruptionOccurrenceNumber),
                          module.GetFieldElement("FK101105",
                                                 serviceInterruptionOccurrenceNumber));
          return true;
        }
      }
      messages.AddNotApplicableMessageKey("25A_000350");
      return false;
    }

    /// <summary>
    /// Passes each occurrence's FK101105 to CheckIsInvalidDate_000040 under key 25B_000040 and
    /// stops at the first one it reports.
    /// </summary>
    public override void ServiceInterruptionReturnDate_25B_000040(IMessages messages, IModule module)
    {
      if (!IsDischarge(module.ModuleElement.ModuleID))
      {
        return;
      }

      var fieldElementServInterStartDates = module.GetFieldElements("FK101103");

      foreach (var fieldElementServInterStartDate in fieldElementServInterStartDates)
      {
        var OccurrenceNumber = fieldElementServInterStartDate.OccurrenceNumber;

        var fieldElementServInterReturnDate = module.GetFieldElement("FK101105", OccurrenceNumber);

        if (CheckIsInvalidDate_000040(messages, "25B_000040", fieldElementServInterReturnDate)) // "FK101105"
        {
          return;
        }
      }
    }

    /// <summary>
    /// Walks the FK101103 occurrences and checks each FK101105 against the FK101104 of the same
    /// occurrence, stopping at the first message.
    /// </summary>
    public override void ServiceInterruptionReturnDate_25B_000740(IMessages messages, IModule module)
    {
      if (!IsDischarge(module.ModuleElement.ModuleID))
      {
        return;
      }

      var fieldElementServiceInterruptionReturnDates = module.GetFieldElements("FK101103");

      foreach (var fieldElementServiceInterruptionReturnDate in fieldElementServiceInterruptionReturnDates)
      {
        var OccurrenceNumber = fieldElementServiceInterruptionReturnDate.OccurrenceNumber;

        var fieldElementServiceInterruptionReturnDateExtra = module.GetFieldElement("FK101105", OccurrenceNumber);

        var fieldElementServiceInterruptionStartDateExtra = module.GetFieldElement("FK101104", OccurrenceNumber);

        if (CheckServiceInterruptionReturnDate_25B_000740(messages, fieldElementServiceInterruptionReturnDateExtra, fieldElementServiceInterruptionStartDateExtra, OccurrenceNumber.ToString())) // "FK101105", "FK101104"
        {
          return;
        }
      }
    }

    /// <summary>
    /// Fires when both are dates and DateDiffCompare(start, return) is below zero. The message
    /// lists the start date before the return date.
    /// </summary>
    private bool CheckServiceInterruptionReturnDate_25B_000740(IMessages messages,
                                                               IFieldElement servInterReturnDate,
                                                               IFieldElement servInterStartDate,
                                                               string msgKeynumber)
    {

      string valueServInterReturnDate = servInterReturnDate.ValidateValue;
      string valueServInterStartDate = servInterStartDate.ValidateValue;

      if (cCommonMethods.IsDate(valueServInterReturnDate) &&
          cCommonMethods.IsDate(valueServInterStartDate) &&
          cCommonMethods.DateDiffCompare(valueServInterStartDate, valueServInterReturnDate) < 0)
      {
        messages.Create("000740", servInterStartDate, servInterReturnDate);
        return true;
      }

      messages.AddNotApplicableMessageKey("000740");
      return false;
    }

    /// <summary>
    /// Checks each occurrence's FK101105 against the single FK100905 and stops at the first
    /// message.
    /// </summary>
    public override void ServiceInterruptionReturnDate_25B_000750(IMessages messages, IModule module)
    {
      if (!IsDischarge(module.ModuleElement.ModuleID))
      {
        return;
      }

      var fieldElementServiceInterruptionReturnDates = module.GetFieldElements("FK101103");

      foreach (var fieldElementServiceInterruptionReturnDate in fieldElementServiceInterruptionReturnDates)
      {
        var OccurrenceNumber = fieldElementServiceInterruptionReturnDate.OccurrenceNumber;

        var fieldElementServiceInterruptionReturnDateExtra = module.GetFieldElement("FK101105", OccurrenceNumber);

        var fieldElementDischargeDateExtra = module.GetFieldElement("FK100905"); //Discharge Date

        if (CheckServiceInterruptionReturnDate_25B_000750(messages, fieldElementServiceInterruptionReturnDateExtra, fieldElementDischargeDateExtra)) // "FK101105", "FK100905"
        {
          return;
        }
      }
    }

    /// <summary>
    /// Fires when both are dates and DateDiffCompare(return date, discharge date) is below zero.
    /// </summary>
    private bool CheckServiceInterruptionReturnDate_25B_000750(IMessages messages,
                                                               IFieldElement servInterReturnDate,
                                                               IFieldElement dischargeDate)
    {

      string valueServ25B = servInterReturnDate.ValidateValue;
      string valuedischarge = dischargeDate.ValidateValue;

      bool returnDateIsDate = cCommonMethods.IsDate(valueServ25B);
      bool dischargeDateIsDate = cCommonMethods.IsDate(valuedischarge);
      // This comparison is computed before the IsDate results are tested, so DateDiffCompare is
      // called even for blank or non-date values; only the combined test below decides the
      // outcome.
      int compareDateResult = cCommonMethods.DateDiffCompare(valueServ25B, valuedischarge);

      if (returnDateIsDate &&
          dischargeDateIsDate &&
          compareDateResult < 0)
      {
        messages.Create("000750", servInterReturnDate, dischargeDate);
        return true;
      }

      messages.AddNotApplicableMessageKey("000750");
      return false;
    }

    /// <summary>
    /// Checks each occurrence's FK101105 against the single FK100912 and stops at the first
    /// message.
    /// </summary>
    public override void ServiceInterruptionReturnDate_25B_000751(IMessages messages, IModule module)
    {
      if (!IsDischarge(module.ModuleElement.ModuleID))
      {
        return;
      }

      var fieldElementServiceInterruptionReturnDates = module.GetFieldElements("FK101103");

      foreach (var fieldElementServiceInterruptionReturnDate in fieldElementServiceInterruptionReturnDates)
      {
        var OccurrenceNumber = fieldElementServiceInterruptionReturnDate.OccurrenceNumber;

        var fieldElementServiceInterruptionReturnDateExtra = module.GetFieldElement("FK101105", OccurrenceNumber);

        var fieldElementDateReadyForDischargeExtra = module.GetFieldElement("FK100912"); // Date Ready for Discharge From AcuteCare

        if (CheckServiceInterruptionReturnDate_25B_000751(messages, fieldElementServiceInterruptionReturnDateExtra, fieldElementDateReadyForDischargeExtra, OccurrenceNumber.ToString())) // "FK101105", "FK100912"
        {
          return;
        }
      }
    }

    /// <summary>
    /// Fires when both are dates and DateDiffCompare(return date, FK100912 value) is below zero.
    /// </summary>
    private bool CheckServiceInterruptionReturnDate_25B_000751(IMessages messages,
                                                               IFieldElement servInterReturnDate,
                                                               IFieldElement dateReadyForDischarge,
                                                               string msgKeynumber)
    {

      string valueServ25B = servInterReturnDate.ValidateValue;
      string valueFK100912 = dateReadyForDischarge.ValidateValue;

      if (cCommonMethods.IsDate(valueServ25B) &&
          cCommonMethods.IsDate(valueFK100912) &&
          cCommonMethods.DateDiffCompare(valueServ25B, valueFK100912) < 0)
      {
        messages.Create("000751", servInterReturnDate, dateReadyForDischarge);
        return true;
      }

      messages.AddNotApplicableMessageKey("000751");
      return false;
    }

    /// <summary>
    /// Checks the length of each interruption by passing FK101105 and FK101104 of the same
    /// occurrence to the helper, return date first.
    /// </summary>
    public override void ServiceInterruptioReturnDaten_25B_000760(IMessages messages, IModule module)
    {
      if (!IsDischarge(module.ModuleElement.ModuleID))
      {
        return;
      }

      var fieldElementServiceInterruptionReturnDates = module.GetFieldElements("FK101103");

      foreach (var fieldElementServiceInterruptionReturnDate in fieldElementServiceInterruptionReturnDates)
      {
        var OccurrenceNumber = fieldElementServiceInterruptionReturnDate.OccurrenceNumber;

        var fieldElementServiceInterruptionStartDateExtra = module.GetFieldElement("FK101104", OccurrenceNumber);

        var fieldElementServiceInterruptionReturnDateExtra = module.GetFieldElement("FK101105", OccurrenceNumber);

        if (CheckServiceInterruptionReturnDate_25B_000760(messages, fieldElementServiceInterruptionReturnDateExtra, fieldElementServiceInterruptionStartDateExtra, OccurrenceNumber.ToString())) // FK101104", "FK101105
        {
          return;
        }
      }
    }

    /// <summary>
    /// Fires when both are dates and DateDiffDays(start, return) exceeds 30; for example, a result
    /// of 31 fires while exactly 30 does not. The message lists the return date before the start
    /// date.
    /// </summary>
    private bool CheckServiceInterruptionReturnDate_25B_000760(IMessages messages,
                                                               IFieldElement servInterReturnDate,
                                                               IFieldElement servInterStartDate,
                                                               string msgKeynumber)
    {

      string valueServInterReturnDate = servInterReturnDate.ValidateValue;
      string valueServInterStartDAte = servInterStartDate.ValidateValue;

      if (cCommonMethods.IsDate(valueServInterReturnDate) &&
          cCommonMethods.IsDate(valueServInterStartDAte) &&
          cCommonMethods.DateDiffDays(valueServInterStartDAte, valueServInterReturnDate) > 30d)
      {
        messages.Create("000760", servInterReturnDate, servInterStartDate);
        return true;
      }

      messages.AddNotApplicableMessageKey("000760");
      return false;
    }

    //Date of Service Interruption Return Date is within another start and return date
    public override void ServiceInterruptionReturnDate_25B_000350(IMessages messages, IModule module)
    {
      // Return-date counterpart of the 25A_000350 rule. With at least two FK101103 occurrences,
      // each FK101105 is tested against every other occurrence's span, and the check stops at the
      // first hit.
      if (!IsDischarge(module.ModuleElement.ModuleID))
      {
        return;
      }

      IFieldElements fieldElementServReturnDates = module.GetFieldElements("FK101103");
      if (fieldElementServReturnDates.Count > 1)
      {
        foreach (var fieldElementServReturnDate in fieldElementServReturnDates)
        {
          int OccurrenceNumber = fieldElementServReturnDate.OccurrenceNumber;
          var fieldElementServiceInterruptionReturnDate = module.GetFieldElement("FK101105", OccurrenceNumber); //FK101105						
          if (CheckServiceInterruptionReturnDate_25B_000350(messages, module, fieldElementServiceInterruptionReturnDate, OccurrenceNumber.ToString())) // "FK101105"
          {
            return;
          }
        }
      }
    }

    /// <summary>
    /// Fires when this return date and the other occurrence's FK101104 and FK101105 are all dates,
    /// DateDiffCompare(this return, other start) is zero or below, and DateDiffCompare(this return,
    /// other return) is zero or above. An equal OccurrenceNumber is skipped so a span is never
    /// matched against itself.
    /// </summary>
    private bool CheckServiceInterruptionReturnDate_25B_000350(IMessages messages,
                                                               IModule module,
                                                               IFieldElement servInterReturnDate,
                                                               string msgKeynumber)
    {
      string serviceInterruptionReturnDateValue = servInterReturnDate.ValidateValue;
      var fieldElementServInterStartDates = module.GetFieldElements("FK101103");
      IFieldElement fieldElementServiceInterruptionStartDate;
      IFieldElement fieldElementServiceInterruptionReturnDate;
      int serviceInterruptionOccurrenceNumber = servInterReturnDate.OccurrenceNumber;
      foreach (var servInterStartDate in fieldElementServInterStartDates)
      {
        fieldElementServiceInterruptionStartDate = module.GetFieldElement("FK101104", servInterStartDate.OccurrenceNumber); // FK101104
        fieldElementServiceInterruptionReturnDate = module.GetFieldElement("FK101105", servInterStartDate.OccurrenceNumber); // FK101105
        if (servInterStartDate.OccurrenceNumber != servInterReturnDate.OccurrenceNumber
            && cCommonMethods.IsDate(fieldElementServiceInterruptionStartDate.ValidateValue)
            && cCommonMethods.IsDate(fieldElementServiceInterruptionReturnDate.ValidateValue)
            && cCommonMethods.IsDate(servInterReturnDate.ValidateValue)
            && cCommonMethods.DateDiffCompare(serviceInterruptionReturnDateValue, fieldElementServiceInterruptionStartDate.ValidateValue) <= 0
            && cCommonMethods.DateDiffCompare(serviceInterruptionReturnDateValue, fieldElementServiceInterruptionReturnDate.ValidateValue) >= 0)
        {
          // Only the tested return date and the FK101104 of its own occurrence are attached, and
          // 25B_000350 matches the not-applicable key used below.
          messages.Create("000350",
                          "25B_000350",
                          "",
                          0,
                          servInterReturnDate,
                          module.GetFieldElement("FK101104", serviceInterruptionOccurrenceNumber));
          return true;
        }
      }
      messages.AddNotApplicableMessageKey("25B_000350");
      return false;
    }

    /// <summary>
    /// For each occurrence, passes FK101107 together with FK101104, FK101105 and FK101106 of that
    /// same occurrence, and stops at the first message.
    /// </summary>
    public override void ServiceInterruption_25D_000020(IMessages messages, IModule module)
    {
      if (!IsDischarge(module.ModuleElement.ModuleID))
      {
        return;
      }

      var fieldElementServInterStartDates = module.GetFieldElements("FK101103");

      foreach (var fieldElementServInterStartDate in fieldElementServInterStartDates)
      {
        if (CheckServiceInterruption_25D_000020(messages,
                                                module.GetFieldElement("FK101107", fieldElementServInterStartDate.OccurrenceNumber), // FK101107
                                                module.GetFieldElement("FK101104", fieldElementServInterStartDate.OccurrenceNumber), //FK101104
                                                module.GetFieldElement("FK101105", fieldElementServInterStartDate.OccurrenceNumber), // FK101105
                                                module.GetFieldElement("FK101106", fieldElementServInterStartDate.OccurrenceNumber))) // FK101106
        {
          return;
        }
      }
    }

    /// <summary>
    /// Once any of FK101104, FK101105 or FK101106 in an occurrence has a value, FK101107 may only
    /// be blank, "0" or "1". For example, a filled start date with FK101107 set to "2" fires, while
    /// an occurrence where all three fields are empty is not tested.
    /// </summary>
    private bool CheckServiceInterruption_25D_000020(IMessages messages,
                                                     IFieldElement servInterTransferStatus,
                                                     IFieldElement servInterStartDate,
                                                     IFieldElement servInterReturnDate,
                                                     IFieldElement servInterReason)
    {

      string valueSIStatus = servInterTransferStatus.ValidateValue;

      string valueServInterStartDate = servInterStartDate.ValidateValue;
      string valueServInterReturnDate = servInterReturnDate.ValidateValue;
      string valueServInterReason = servInterReason.ValidateValue;

      if (valueServInterStartDate.Length > 0 ||
          valueServInterReturnDate.Length > 0 ||
          valueServInterReason.Length > 0)
      {
        if (valueSIStatus.Length > 0 &&
            valueSIStatus != "0" &&
            valueSIStatus != "1")
        {
          // This overload also passes the user header of the FK101107 field and attaches all four
          // fields. The 25D_000020 key is the same one added as not applicable below.
          messages.Create("VALREFEN_0_1",
                          "25D_000020",
                          servInterTransferStatus.FieldDetail.UserHeader,
                          0,
                          servInterTransferStatus,
                          servInterStartDate,
                          servInterReturnDate,
                          servInterReason);
          return true;
        }
      }

      messages.AddNotApplicableMessageKey("25D_000020");
      return false;
    }
  }
}
