/*
 * Applies the validation edits for the living-arrangement, informal-support and vocation fields of
 * one record module, and reports each edit's outcome through IMessages. Each override reads the
 * record type from module.ModuleElement.RecordElement, the module ID, or both, and returns early
 * when the edit does not apply. It then reads field elements by key and either hands them to a
 * shared checker from the base class or compares their ValidateValue strings inline. An edit that
 * fires calls messages.Create with its key and the fields involved; otherwise it calls
 * AddNotApplicableMessageKey. An early return records neither. The methods keep no state of their
 * own and read only the module passed in.
 */
using System;
using System.Collections.Generic;
using LORLANIX.ClassInterfaces;
using LORLANIX.Utility;
using LORLANIX.Common;

namespace LORLANIX.EditsRules
{
  public partial class VALREFEN_EditMethods2019 : VALREFEN_EditMethodsBase
  {
    #region Starting Point of Return

    #region 12. Transfer & Discharge Living Arrangements

    /// <summary>
    /// The section-12 000020 overrides run only for record type "AA". Any other type returns before
    /// a message or a not-applicable key is recorded. Each passes its own rule key, such as
    /// "12b_000020", so the shared value checker labels its result by field.
    /// </summary>
    public override void Family_12b_000020(IMessages messages, IModule module)
    {
      if (module.ModuleElement.RecordElement[eRecordSettingKey.RecordType] != "AA")
      {
        return;
      }
      var fieldElement = module.GetFieldElement("FK100312");
      CheckIsValidValue_000020_0_1_50_70(messages, "12b_000020", fieldElement);
    }

    public override void NonFamily_12c_000020(IMessages messages, IModule module)
    {
      if (module.ModuleElement.RecordElement[eRecordSettingKey.RecordType] != "AA")
      {
        return;
      }
      var fieldElement = module.GetFieldElement("FK100313", 1);
      CheckIsValidValue_000020_0_1_50_70(messages, "12c_000020", fieldElement);
    }
    
    public override void Paid_12d_000020(IMessages messages, IModule module)
    {
      if (module.ModuleElement.RecordElement[eRecordSettingKey.RecordType] != "AA")
      {
        return;
      }
      var fieldElement = module.GetFieldElement("FK100314", 1);
      CheckIsValidValue_000020_0_1_50_70(messages, "12d_000020", fieldElement);
    }
    
    public override void Alone_12e_000020(IMessages messages, IModule module)
    {
      if (module.ModuleElement.RecordElement[eRecordSettingKey.RecordType] != "AA")
      {
        return;
      }
      var fieldElement = module.GetFieldElement("FK100315", 1);
      CheckIsValidValue_000020_0_1_50_70(messages, "12e_000020", fieldElement);
    }
    
    public override void Facility_12f_000020(IMessages messages, IModule module)
    {
      if (module.ModuleElement.RecordElement[eRecordSettingKey.RecordType] != "AA")
      {
        return;
      }
      var fieldElement = module.GetFieldElement("FK100316", 1);
      CheckIsValidValue_000020_0_1_50_70(messages, "12f_000020", fieldElement);
    }

    public override void Other_12g_000020(IMessages messages, IModule module)
    {
      if (module.ModuleElement.RecordElement[eRecordSettingKey.RecordType] != "AA")
      {
        return;
      }
      var fieldElement = module.GetFieldElement("FK100317", 1);
      CheckIsValidValue_000020_0_1_50_70(messages, "12g_000020", fieldElement);
    }

    /// <summary>
    /// Chooses one list of living-situation fields by record type: the pre-hospital list for "AA",
    /// the post-hospital list for "DA", the follow-up list for "FA". The result depends on how many
    /// of those fields are blank. All-blank lists raise 000520 unless an exemption applies. Partly
    /// filled lists go to Check_Zeros_Ones_Neg50s_Neg70s, whose boolean result becomes the outcome.
    /// </summary>
    public override void HospitalLivingArrangements_000520(IMessages messages, IModule module)
    {
      var dischargeTrueReportPeriod = module.ModuleElement.RecordElement[eRecordSettingKey.RecordType];
      bool isThisAnEdit = false;
      bool doNotRunTheFirstIf = false;

      var moduleId = module.ModuleElement.ModuleID;

      List<IFieldElement> livingSituationFields = null;

      // For "AA", FK100902 equal to "4" marks the record exempt from the all-blank rule. Any other
      // FK100902 value leaves the flag false.
      if (dischargeTrueReportPeriod == "AA")
      {
        livingSituationFields = GetPreHospitalLivingArrangementsList(module);

        var patientAdmittedToTheHospitalWithAnotherFacilityId = module.GetFieldElement("FK100902").ValidateValue;

        if (patientAdmittedToTheHospitalWithAnotherFacilityId == "4")
        {
          doNotRunTheFirstIf = true;
        }
      }

      // For "DA", the exemption works the other way round. FK100915 values "1" and "2" keep the
      // all-blank rule in force, and every other value, blank included, sets the exemption.
      if (dischargeTrueReportPeriod == "DA")
      {
        livingSituationFields = GetPostHospitalLivingArrangementsList(module);
        var leavesAMA = module.GetFieldElement("FK100915").ValidateValue;

        if (leavesAMA != "1" && leavesAMA != "2")
        {
          doNotRunTheFirstIf = true;
        }
      }
      // "FA" has no exemption, so doNotRunTheFirstIf stays false and the all-blank rule always
      // applies here.
      if (dischargeTrueReportPeriod == "FA")
      {
        livingSituationFields = GetFollowUpHospitalLivingArrangementsList(module);
      }

      // This count drives every later branch. Equality with livingSituationFields.Count is how
      // "all blank" is tested throughout the method.
      int countOfBlankFields = GetCountOfBlankFieldElements(livingSituationFields);

      // The exemption only covers a fully blank list. Example: "AA" with FK100902 = "4" and one
      // field filled. The flag is cleared here, so the value check below still runs.
      if (doNotRunTheFirstIf && countOfBlankFields != livingSituationFields.Count)
      {
        doNotRunTheFirstIf = false;
      }
      // Reached when no exemption survives. Example: "DA", FK100915 = "1", every field blank, so
      // isThisAnEdit becomes true. With FK100915 = "5" and every field blank, the block is skipped
      // and isThisAnEdit stays false.
      if (!doNotRunTheFirstIf)
      {
        if (countOfBlankFields == livingSituationFields.Count)
        {
          isThisAnEdit = true;
        }
        else
        {
          isThisAnEdit = Check_Zeros_Ones_Neg50s_Neg70s(livingSituationFields);
        }
      }
      // This runs after the checks above and overrides them. VALREFEN034A and VALREFEN034B records never
      // raise 000520 for an all-blank list, whatever the transfer type or exemption. A partly
      // filled list is still judged by the value check.
      if (moduleId == eModuleID.None || moduleId == eModuleID.None)
      {
        if (countOfBlankFields == livingSituationFields.Count)
        {
          isThisAnEdit = false;
        }
      }

      // On failure the message carries every field of the chosen list, not only the offending
      // ones.
      if (isThisAnEdit)
      {
        messages.Create("000520", livingSituationFields.ToArray());
      }
      else
      {
        messages.AddNotApplicableMessageKey("000520");
      }
    }

    /// <summary>
    /// Hands the spouse field FK100311 and the alone field FK100315 to CheckSpouse_A_000520.
    /// Section 13 makes the same pairing with FK100411 and FK100415.
    /// </summary>
    public override void Spouse_12a_000520(IMessages messages, IModule module)
    {
      if (module.ModuleElement.RecordElement[eRecordSettingKey.RecordType] != "AA")
      {
        return;
      }
      var elementA = module.GetFieldElement("FK100311");
      var elementAlone = module.GetFieldElement("FK100315");
      CheckSpouse_A_000520(messages, "12a_000520", elementA, elementAlone);
    }

    /// <summary>
    /// The final null argument is the slot that the section-13 calls fill with FK100419. The
    /// section-12 calls have no such field to pass. The record type string is also forwarded, so
    /// the checker can tell which section it is judging.
    /// </summary>
    public override void Family_12b_000520(IMessages messages, IModule module)
    {
      var transferType = module.ModuleElement.RecordElement[eRecordSettingKey.RecordType];
      if (transferType != "AA")
      {
        return;
      }
      var elementFamily = module.GetFieldElement("FK100312");
      var elementAlone = module.GetFieldElement("FK100315");
      var elementFacility = module.GetFieldElement("FK100316");
      CheckFamily_B_000520("12b_000520", messages, transferType, elementFamily, elementAlone, elementFacility, null);
    }

    /// <summary>
    /// Same shape as Family_12b_000520: the subject field, then alone FK100315, facility FK100316,
    /// and null for the slot section 13 fills with FK100419.
    /// </summary>
    public override void NonFamily_12c_000520(IMessages messages, IModule module)
    {
      var transferType = module.ModuleElement.RecordElement[eRecordSettingKey.RecordType];
      if (transferType != "AA")
      {
        return;
      }
      var elementNonFamily = module.GetFieldElement("FK100313");
      var elementAlone = module.GetFieldElement("FK100315");
      var elementFacility = module.GetFieldElement("FK100316");
      CheckNonFamily_C_000520(messages, "12c_000520", transferType, elementNonFamily, elementAlone, elementFacility, null);
    }

    /// <summary>
    /// Same shape again, with paid FK100314 as the subject field.
    /// </summary>
    public override void Paid_12d_000520(IMessages messages, IModule module)
    {
      var transferType = module.ModuleElement.RecordElement[eRecordSettingKey.RecordType];
      if (transferType != "AA")
      {
        return;
      }
      var elementPaid = module.GetFieldElement("FK100314");
      var elementAlone = module.GetFieldElement("FK100315");
      var elementFacility = module.GetFieldElement("FK100316");
      CheckPaid_D_000520(messages, "12d_000520", transferType, elementPaid, elementAlone, elementFacility, null);
    }

    /// <summary>
    /// The alone rule needs the spouse, family, non-family and paid fields, FK100311 to FK100314,
    /// along with alone and facility. All are passed in that order to CheckAlone_E_000520.
    /// </summary>
    public override void Alone_12e_000520(IMessages messages, IModule module)
    {
      var transferType = module.ModuleElement.RecordElement[eRecordSettingKey.RecordType];
      if (transferType != "AA")
      {
        return;
      }
      var elementF = module.GetFieldElement("FK100311");
      var elementG = module.GetFieldElement("FK100312");
      var elementH = module.GetFieldElement("FK100313");
      var elementI = module.GetFieldElement("FK100314");
      var elementAlone = module.GetFieldElement("FK100315");
      var elementFacility = module.GetFieldElement("FK100316");
      CheckAlone_E_000520(messages, "12e_000520", transferType, elementF,
        elementG, elementH, elementI, elementAlone, elementFacility, null);
    }

    /// <summary>
    /// Like the alone rule, but the spouse field FK100311 is not passed. The checker receives
    /// family, non-family, paid, alone and facility, then null.
    /// </summary>
    public override void Facility_12f_000520(IMessages messages, IModule module)
    {
      var transferType = module.ModuleElement.RecordElement[eRecordSettingKey.RecordType];
      if (transferType != "AA")
      {
        return;
      }
      var elementG = module.GetFieldElement("FK100312");
      var elementH = module.GetFieldElement("FK100313");
      var elementI = module.GetFieldElement("FK100314");
      var elementAlone = module.GetFieldElement("FK100315");
      var elementFacility = module.GetFieldElement("FK100316");
      CheckFacility_F_000520(messages, "12f_000520", transferType, elementG,
        elementH, elementI, elementAlone, elementFacility, null);
    }

    /// <summary>
    /// The section-13 000020 overrides gate on IsDischarge(ModuleID) instead of the record type.
    /// They therefore run for any record type on a module that IsDischarge accepts. Non-discharge
    /// modules return without recording anything.
    /// </summary>
    public override void Spouse_13a_000020(IMessages messages, IModule module)
    {
      if (!IsDischarge(module.ModuleElement.ModuleID))
      {
        return;
      }
      var fieldElement = module.GetFieldElement("FK100411");
      CheckIsValidValue_000020_0_1_50_70(messages, "13a_000020", fieldElement);
    }
    
    public override void Family_13b_000020(IMessages messages, IModule module)
    {
      if (!IsDischarge(module.ModuleElement.ModuleID))
      {
        return;
      }
      var fieldElement = module.GetFieldElement("FK100412");
      CheckIsValidValue_000020_0_1_50_70(messages, "13b_000020", fieldElement);
    }

    public override void NonFamily_13c_000020(IMessages messages, IModule module)
    {
      if (!IsDischarge(module.ModuleElement.ModuleID))
      {
        return;
      }
      var fieldElement = module.GetFieldElement("FK100413");
      CheckIsValidValue_000020_0_1_50_70(messages, "13c_000020", fieldElement);
    }

    public override void Paid_13d_000020(IMessages messages, IModule module)
    {
      if (!IsDischarge(module.ModuleElement.ModuleID))
      {
        return;
      }
      var fieldElement = module.GetFieldElement("FK100414");
      CheckIsValidValue_000020_0_1_50_70(messages, "13d_000020", fieldElement);
    }

    public override void Alone_13e_000020(IMessages messages, IModule module)
    {
      if (!IsDischarge(module.ModuleElement.ModuleID))
      {
        return;
      }
      var fieldElement = module.GetFieldElement("FK100415");
      CheckIsValidValue_000020_0_1_50_70(messages, "13e_000020", fieldElement);
    }

    public override void Facility_13f_000020(IMessages messages, IModule module)
    {
      if (!IsDischarge(module.ModuleElement.ModuleID))
      {
        return;
      }
      var fieldElement = module.GetFieldElement("FK100416");
      CheckIsValidValue_000020_0_1_50_70(messages, "13f_000020", fieldElement);
    }

    public override void Other_13g_000020(IMessages messages, IModule module)
    {
      if (!IsDischarge(module.ModuleElement.ModuleID))
      {
        return;
      }
      var fieldElement = module.GetFieldElement("FK100417");
      CheckIsValidValue_000020_0_1_50_70(messages, "13g_000020", fieldElement);
    }

    public override void Transitional_13h_000020(IMessages messages, IModule module)
    {
      if (!IsDischarge(module.ModuleElement.ModuleID))
      {
        return;
      }
      var fieldElement = module.GetFieldElement("FK100418");
      CheckIsValidValue_000020_0_1_50_70(messages, "13h_000020", fieldElement);
    }
    public override void AcuteCare_13i_000020(IMessages messages, IModule module)
    {
      if (!IsDischarge(module.ModuleElement.ModuleID))
      {
        return;
      }
      var fieldElement = module.GetFieldElement("FK100419");
      CheckIsValidValue_000020_0_1_50_70(messages, "13i_000020", fieldElement);
    }

    /// <summary>
    /// Only the IsDischarge guard applies here. Unlike the other section-13 000520 overrides, there
    /// is no "DA" record-type check.
    /// </summary>
    public override void Spouse_13a_000520(IMessages messages, IModule module)
    {
      if (!IsDischarge(module.ModuleElement.ModuleID))
      {
        return;
      }
      var elementA = module.GetFieldElement("FK100411");
      var elementF = module.GetFieldElement("FK100415");
      CheckSpouse_A_000520(messages, "13a_000520", elementA, elementF);
    }

    /// <summary>
    /// The section-13 000520 overrides below need both a "DA" record type and a discharge module.
    /// They pass FK100419 into the last checker slot, where the section-12 versions pass null.
    /// </summary>
    public override void Family_13b_000520(IMessages messages, IModule module)
    {
      var dischargeTrueReportPeriod = module.ModuleElement.RecordElement[eRecordSettingKey.RecordType];
      if (dischargeTrueReportPeriod != "DA")
      {
        return;
      }
      if (!IsDischarge(module.ModuleElement.ModuleID))
      {
        return;
      }
      var elementG = module.GetFieldElement("FK100412");
      var elementF = module.GetFieldElement("FK100415");
      var elementFacility = module.GetFieldElement("FK100416");
      var elementK = module.GetFieldElement("FK100419");
      CheckFamily_B_000520("13b_000520", messages, dischargeTrueReportPeriod, elementG, elementF, elementFacility, elementK);
    }

    /// <summary>
    /// Mirrors NonFamily_12c_000520 with the FK1004xx keys. FK100419 fills the final slot.
    /// </summary>
    public override void NonFamily_13c_000520(IMessages messages, IModule module)
    {
      var dischargeTrueReportPeriod = module.ModuleElement.RecordElement[eRecordSettingKey.RecordType];
      if (dischargeTrueReportPeriod != "DA")
      {
        return;
      }
      if (!IsDischarge(module.ModuleElement.ModuleID))
      {
        return;
      }
      var elementNonFamily = module.GetFieldElement("FK100413");
      var elementAlone = module.GetFieldElement("FK100415");
      var elementFacility = module.GetFieldElement("FK100416");
      var elementHospice = module.GetFieldElement("FK100419");
      CheckNonFamily_C_000520(messages, "13c_000520", dischargeTrueReportPeriod, elementNonFamily, elementAlone, elementFacility, elementHospice);
    }

    /// <summary>
    /// Mirrors Paid_12d_000520 with the FK1004xx keys. FK100419 fills the final slot.
    /// </summary>
    public override void Paid_13d_000520(IMessages messages, IModule module)
    {
      var dischargeTrueReportPeriod = module.ModuleElement.RecordElement[eRecordSettingKey.RecordType];
      if (dischargeTrueReportPeriod != "DA")
      {
        return;
      }
      if (!IsDischarge(module.ModuleElement.ModuleID))
      {
        return;
      }
      var elementPaid = module.GetFieldElement("FK100414");
      var elementAlone = module.GetFieldElement("FK100415");
      var elementFacility = module.GetFieldElement("FK100416");
      var elementHospice = module.GetFieldElement("FK100419");
      CheckPaid_D_000520(messages, "13d_000520", dischargeTrueReportPeriod, elementPaid, elementAlone, elementFacility, elementHospice);
    }

    /// <summary>
    /// Passes all six arrangement fields FK100411 to FK100416 plus FK100419. FK100417 and FK100418
    /// are not part of this check.
    /// </summary>
    public override void Alone_13e_000520(IMessages messages, IModule module)
    {
      var dischargeTrueReportPeriod = module.ModuleElement.RecordElement[eRecordSettingKey.RecordType];
      if (dischargeTrueReportPeriod != "DA")
      {
        return;
      }
      if (!IsDischarge(module.ModuleElement.ModuleID))
      {
        return;
      }
      var elementSpouse = module.GetFieldElement("FK100411");
      var elementFamily = module.GetFieldElement("FK100412");
      var elementNonFamily = module.GetFieldElement("FK100413");
      var elementPaid = module.GetFieldElement("FK100414");
      var elementAlone = module.GetFieldElement("FK100415");
      var elementFacility = module.GetFieldElement("FK100416");
      var elementHospice = module.GetFieldElement("FK100419");
      CheckAlone_E_000520(messages, "13e_000520", dischargeTrueReportPeriod, elementSpouse, elementFamily,
        elementNonFamily, elementPaid, elementAlone, elementFacility, elementHospice);
    }

    /// <summary>
    /// Passes family through facility, without the spouse field, plus FK100419, matching the
    /// section-12 facility call apart from that last slot.
    /// </summary>
    public override void Facility_13f_000520(IMessages messages, IModule module)
    {
      var dischargeTrueReportPeriod = module.ModuleElement.RecordElement[eRecordSettingKey.RecordType];
      if (dischargeTrueReportPeriod != "DA")
      {
        return;
      }
      if (!IsDischarge(module.ModuleElement.ModuleID))
      {
        return;
      }
      var elementG = module.GetFieldElement("FK100412");
      var elementH = module.GetFieldElement("FK100413");
      var elementI = module.GetFieldElement("FK100414");
      var elementF = module.GetFieldElement("FK100415");
      var elementFacility = module.GetFieldElement("FK100416");
      var elementK = module.GetFieldElement("FK100419");
      CheckFacility_F_000520(messages, "13f_000520", dischargeTrueReportPeriod, elementG,
        elementH, elementI, elementF, elementFacility, elementK);
    }

    /// <summary>
    /// Checked inline, with no shared helper. The edit fires only when FK100418 is "1" and all
    /// eight other fields, FK100417 included, are exactly "0".
    /// </summary>
    public override void Transitional_13h_000520(IMessages messages, IModule module)
    {
      var dischargeTrueReportPeriod = module.ModuleElement.RecordElement[eRecordSettingKey.RecordType];
      if (dischargeTrueReportPeriod != "DA")
      {
        return;
      }
      if (!IsDischarge(module.ModuleElement.ModuleID))
      {
        return;
      }
      var spouse = module.GetFieldElement("FK100411");
      var family = module.GetFieldElement("FK100412");
      var nonFamily = module.GetFieldElement("FK100413");
      var paid = module.GetFieldElement("FK100414");
      var alone = module.GetFieldElement("FK100415");
      var facility = module.GetFieldElement("FK100416");
      var other = module.GetFieldElement("FK100417");
      var transitionalIs = module.GetFieldElement("FK100418");
      var acuteCare = module.GetFieldElement("FK100419");

      var spouseA = spouse.ValidateValue;
      var familyB = family.ValidateValue;
      var nonFamilyC = nonFamily.ValidateValue;
      var paidD = paid.ValidateValue;
      var aloneE = alone.ValidateValue;
      var facilityF = facility.ValidateValue;
      var otherG = other.ValidateValue;
      var transitionalH = transitionalIs.ValidateValue;
      var acuteCareI = acuteCare.ValidateValue;

      // The comparisons are exact string matches. Example: H = "1" and every other field "0"
      // raises 13h_000520. If spouse is blank, or "00", the test fails and only the not-applicable
      // key is recorded.
      if (transitionalH == "1" && spouseA == "0" && familyB == "0" && nonFamilyC == "0" && paidD == "0" && aloneE == "0" && facilityF == "0" && otherG == "0" && acuteCareI == "0")
      {
        // FK100418 is listed first, so the message leads with the transitional field, followed by
        // the eight it was compared with.
        messages.Create("13h_000520", new[] {transitionalIs, spouse, family, nonFamily, paid, alone, facility, other, acuteCare});
      }
      else
      {
        messages.AddNotApplicableMessageKey("13h_000520");
      }
    }

    /// <summary>
    /// The reverse pattern to the transitional rule. It fires when FK100419 is "1" and at least one
    /// of the seven other arrangement fields is not "0". FK100418 is not consulted.
    /// </summary>
    public override void AcuteCare_13i_000520(IMessages messages, IModule module)
    {
      var dischargeTrueReportPeriod = module.ModuleElement.RecordElement[eRecordSettingKey.RecordType];
      if (dischargeTrueReportPeriod != "DA")
      {
        return;
      }
      if (!IsDischarge(module.ModuleElement.ModuleID))
      {
        return;
      }
      var spouse = module.GetFieldElement("FK100411");
      var family = module.GetFieldElement("FK100412");
      var nonFamily = module.GetFieldElement("FK100413");
      var paid = module.GetFieldElement("FK100414");
      var alone = module.GetFieldElement("FK100415");
      var facility = module.GetFieldElement("FK100416");
      var other = module.GetFieldElement("FK100417");
      var acuteCare = module.GetFieldElement("FK100419");

      var spouseA = spouse.ValidateValue;
      var familyB = family.ValidateValue;
      var nonFamilyC = nonFamily.ValidateValue;
      var paidD = paid.ValidateValue;
      var aloneE = alone.ValidateValue;
      var facilityF = facility.ValidateValue;
      var otherG = other.ValidateValue;
      var acuteCareI = acuteCare.ValidateValue;

      // A blank field counts as "not 0". Example: acute care "1", spouse "", all others "0" raises
      // 13i_000520. Acute care "1" with all seven at "0" does not.
      if (acuteCareI == "1" && (spouseA != "0" || familyB != "0" || nonFamilyC != "0" || paidD != "0" || aloneE != "0" || facilityF != "0" || otherG != "0"))
      {
        messages.Create("13i_000520", new[] { acuteCare, spouse, family, nonFamily, paid, alone, facility, other });
      }
      else
      {
        messages.AddNotApplicableMessageKey("13i_000520");
      }
    }

    /// <summary>
    /// Cross-checks the single post-discharge code FK100216 against the facility flag FK100416, for
    /// "DA" discharge modules only.
    /// </summary>
    public override void PostDischargeLivingArrangements_13ai(IMessages messages, IModule module)
    {
      if (module.ModuleElement.RecordElement[eRecordSettingKey.RecordType] != "DA")
      {
        return;
      }
      if (!IsDischarge(module.ModuleElement.ModuleID))
      {
        return;
      }

      var fieldElement216 = module.GetFieldElement("FK100216");
      var fieldElement416 = module.GetFieldElement("FK100416");

      var hospitalDischargeLivingArrangementID = fieldElement216.ValidateValue;
      var facilityF = fieldElement416.ValidateValue;

      // Fires when FK100216 is one of "1", "2", "3", "6" or "7" and FK100416 is "1". Example: "6"
      // with "1" raises 13ai. "4", "5", "8", "9" or a blank FK100216 never raises, whatever the
      // facility flag says.
      if (new List<string> { "1", "2", "3", "6", "7" }.Contains(hospitalDischargeLivingArrangementID) && facilityF == "1")
      {
        messages.Create("13ai", new[] { fieldElement216, fieldElement416 });
      }
      else
      {
        messages.AddNotApplicableMessageKey("13ai");
      }
    }

    /// <summary>
    /// Applies only when FK100915 is "8". In that case every post-hospital arrangement field is
    /// expected to be blank.
    /// </summary>
    public override void PostDischargeLivingArrangements_13_001740(IMessages messages, IModule module)
    {
      if (module.ModuleElement.RecordElement[eRecordSettingKey.RecordType] != "DA")
      {
        return;
      }
      if (!IsDischarge(module.ModuleElement.ModuleID))
      {
        return;
      }

      List<IFieldElement> livingArrangements = null;

      var fieldElementLeavesAMA = module.GetFieldElement("FK100915").ValidateValue;

      if (fieldElementLeavesAMA.Length > 0 && fieldElementLeavesAMA == "8")
      {
        livingArrangements = GetPostHospitalLivingArrangementsList(module);

        // The first non-blank field ends the loop. The whole list goes into the message, and the
        // early return stops the not-applicable key from being added as well.
        foreach (var livingArrangement in livingArrangements)
        {
          if (livingArrangement.ValidateValue.Length > 0)
          {
            messages.Create("001740", livingArrangements.ToArray());
            return;
          }
        }
      }

      // Reached when FK100915 is not "8", or when every field in the list is blank.
      messages.AddNotApplicableMessageKey("001740");
    }

    /// <summary>
    /// Validates the single pre-hospital code FK100215 on "AA" records against the fixed list
    /// below. A blank value is always accepted.
    /// </summary>
    public override void PreHospitalLiving_14_000020(IMessages messages, IModule module)
    {
      if (module.ModuleElement.RecordElement[eRecordSettingKey.RecordType] != "AA")
      {
        return;
      }

      var fieldElement902 = module.GetFieldElement("FK100902");
      var fieldElement215 = module.GetFieldElement("FK100215");

      var typeOfAdmission = fieldElement902.ValidateValue;
      var preHospitalLivingArrangements = fieldElement215.ValidateValue;

      List<string> validValues = new List<string>()
      {
        "1",
        "2",
        "3",
        "4",
        "5",
        "6",
        "7",
        "8",
        "-50",
        "-70"
      };

      // FK100902 equal to "4" exempts the record completely. Membership is an exact string match,
      // so "01" or "-5" fails while "-50" passes.
      if (typeOfAdmission != "4" && preHospitalLivingArrangements.Length > 0 && !validValues.Contains(preHospitalLivingArrangements))
      {
        // This overload of Create also takes the "LIVSET_000020" key, the field's UserHeader
        // followed by a space, and 0, unlike the array-only calls elsewhere in the file.
        messages.Create("LIVSET_000020", "14_000020",
          fieldElement215.FieldDetail.UserHeader + " ", 0, new IFieldElement[] { fieldElement215 });
      }
      else
      {
        messages.AddNotApplicableMessageKey("14_000020");
      }
    }

    /// <summary>
    /// The facility field FK100316 is passed first and the pre-hospital code FK100215 second.
    /// PostDischarge_15_000530 keeps the same order with FK100416 and FK100216.
    /// </summary>
    public override void PreHospitalLiving_14_000530(IMessages messages, IModule module)
    {
      if (module.ModuleElement.RecordElement[eRecordSettingKey.RecordType] != "AA")
      {
        return;
      }

      var fieldElement316 = module.GetFieldElement("FK100316");
      var fieldElement215 = module.GetFieldElement("FK100215");
      CheckHospitalLiving_000530(messages, "14_000530", fieldElement316, fieldElement215);
    }

    /// <summary>
    /// Same pattern as the pre-hospital check, applied to FK100216 on "DA" records. Its valid list
    /// also accepts "9", and no admission-type exemption applies. The IsDischarge guard is not
    /// used.
    /// </summary>
    public override void PostDischarge_15_000020(IMessages messages, IModule module)
    {
      if (module.ModuleElement.RecordElement[eRecordSettingKey.RecordType] != "DA")
      {
        return;
      }

      var fieldElement216 = module.GetFieldElement("FK100216");

      var hospitalDischargeLivingArrangementID = fieldElement216.ValidateValue;

      var validValues = new List<string>()
      {
        "1",
        "2",
        "3",
        "4",
        "5",
        "6",
        "7",
        "8",
        "9",
        "-50",
        "-70"
      };

      // A blank value passes. A value outside the list, such as "10" or "0", raises 15_000020.
      if (hospitalDischargeLivingArrangementID.Length > 0 && !validValues.Contains(hospitalDischargeLivingArrangementID))
      {
        messages.Create("15_000020", new[] { fieldElement216 });
      }
      else
      {
        messages.AddNotApplicableMessageKey("15_000020");
      }
    }

    /// <summary>
    /// Reuses CheckHospitalLiving_000530, with the facility flag first and the post-discharge code
    /// second.
    /// </summary>
    public override void PostDischarge_15_000530(IMessages messages, IModule module)
    {
      if (module.ModuleElement.RecordElement[eRecordSettingKey.RecordType] != "DA")
      {
        return;
      }

      var fieldElement216 = module.GetFieldElement("FK100216");
      var fieldElement416 = module.GetFieldElement("FK100416");
      CheckHospitalLiving_000530(messages, "15_000530", fieldElement416, fieldElement216);
    }

    /// <summary>
    /// The single-field counterpart of 001740. When FK100915 is "8", any non-blank FK100216 raises
    /// 001750.
    /// </summary>
    public override void PostDischarge_15_001750(IMessages messages, IModule module)
    {
      var transferType = module.ModuleElement.RecordElement[eRecordSettingKey.RecordType];

      if (transferType != "DA")
      {
        return;
      }

      if (!IsDischarge(module.ModuleElement.ModuleID))
      {
        return;
      }

      var fieldElement216 = module.GetFieldElement("FK100216");
      var fieldElementLeavesAMA = module.GetFieldElement("FK100915");

      string postHospitalLivingArrangements = fieldElement216.ValidateValue;

      if (fieldElementLeavesAMA.ValidateValue == "8" && postHospitalLivingArrangements.Length > 0)
      {
        messages.Create("001750", new[] { fieldElementLeavesAMA, fieldElement216 });
      }
      else
      {
        messages.AddNotApplicableMessageKey("001750");
      }
    }

    /// <summary>
    /// Ties the post-discharge code to the end-of-episode reason in FK100916, on "DA" discharge
    /// modules.
    /// </summary>
    public override void PostDischarge_15_001760(IMessages messages, IModule module)
    {
      if (module.ModuleElement.RecordElement[eRecordSettingKey.RecordType] != "DA")
      {
        return;
      }
      if (!IsDischarge(module.ModuleElement.ModuleID))
      {
        return;
      }

      var fieldElement216 = module.GetFieldElement("FK100216");
      var fieldElement916 = module.GetFieldElement("FK100916");

      var postHospitalLivingArrangements = fieldElement216.ValidateValue;
      var endOfEpisodeReasonID = fieldElement916.ValidateValue;

      // The reason codes are two-digit strings, so "2" does not match "02". Example: reason "03"
      // with FK100216 "4" raises 001760, and so does a blank FK100216. Reason "03" with "9" does
      // not.
      if ((endOfEpisodeReasonID == "02" || endOfEpisodeReasonID == "03") && postHospitalLivingArrangements != "9")
      {
        messages.Create("001760", new[] { fieldElement216, fieldElement916 });
      }
      else
      {
        messages.AddNotApplicableMessageKey("001760");
      }
    }

    /// <summary>
    /// Runs for every record type and module, with no guard. A blank value passes, and anything
    /// other than "1" to "4" raises 16_000020.
    /// </summary>
    public override void InformalSupport_16_000020(IMessages messages, IModule module)
    {

      var fieldElement219 = module.GetFieldElement("FK100219");

      var validValues = new List<string>()
      {
        "1",
        "2",
        "3",
        "4"
      };

      var informalSupport24x7ID = fieldElement219.ValidateValue;

      if (informalSupport24x7ID.Length > 0 && !validValues.Contains(informalSupport24x7ID))
      {
        messages.Create("16_000020", new[] { fieldElement219 });
      }
      else
      {
        messages.AddNotApplicableMessageKey("16_000020");
      }
    }

    /// <summary>
    /// Fires when IsAgeGreaterThan13 returns false for the FK100208 and FK100908 values while
    /// FK100219 holds a value. The message lists FK100219, FK100208 and FK100908.
    /// </summary>
    public override void InformalSupport_16_001590(IMessages messages, IModule module)
    {
      var transferType = module.ModuleElement.RecordElement[eRecordSettingKey.RecordType];

      var fieldElement219 = module.GetFieldElement("FK100219");
      var fieldElement908 = module.GetFieldElement("FK100908");
      var fieldElement208 = module.GetFieldElement("FK100208");

      var patientDOB = fieldElement208.ValidateValue;
      var followUpPhoneAnswerType = fieldElement908.ValidateValue;

      var informalSoportId = fieldElement219.ValidateValue;


      // Blank FK100219 always gives not-applicable, whatever the age check returns.
      if (!IsAgeGreaterThan13(patientDOB, followUpPhoneAnswerType) && informalSoportId.Length > 0)
      {
        messages.Create("001590", new[] { fieldElement219, fieldElement208, fieldElement908 });
      }
      else
      {
        messages.AddNotApplicableMessageKey("001590");
      }
    }

    /// <summary>
    /// The informal-support counterpart of 001740 and 001750. FK100915 = "8" together with a
    /// non-blank FK100219 raises 001770.
    /// </summary>
    public override void InformalSupport_16_001770(IMessages messages, IModule module)
    {
      IFieldElement fieldElement219 = null;
      IFieldElement fieldElement915 = null;
      var transferType = module.ModuleElement.RecordElement[eRecordSettingKey.RecordType];

      fieldElement219 = module.GetFieldElement("FK100219");
      fieldElement915 = module.GetFieldElement("FK100915");

      // When FK100915 is not found, the method records only the not-applicable key.
      if (fieldElement915 != null)
      {
        var informalSoportId = fieldElement219.ValidateValue;
        var facilityF = fieldElement915.ValidateValue;

        if (facilityF == "8" && informalSoportId.Length > 0)
        {
          messages.Create("001770", new[] { fieldElement219, fieldElement915 });
          return;
        }
      }

      messages.AddNotApplicableMessageKey("001770");
    }

    /// <summary>
    /// The "17" rules are limited to "AA" records. They hand FK100611 and FK100612 to
    /// CheckVocationStatus_000020 under their own rule keys.
    /// </summary>
    public override void PaidFull_17a_000020(IMessages messages, IModule module)
    {
      if (module.ModuleElement.RecordElement[eRecordSettingKey.RecordType] != "AA")
      {
        return;
      }
      var fieldElement = module.GetFieldElement("FK100611");
      CheckVocationStatus_000020(messages, "17a_000020", fieldElement);
    }

    public override void PaidPart_17b_000020(IMessages messages, IModule module)
    {
      if (module.ModuleElement.RecordElement[eRecordSettingKey.RecordType] != "AA")
      {
        return;
      }
      var fieldElement = module.GetFieldElement("FK100612");
      CheckVocationStatus_000020(messages, "17b_000020", fieldElement);
    }

    #endregion 16/17/18. MED + INS + 15. PAYMENT SOURCE

    #endregion Starting Point of Return
  }
}
