/*
 * Implements a group of per-rule edit checks on one module of an assessment record. The rules
 * cover medication days, treatments, therapy days and minutes, visit and order counts, signature
 * and submission checks, pressure-relief items and discharge details. Each written-out check reads
 * field elements from the module by key and evaluates one condition. It then either calls
 * messages.Create with the rule code and the elements involved, or records the code with
 * AddNotApplicableMessageKey. Many checks first read the record's AssessmentType and return at
 * once when it is not an expected code, so for those records the rule is neither raised nor marked
 * not applicable. The simpler rules only pass field keys and the rule code to shared helper
 * methods.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Data.SqlClient;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.Utility;
using LORLANIX.DataAccess.Cache.LookUps;

namespace LORLANIX.EditsRules
{
  public partial class CCRS_EditMethods2018 : CCRS_EditMethodsBase
  {
    /// <summary>
    /// Each medication field has two rules that share one field key. This rule goes to the 0-to-7
    /// days helper, and the paired rule below sends the same key to the helper that expects zero
    /// days.
    /// </summary>
    public override void DaysReceivedAntidepressant_O4c_C1013(IMessages messages, IModule module)
    {
      NumberOfDaysTreatmentReceivedMustBeBetween0And7(messages, module, "FK201914", "O4c_C1013");
    }
    
    /// <summary>
    /// Uses the same FK201914 key as C1013 above, so one field value is tested by both the range
    /// rule and the zero-days rule.
    /// </summary>
    public override void DaysReceivedAntidepressant_O4c_C1165(IMessages messages, IModule module)
    {
      NumberOfDaysReceivingMedsShouldBeZero(messages, module, "FK201914", "O4c_C1165");
    }
    
    public override void DaysReceivedHypnotic_O4d_C1014(IMessages messages, IModule module)
    {
      NumberOfDaysTreatmentReceivedMustBeBetween0And7(messages, module, "FK201915", "O4d_C1014");
    }
    
    public override void DaysReceivedHypnotic_O4d_C1166(IMessages messages, IModule module)
    {
      NumberOfDaysReceivingMedsShouldBeZero(messages, module, "FK201915", "O4d_C1166");
    }
    
    public override void DaysReceivedDiuretic_O4e_C1015(IMessages messages, IModule module)
    {
      NumberOfDaysTreatmentReceivedMustBeBetween0And7(messages, module, "FK201916", "O4e_C1015");
    }
    
    public override void DaysReceivedDiuretic_O4e_C1167(IMessages messages, IModule module)
    {
      NumberOfDaysReceivingMedsShouldBeZero(messages, module, "FK201916", "O4e_C1167");
    }
    
    public override void DaysReceivedAnalgesic_O4f_C1016(IMessages messages, IModule module)
    {
      NumberOfDaysTreatmentReceivedMustBeBetween0And7(messages, module, "FK201917", "O4f_C1016");
    }
    
    public override void DaysReceivedAnalgesic_O4f_C1168(IMessages messages, IModule module)
    {
      NumberOfDaysReceivingMedsShouldBeZero(messages, module, "FK201917", "O4f_C1168");
    }
    
    /// <summary>
    /// Cross-checks a pair of treatment fields for FA records only. The message names both elements
    /// so each can be flagged.
    /// </summary>
    public override void Chemotherapy_P1aa_C1392(IMessages messages, IModule module)
    {
      // Any other assessment type returns before messages is touched, so no not-applicable key is
      // recorded for this rule on such records.
      if (module.ModuleElement.RecordElement[eRecordSettingKey.AssessmentType] != "FA")
        return;
      var p1aaElement = module.GetFieldElement("FK201346");
      var p1aaiElement = module.GetFieldElement("FK202004");
      // Raised when the first field holds exactly "0" and the second holds any other value. For
      // example, "0" and "1" raises P1aa_C1392, while "1" and "1" or "0" and "0" mark it not
      // applicable.
      if (cCommonMethods.GetFieldValidValue(p1aaElement) == "0" && cCommonMethods.GetFieldValidValue(p1aaiElement) != "0")
        messages.Create("P1aa_C1392", p1aaElement, p1aaiElement);
      else
        messages.AddNotApplicableMessageKey("P1aa_C1392");
    }

    /// <summary>
    /// Same shape as the chemotherapy rule, applied to FK201349 and FK202005 for FA records.
    /// </summary>
    public override void RenalDialysis_P1ab_C1393(IMessages messages, IModule module)
    {
      if (module.ModuleElement.RecordElement[eRecordSettingKey.AssessmentType] != "FA")
        return;
      var p1abElement = module.GetFieldElement("FK201349");
      var p1abiElement = module.GetFieldElement("FK202005");
      // Example: FK201349 "0" with FK202005 "2" raises P1ab_C1393; any first value other than "0"
      // is not applicable.
      if (cCommonMethods.GetFieldValidValue(p1abElement) == "0" && cCommonMethods.GetFieldValidValue(p1abiElement) != "0")
        messages.Create("P1ab_C1393", p1abElement, p1abiElement);
      else
        messages.AddNotApplicableMessageKey("P1ab_C1393");
    }

    /// <summary>
    /// Follows the same "0" versus non-"0" pattern as the two rules above, with the field keys
    /// given below.
    /// </summary>
    public override void Radiation_P1ah_C1394(IMessages messages, IModule module)
    {
      if (module.ModuleElement.RecordElement[eRecordSettingKey.AssessmentType] != "FA")
        return;
      var p1ahElement = module.GetFieldElement("FK201346");
      var p1ahiElement = module.GetFieldElement("FK202011");
      if (cCommonMethods.GetFieldValidValue(p1ahElement) == "0" && cCommonMethods.GetFieldValidValue(p1ahiElement) != "0")
        messages.Create("P1ah_C1394", p1ahElement, p1ahiElement);
      else
        messages.AddNotApplicableMessageKey("P1ah_C1394");
    }
    
    /// <summary>
    /// Each therapy type has four rules: a days range check on the days field, a minutes ceiling
    /// warning on the minutes field, and two rules that receive both the days key and the minutes
    /// key.
    /// </summary>
    public override void SpeechTherapyDays_P1baA_C1017(IMessages messages, IModule module)
    {
      NumberOfDaysTreatmentReceivedMustBeBetween0And7(messages, module, "FK202033", "P1baA_C1017");
    }

    /// <summary>
    /// Only the minutes field key is passed here; the 450-minute helper does not see the days
    /// value.
    /// </summary>
    public override void SpeechTherapyMinutes_P1baB_C1018(IMessages messages, IModule module)
    {
      TotalNumberOfMinutesReceivedTherapyShouldBLessThan450Warning(messages, module, "FK202034", "P1baB_C1018");
    }

    /// <summary>
    /// The days key comes first and the minutes key second; the same order is used for every
    /// therapy type below.
    /// </summary>
    public override void SpeechTherapyMinutes_P1baB_C1170(IMessages messages, IModule module)
    {
      TherapyMinutesNoMoreThan98(messages, module, "FK202033", "FK202034", "P1baB_C1170");
    }
    
    /// <summary>
    /// Shares the two keys of C1170 but goes to a different helper, so a single days/minutes pair
    /// is tested by both rules.
    /// </summary>
    public override void SpeechTherapyMinutes_P1baB_C1171(IMessages messages, IModule module)
    {
      TherapyMinutesMoreThan14(messages, module, "FK202033", "FK202034", "P1baB_C1171");
    }

    public override void OccupationalTherapyDays_P1bbA_C1019(IMessages messages, IModule module)
    {
      NumberOfDaysTreatmentReceivedMustBeBetween0And7(messages, module, "FK202035", "P1bbA_C1019");
    }

    public override void OccupationalTherapyMinutes_P1bbB_C1020(IMessages messages, IModule module)
    {
      TotalNumberOfMinutesReceivedTherapyShouldBLessThan450Warning(messages, module, "FK202036", "P1bbB_C1020");
    }

    public override void OccupationalTherapyMinutes_P1bbB_C1172(IMessages messages, IModule module)
    {
      TherapyMinutesNoMoreThan98(messages, module, "FK202035", "FK202036", "P1bbB_C1172");
    }
    
    public override void OccupationalTherapyMinutes_P1bbB_C1173(IMessages messages, IModule module)
    {
      TherapyMinutesMoreThan14(messages, module, "FK202035", "FK202036", "P1bbB_C1173");
    }

    public override void PhysicalTherapyDays_P1bcA_C1021(IMessages messages, IModule module)
    {
      NumberOfDaysTreatmentReceivedMustBeBetween0And7(messages, module, "FK202037", "P1bcA_C1021");
    }

    public override void PhysicalTherapyMinutes_P1bcB_C1022(IMessages messages, IModule module)
    {
      TotalNumberOfMinutesReceivedTherapyShouldBLessThan450Warning(messages, module, "FK202038", "P1bcB_C1022");
    }

    public override void PhysicalTherapyMinutes_P1bcB_C1174(IMessages messages, IModule module)
    {
      TherapyMinutesNoMoreThan98(messages, module, "FK202037", "FK202038", "P1bcB_C1174");
    }
    
    public override void PhysicalTherapyMinutes_P1bcB_C1175(IMessages messages, IModule module)
    {
      TherapyMinutesMoreThan14(messages, module, "FK202037", "FK202038", "P1bcB_C1175");
    }

    public override void RespiratoryTherapyDays_P1bdA_C1023(IMessages messages, IModule module)
    {
      NumberOfDaysTreatmentReceivedMustBeBetween0And7(messages, module, "FK202039", "P1bdA_C1023");
    }

    /// <summary>
    /// Respiratory therapy minutes go to the 840-minute warning helper rather than the 450-minute
    /// one used for speech, occupational, physical and psychological therapy.
    /// </summary>
    public override void RespiratoryTherapyMinutes_P1bdB_C1024(IMessages messages, IModule module)
    {
      TherapyMinutesMoreThan840Warning(messages, module, "FK202040", "P1bdB_C1024");
    }

    public override void RespiratoryTherapyMinutes_P1bdB_C1176(IMessages messages, IModule module)
    {
      TherapyMinutesNoMoreThan98(messages, module, "FK202039", "FK202040", "P1bdB_C1176");
    }
    
    public override void RespiratoryTherapyMinutes_P1bdB_C1177(IMessages messages, IModule module)
    {
      TherapyMinutesMoreThan14(messages, module, "FK202039", "FK202040", "P1bdB_C1177");
    }

    public override void PsychologicalTherapyDays_P1beA_C1025(IMessages messages, IModule module)
    {
      NumberOfDaysTreatmentReceivedMustBeBetween0And7(messages, module, "FK202041", "P1beA_C1025");
    }

    public override void PsychologicalTherapyMinutes_P1beB_C1026(IMessages messages, IModule module)
    {
      TotalNumberOfMinutesReceivedTherapyShouldBLessThan450Warning(messages, module, "FK202042", "P1beB_C1026");
    }

    public override void PsychologicalTherapyMinutes_P1beB_C1178(IMessages messages, IModule module)
    {
      TherapyMinutesNoMoreThan98(messages, module, "FK202041", "FK202042", "P1beB_C1178");
    }
    
    public override void PsychologicalTherapyMinutes_P1beB_C1179(IMessages messages, IModule module)
    {
      TherapyMinutesMoreThan14(messages, module, "FK202041", "FK202042", "P1beB_C1179");
    }

    public override void RecreationTherapyDays_P1bfA_C1027(IMessages messages, IModule module)
    {
      NumberOfDaysTreatmentReceivedMustBeBetween0And7(messages, module, "FK202043", "P1bfA_C1027");
    }

    /// <summary>
    /// Recreation therapy also uses the 840-minute warning, like respiratory therapy.
    /// </summary>
    public override void RecreationTherapyMinutes_P1bfB_C1028(IMessages messages, IModule module)
    {
      TherapyMinutesMoreThan840Warning(messages, module, "FK202044", "P1bfB_C1028");
    }

    public override void RecreationTherapyMinutes_P1bfB_C1180(IMessages messages, IModule module)
    {
      TherapyMinutesNoMoreThan98(messages, module, "FK202043", "FK202044", "P1bfB_C1180");
    }
    
    public override void RecreationTherapyMinutes_P1bfB_C1181(IMessages messages, IModule module)
    {
      TherapyMinutesMoreThan14(messages, module, "FK202043", "FK202044", "P1bfB_C1181");
    }

    /// <summary>
    /// Each nursing rehabilitation item has only the 0-to-7 days rule, with one field key per item
    /// and no minutes field.
    /// </summary>
    public override void NursingRehabRangeMotionPassive_P3a_C1029(IMessages messages, IModule module)
    {
      NumberOfDaysTreatmentReceivedMustBeBetween0And7(messages, module, "FK202062", "P3a_C1029");
    }

    public override void NursingRehabRangeMotionActive_P3b_C1030(IMessages messages, IModule module)
    {
      NumberOfDaysTreatmentReceivedMustBeBetween0And7(messages, module, "FK202063", "P3b_C1030");
    }

    public override void NursingRehabSplintBraceAssistance_P3c_C1031(IMessages messages, IModule module)
    {
      NumberOfDaysTreatmentReceivedMustBeBetween0And7(messages, module, "FK202064", "P3c_C1031");
    }

    public override void NursingRehabBedMobility_P3d_C1032(IMessages messages, IModule module)
    {
      NumberOfDaysTreatmentReceivedMustBeBetween0And7(messages, module, "FK202065", "P3d_C1032");
    }

    public override void NursingRehabTransfer_P3e_C1033(IMessages messages, IModule module)
    {
      NumberOfDaysTreatmentReceivedMustBeBetween0And7(messages, module, "FK202066", "P3e_C1033");
    }

    public override void NursingRehabWalking_P3f_C1034(IMessages messages, IModule module)
    {
      NumberOfDaysTreatmentReceivedMustBeBetween0And7(messages, module, "FK202067", "P3f_C1034");
    }

    public override void NursingRehabDressingGrooming_P3g_C1035(IMessages messages, IModule module)
    {
      NumberOfDaysTreatmentReceivedMustBeBetween0And7(messages, module, "FK202068", "P3g_C1035");
    }

    public override void NursingRehabEatingSwallowing_P3h_C1036(IMessages messages, IModule module)
    {
      NumberOfDaysTreatmentReceivedMustBeBetween0And7(messages, module, "FK202069", "P3h_C1036");
    }

    public override void NursingRehabAmputationProsthesisCare_P3i_C1037(IMessages messages, IModule module)
    {
      NumberOfDaysTreatmentReceivedMustBeBetween0And7(messages, module, "FK202070", "P3i_C1037");
    }

    public override void NursingRehabCommunication_P3j_C1038(IMessages messages, IModule module)
    {
      NumberOfDaysTreatmentReceivedMustBeBetween0And7(messages, module, "FK202071", "P3j_C1038");
    }

    public override void NursingRehabOther_P3k_C1039(IMessages messages, IModule module)
    {
      NumberOfDaysTreatmentReceivedMustBeBetween0And7(messages, module, "FK202072", "P3k_C1039");
    }

    /// <summary>
    /// Flags a count above 4 in FK202092 on FA records.
    /// </summary>
    public override void HospitalStays_P5_C1040(IMessages messages, IModule module)
    {
      if (module.ModuleElement.RecordElement[eRecordSettingKey.AssessmentType] != "FA")
        return;
      var e = module.GetFieldElement("FK202092");
      // Starts at 0, so a blank or non-numeric answer counts as zero, stays under the threshold
      // and is marked not applicable.
      int p5Value = 0;
      if (cCommonMethods.IsNumber(cCommonMethods.GetFieldValidValue(e)))
        p5Value = cCommonMethods.ParseInteger(cCommonMethods.GetFieldValidValue(e));
      // Example: "5" parses to 5 and raises P5_C1040; "4" is the highest value accepted.
      if (p5Value > 4)
        messages.Create("P5_C1040", e);
      else
        messages.AddNotApplicableMessageKey("P5_C1040");
    }

    /// <summary>
    /// Same pattern as the hospital stays rule, with a threshold of 6 on FK202093.
    /// </summary>
    public override void EmergencyRoomVisits_P6_C1041(IMessages messages, IModule module)
    {
      if (module.ModuleElement.RecordElement[eRecordSettingKey.AssessmentType] != "FA")
        return;
      var e = module.GetFieldElement("FK202093");
      int p6Value = 0;
      if (cCommonMethods.IsNumber(cCommonMethods.GetFieldValidValue(e)))
        p6Value = cCommonMethods.ParseInteger(cCommonMethods.GetFieldValidValue(e));
      // Example: "7" raises P6_C1041, while "6" or a non-numeric value (treated as 0) is not
      // applicable.
      if (p6Value > 6)
        messages.Create("P6_C1041", e);
      else
        messages.AddNotApplicableMessageKey("P6_C1041");
    }

    /// <summary>
    /// Unlike the rules above, this one runs for both QA and FA records.
    /// </summary>
    public override void PhysicianVisits_P7_C1042(IMessages messages, IModule module)
    {
      string rat = module.ModuleElement.RecordElement[eRecordSettingKey.AssessmentType];
      if (rat != "QA" && rat != "FA")
        return;
      var e = module.GetFieldElement("FK202094");
      int p7Value = 0;
      if (cCommonMethods.IsNumber(cCommonMethods.GetFieldValidValue(e)))
        p7Value = cCommonMethods.ParseInteger(cCommonMethods.GetFieldValidValue(e));
      // The accepted range is 0 through 14. For example, "15" raises P7_C1042, while a non-numeric
      // answer falls back to 0 and is accepted.
      if (p7Value < 0 || p7Value > 14)
        messages.Create("P7_C1042", e);
      else
        messages.AddNotApplicableMessageKey("P7_C1042");
    }

    /// <summary>
    /// Same range rule as physician visits (0 through 14, QA and FA), applied to FK202095.
    /// </summary>
    public override void PhysicianOrders_P8_C1043(IMessages messages, IModule module)
    {
      string rat = module.ModuleElement.RecordElement[eRecordSettingKey.AssessmentType];
      if (rat != "QA" && rat != "FA")
        return;
      var e = module.GetFieldElement("FK202095");
      int p8Value = 0;
      if (cCommonMethods.IsNumber(cCommonMethods.GetFieldValidValue(e)))
        p8Value = cCommonMethods.ParseInteger(cCommonMethods.GetFieldValidValue(e));
      if (p8Value < 0 || p8Value > 14)
        messages.Create("P8_C1043", e);
      else
        messages.AddNotApplicableMessageKey("P8_C1043");
    }

    /// <summary>
    /// Compares two date fields on QA and FA records.
    /// </summary>
    public override void DateAssessmentSignedComplete_R2b_C1182(IMessages messages, IModule module)
    {
      string rat = module.ModuleElement.RecordElement[eRecordSettingKey.AssessmentType];
      if (rat != "QA" && rat != "FA")
        return;
      var r2bElement = module.GetFieldElement("FK200208");
      var xElement = module.GetFieldElement("FK202303");
      // Both values must pass IsDate; if either is blank or not a date, the rule is marked not
      // applicable rather than raised.
      if (cCommonMethods.IsDate(cCommonMethods.GetFieldValidValue(r2bElement)) && cCommonMethods.IsDate(cCommonMethods.GetFieldValidValue(xElement)))
      {
        // Raised when DateDiffYears, given the R2b date first and the FK202303 date second,
        // returns a negative number.
        if (cCommonMethods.DateDiffYears(cCommonMethods.GetFieldValidValue(r2bElement), cCommonMethods.GetFieldValidValue(xElement)) < 0)
          messages.Create("R2b_C1182", r2bElement, xElement);
        else
          messages.AddNotApplicableMessageKey("R2b_C1182");
      }
      else
        messages.AddNotApplicableMessageKey("R2b_C1182");
    }

    /// <summary>
    /// Picks the submission-type field key by assessment type, then checks it against FK200153.
    /// </summary>
    public override void SubmissionType_Y3_C1344(IMessages messages, IModule module)
    {
      string rat = module.ModuleElement.RecordElement[eRecordSettingKey.AssessmentType];
      if (rat != "QA" && rat != "FA")
        return;
      // The early return admits only QA and FA, so one of the two assignments below always runs
      // and y3Key is never empty when the element is fetched.
      string y3Key = "";
      if (rat == "QA")
        y3Key = "FK200158";
      if (rat == "FA")
        y3Key = "FK200151";
      IFieldElement eY3 = module.GetFieldElement(y3Key);
      var b3Element = module.GetFieldElement("FK200153");
      // Submission values "4" and "10" require FK200153 to be "C". Any other FK200153 value raises
      // Y3_C1344, and the message attaches only the submission element.
      if (cCommonMethods.GetFieldValidValue(eY3) == "4" || cCommonMethods.GetFieldValidValue(eY3) == "10")
      {
        if (cCommonMethods.GetFieldValidValue(b3Element) != "C")
          messages.Create("Y3_C1344", eY3);
        else
          messages.AddNotApplicableMessageKey("Y3_C1344");
      }
      else
        messages.AddNotApplicableMessageKey("Y3_C1344");
    }

    /// <summary>
    /// Checks that when any M5a item is set, at least one M5c item is also set; it runs on QA
    /// records only.
    /// </summary>
    public override void PressureRelieving_M5a_M5c_C1268(IMessages messages, IModule module)
    {
      if (module.ModuleElement.RecordElement[eRecordSettingKey.AssessmentType] != "QA")
        return;
      IFieldElement m5aAnyUnavoidableElement = module.GetFieldElement("FK201703");
      IFieldElement m5aPositioningElement = module.GetFieldElement("FK201704");
      IFieldElement m5aSpecialBeddingElement = module.GetFieldElement("FK201705");
      IFieldElement m5aCushionsElement = module.GetFieldElement("FK201706");
      IFieldElement m5cWithUnavoidableElement = module.GetFieldElement("FK201753");
      IFieldElement m5cWithoutUnavoidableElement = module.GetFieldElement("FK201754");
      IFieldElement m5cNonApplElement = module.GetFieldElement("FK201755");

      // Sums the four M5a item values and the three M5c item values. For example, M5a values
      // 1,0,1,0 give 2, and M5c values 0,0,0 give 0, which raises the rule with all seven elements
      // attached.
      int m5a = cCommonMethods.ParseInteger(cCommonMethods.GetFieldValidValue(m5aAnyUnavoidableElement)) + cCommonMethods.ParseInteger(cCommonMethods.GetFieldValidValue(m5aPositioningElement)) + cCommonMethods.ParseInteger(cCommonMethods.GetFieldValidValue(m5aSpecialBeddingElement)) + cCommonMethods.ParseInteger(cCommonMethods.GetFieldValidValue(m5aCushionsElement));
      int m5c = cCommonMethods.ParseInteger(cCommonMethods.GetFieldValidValue(m5cWithUnavoidableElement)) + cCommonMethods.ParseInteger(cCommonMethods.GetFieldValidValue(m5cWithoutUnavoidableElement)) + cCommonMethods.ParseInteger(cCommonMethods.GetFieldValidValue(m5cNonApplElement));

      // A zero M5a sum means nothing needs checking, so the rule is not applicable whatever M5c
      // holds.
      if (m5a > 0)
      {
        if (m5c == 0)
          messages.Create("M5a_M5c_C1268", m5aAnyUnavoidableElement, m5aPositioningElement, m5aSpecialBeddingElement, m5aCushionsElement, m5cWithUnavoidableElement, m5cWithoutUnavoidableElement, m5cNonApplElement);
        else
          messages.AddNotApplicableMessageKey("M5a_M5c_C1268");
      }
      else
        messages.AddNotApplicableMessageKey("M5a_M5c_C1268");
    }

    /// <summary>
    /// Compares the FK202223 date (deathElement) with the R2 date on DC records only.
    /// </summary>
    public override void DischargeDate_R4_C1329(IMessages messages, IModule module)
    {
      if (module.ModuleElement.RecordElement[eRecordSettingKey.AssessmentType] != "DC")
        return;
      var r2Element = module.GetFieldElement("FK200302");
      var deathElement = module.GetFieldElement("FK202223");
      // Both dates must be valid; each missing date takes its own not-applicable branch, and both
      // branches record the same key.
      if (cCommonMethods.IsDate(cCommonMethods.GetFieldValidValue(deathElement)))
      {
        if (cCommonMethods.IsDate(cCommonMethods.GetFieldValidValue(r2Element)))
        {
          // Raised only when DateDiffCompare, given the deathElement date first and the R2 date
          // second, returns exactly 1; any other result is not applicable.
          if (cCommonMethods.DateDiffCompare(cCommonMethods.GetFieldValidValue(deathElement), cCommonMethods.GetFieldValidValue(r2Element)) == 1)
            messages.Create("R4_C1329", r2Element, deathElement);
          else
            messages.AddNotApplicableMessageKey("R4_C1329");
        }
        else
          messages.AddNotApplicableMessageKey("R4_C1329");
      }
      else
        messages.AddNotApplicableMessageKey("R4_C1329");
    }
    
    /// <summary>
    /// Discharge rule whose condition lives in Check_C1330 and takes the whole module.
    /// </summary>
    public override void DischargeDate_R4_C1330(IMessages messages, IModule module)
    {
      if (module.ModuleElement.RecordElement[eRecordSettingKey.AssessmentType] != "DC")
        return;
      // The two elements are fetched again only to attach them to the message when Check_C1330
      // returns true.
      if (Check_C1330(module))
        messages.Create("R4_C1330", module.GetFieldElement("FK200302"), module.GetFieldElement("FK202223"));
      else
        messages.AddNotApplicableMessageKey("R4_C1330");
    }
    
    /// <summary>
    /// Combines an A3 code with the gap in days between the R2 date and the deathElement date on DC
    /// records.
    /// </summary>
    public override void DischargeDate_R4_C1364(IMessages messages, IModule module)
    {
      if (module.ModuleElement.RecordElement[eRecordSettingKey.AssessmentType] != "DC")
        return;
      IFieldElement a3Element = module.GetFieldElement("FK200152");
      IFieldElement deathElement = module.GetFieldElement("FK202223");
      IFieldElement r2Element = module.GetFieldElement("FK200302");
      if (cCommonMethods.IsDate(cCommonMethods.GetFieldValidValue(deathElement)) && cCommonMethods.IsDate(cCommonMethods.GetFieldValidValue(r2Element)))
      {
        // Requires A3 to be "8" and DateDiffDays from the R2 date to the deathElement date to
        // exceed 14; a returned 15 raises R4_C1364, a returned 14 does not.
        if (cCommonMethods.GetFieldValidValue(a3Element) == "8" && cCommonMethods.DateDiffDays(cCommonMethods.GetFieldValidValue(r2Element), cCommonMethods.GetFieldValidValue(deathElement)) > 14)
          messages.Create("R4_C1364", r2Element, deathElement, a3Element);
        else
          messages.AddNotApplicableMessageKey("R4_C1364");
      }
      else
        messages.AddNotApplicableMessageKey("R4_C1364");
    }
    
    /// <summary>
    /// Checks the deathElement date against the expiration date that the lookup table gives for the
    /// selected benefit period issue code.
    /// </summary>
    public override void DischargeDate_C1404(IMessages messages, IModule module)
    {
      if (module.ModuleElement.RecordElement[eRecordSettingKey.AssessmentType] != "DC")
        return;
      IFieldElement deathElement = module.GetFieldElement("FK202223");
      IFieldElement benefitPeriodIssueElement = module.GetFieldElement("FK200140");
      // This raw value is the key matched against ValidateCode in the cached lookup rows below.
      string benefitPeriodIssue = cCommonMethods.GetFieldValidValue(benefitPeriodIssueElement);
      
      // Get the expiration date for the selected benefit period issue value
      var benefitPeriodExpirationDate = CachedLookUps.GetInstance().LookUpINSTLookUpTable.Rows
        .WhereEquals(r => r.ValidateCode, benefitPeriodIssue)
        .Where(r => !string.IsNullOrWhiteSpace(r.ValidTo.ToString()))
        .Select(r => r.ValidTo)
        .FirstOrDefault();
      
      // If no row has that code and a non-blank ValidTo, FirstOrDefault yields the default value,
      // and whether the rule runs then depends on how that value converts and whether it passes
      // the IsDate check below.
      string benefitPeriodExpirationDateIso = cCommonMethods.GetDateTimeFormatISO(benefitPeriodExpirationDate);
      // The expiration date goes through ISO text so it can use the same IsDate and DateDiffYears
      // helpers as the field values.
      if (cCommonMethods.IsDate(cCommonMethods.GetFieldValidValue(deathElement)) && cCommonMethods.IsDate(benefitPeriodExpirationDateIso))
      {
        // Raised when DateDiffYears from the deathElement date to the expiration date is negative.
        // The message attaches the death and issue fields, since the table date has no field
        // element.
        if (cCommonMethods.DateDiffYears(cCommonMethods.GetFieldValidValue(deathElement), benefitPeriodExpirationDateIso) < 0)
          messages.Create("R4_C1404", deathElement, benefitPeriodIssueElement);
        else
          messages.AddNotApplicableMessageKey("R4_C1404");
      }
      else
        messages.AddNotApplicableMessageKey("R4_C1404");
    }
    
    /// <summary>
    /// Relates the destination code in FK202221 to the facility number in FK202222 on DC records.
    /// </summary>
    public override void DischToFacilityNumber_R3b_C1183(IMessages messages, IModule module)
    {
      if (module.ModuleElement.RecordElement[eRecordSettingKey.AssessmentType] != "DC")
        return;
      IFieldElement a21Element = module.GetFieldElement("FK202221");
      IFieldElement facilityNumberElement = module.GetFieldElement("FK202222");
      // Only destination codes "10" and "11" are examined; for them a non-empty facility number
      // raises R3b_C1183.
      if (cCommonMethods.GetFieldValidValue(a21Element) == "10" || cCommonMethods.GetFieldValidValue(a21Element) == "11")
      {
        if (cCommonMethods.GetFieldValidValue(facilityNumberElement).Length > 0)
          messages.Create("R3b_C1183", a21Element, facilityNumberElement);
        else
          messages.AddNotApplicableMessageKey("R3b_C1183");
      }
      else
        messages.AddNotApplicableMessageKey("R3b_C1183");
    }
    
    /// <summary>
    /// Mirror rule: for destinations 1 through 7 the facility number must be present.
    /// </summary>
    public override void DischToFacilityNumber_R3b_C1184(IMessages messages, IModule module)
    {
      if (module.ModuleElement.RecordElement[eRecordSettingKey.AssessmentType] != "DC")
        return;
      IFieldElement a21Element = module.GetFieldElement("FK202221");
      IFieldElement facilityNumberElement = module.GetFieldElement("FK202222");
      // For these codes a blank facility number raises R3b_C1184. Every other combination,
      // including codes "10" and "11", is marked not applicable here.
      List<string> destinationCodes = new List<string> { "1", "2", "3", "4", "5", "6", "7" };
      if (destinationCodes.Contains(cCommonMethods.GetFieldValidValue(a21Element)) && cCommonMethods.GetFieldValidValue(facilityNumberElement).Length == 0)
        messages.Create("R3b_C1184", a21Element, facilityNumberElement);
      else
        messages.AddNotApplicableMessageKey("R3b_C1184");
    }
  }
}
