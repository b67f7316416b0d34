/*
 * Registers validation edits for the pain, general condition, self-reported health, substance use,
 * height and weight, nutrition, oral, skin and activity items. Each private method takes a parent
 * IEdits and makes one or more EditFactoryHelpers.Subscribe calls. Each call passes the class's
 * shared module field, that parent, a string edit code, and a lambda that picks the check member
 * on IRRS_LTC_EditMethodsBase. Every call here uses the same Irrs_LTC_Edit and
 * IRRS_LTC_EditMethodsBase type arguments, so the calls differ only in code and selected member.
 * No method here checks any data itself: what runs, and when, is decided by Subscribe and the
 * selected members.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.EditsRules;

public partial class Irrs_LTC_EditsFactory : IEditsFactory
{
  #region Q1: Pain
  /// <summary>
  /// Attaches three edits to the J5b parent: the _ValidValues edit first, then the numbered edits
  /// 0227 and 0232. The code string is what Subscribe receives as the edit's key. The lambda only
  /// names the member and is not invoked in this method.
  /// </summary>
  private void Pain_Intensity(IEdits parent)
  {
    EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(
            module, parent, "IRRS_0_Thru_4_J5b",
            edits => edits.Pain_Intensity_J5b_ValidValues);

     EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(
         module, parent, "IRRS_0227",
         edits => edits.PainIntensity_J5b_0227);

     EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(
         module, parent, "IRRS_0232",
         edits => edits.PainIntensity_J5b_0232);
    }
  /// <summary>
  /// Same shape as Pain_Intensity, applied to J5c. The _ValidValues edit comes first, followed by
  /// numbered edits 0235 and 0236.
  /// </summary>
  private void Pain_Consistency(IEdits parent)
  {
    EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(
            module, parent, "IRRS_0_Thru_3_J5c",
            edits => edits.Pain_Consistency_J5c_ValidValues);

    EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(
        module, parent, "IRRS_0235",
        edits => edits.PainConsistency_J5c_0235);

    EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(
        module, parent, "IRRS_0236",
        edits => edits.PainConsistency_J5c_0236);
  }
  /// <summary>
  /// The 0307 edit selects BreakthroughPain_J5d_0307, whose words are in a different order from
  /// PainBreakthrough_J5d_0237. Any rename on IRRS_LTC_EditMethodsBase must follow each member name
  /// as it is actually declared.
  /// </summary>
  private void Pain_Breakthrough(IEdits parent)
  {
    EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(
            module, parent, "IRRS_0_1_J5d",
            edits => edits.Pain_Breakthrough_J5d_ValidValues);

    EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(
        module, parent, "IRRS_0237",
        edits => edits.PainBreakthrough_J5d_0237);

    EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(
        module, parent, "IRRS_0307",
        edits => edits.BreakthroughPain_J5d_0307);
    }
  /// <summary>
  /// J5e gets one _ValidValues edit and a single numbered edit, 0238. That is fewer numbered edits
  /// than the other pain items.
  /// </summary>
  private void Pain_Control(IEdits parent)
  {
    EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(
            module, parent, "IRRS_0_Thru_5_J5e",
            edits => edits.Pain_Control_J5e_ValidValues);

    EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(
        module, parent, "IRRS_0238",
        edits => edits.PainControl_J5e_0238);
  }
  #endregion
  #region Q2: General Medical Conditions
  /// <summary>
  /// Each Q2 method registers only a _ValidValues edit. No numbered edit ties J6a, J6b or J6c to
  /// each other in this class.
  /// </summary>
  private void Cond_Dx_Unstable(IEdits parent)
  {
    EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(
            module, parent, "IRRS_0_1_J6a",
            edits => edits.Cond_Dx_Unstable_J6a_ValidValues);
  }
  private void AcuteEpisodeOrFlareUp(IEdits parent)
  {
    EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(
            module, parent, "IRRS_0_1_J6b",
            edits => edits.AcuteEpisodeOrFlareUp_J6b_ValidValues);
  }
  private void EndStageDisease(IEdits parent)
  {
    EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(
            module, parent, "IRRS_0_1_J6c",
            edits => edits.EndStageDisease_J6c_ValidValues);
  }
  #endregion
  #region Q3: Self-Reported health

  /// <summary>
  /// The J7 code has a longer shape than its neighbours' codes. It is passed to Subscribe
  /// unchanged, so editing the string changes the key that Subscribe is given.
  /// </summary>
  private void SelfReportedHealth(IEdits parent)
  {
    EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(
            module, parent, "IRRS_0_Thru_3_8_J7",
            edits => edits.SelfReportedHealth_J7_ValidValues);
  }
  #endregion
  #region Q4: Substance Use Frequency
  /// <summary>
  /// Q4 follows the single-edit pattern: one _ValidValues member per item, keyed by that item's own
  /// code.
  /// </summary>
  private void SmokesTobaccoDaily(IEdits parent)
  {
    EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(
      module, parent, "IRRS_0_1_2_J8a",
      edits => edits.SmokesTobaccoDaily_J8a_ValidValues);
  }

  private void Alcohol(IEdits parent)
  {
    EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(
      module, parent, "IRRS_0_Thru_3_J8b",
      edits => edits.Alcohol_J8b_ValidValues);
  }
  #endregion
  #region K1: Height/Weight
  /// <summary>
  /// Unlike every other registration in this file, the K1 codes begin with InvalidValue_ rather
  /// than IRRS_. Keep the exact spelling when editing, since the string is handed over as is.
  /// </summary>
  private void Height_Cm(IEdits parent)
  {
    EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(
      module, parent, "InvalidValue_K1a",
      edits => edits.Height_K1a_ValidValues);
  }

  private void Weight_Kg(IEdits parent)
  {
    EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(
      module, parent, "InvalidValue_K1b",
      edits => edits.Weight_K1b_ValidValues);
  }
  #endregion
  #region K2: Weight Change and Hydration
  /// <summary>
  /// The K2 methods select members ending in _ValidValue, singular, while most other methods use
  /// _ValidValues. Each lambda must name the member exactly as declared, or the class will not
  /// compile.
  /// </summary>
  private void WeightLoss(IEdits parent)
  {
    EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(
      module, parent, "IRRS_0_1_K2a",
      edits => edits.WeightLoss_K2a_ValidValue);
  }

  private void Dehydrated(IEdits parent)
  {
    EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(
      module, parent, "IRRS_0_1_K2b",
      edits => edits.Dehydrated_K2b_ValidValue);
  }

  private void FluidIntake(IEdits parent)
  {
    EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(
      module, parent, "IRRS_0_1_K2c",
      edits => edits.FluidIntake_K2c_ValidValue);
  }

  private void FluidOutput(IEdits parent)
  {
    EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(
      module, parent, "IRRS_0_1_K2d",
      edits => edits.FluidOutput_K2d_ValidValue);
  }

  private void DecreaseInFoodOrFluid(IEdits parent)
  {
    EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(
      module, parent, "IRRS_0_1_K2e",
      edits => edits.DecreaseInFoodOrFluid_K2e_ValidValue);
  }

  private void AteOneOrFewerMeals(IEdits parent)
  {
    EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(
      module, parent, "IRRS_0_1_K2f",
      edits => edits.AteOneOrFewerMeals_K2f_ValidValue);
  }

  #endregion
  #region K3: Nutritional Approaches - Mode of Intake
  /// <summary>
  /// Besides its own _ValidValue edit, the K3 parent also gets the 0084 and 0083 edits.
  /// ParenteralIntake registers the same two codes with the same members, in the reverse order. As
  /// a result, the K3 parent and the K4 parent each carry both rules.
  /// </summary>
  private void ModeOfNutritionalIntake(IEdits parent)
  {
    EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(
      module, parent, "IRRS_0_Thru_9_K3",
      edits => edits.ModeOfNutritionalIntake_K3_ValidValue);

    EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(
      module, parent, "IRRS_0084",
      edits => edits.ModeOfNutritionalIntake_K3_0084);

    // This 0083 edit selects a member named for K4, even though it is attached to the K3 parent
    // here. It pairs with the 0083 registration in ParenteralIntake.
    EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(
      module, parent, "IRRS_0083",
      edits => edits.ParenteralIntake_K4_0083);
  }
  #endregion
  #region K4: Nutritional Approaches - Parenteral Intake
  /// <summary>
  /// Mirrors ModeOfNutritionalIntake. A change to the 0083 or 0084 code or member in either method
  /// needs the matching change in the other, so that both parents stay alike.
  /// </summary>
  private void ParenteralIntake(IEdits parent)
  {
    EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(
      module, parent, "IRRS_0_Thru_3_K4",
      edits => edits.ParenteralIntake_K4_ValidValue);

    EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(
      module, parent, "IRRS_0083",
      edits => edits.ParenteralIntake_K4_0083);

    // The K3-named 0084 member is registered on the K4 parent here. This matches the first
    // numbered registration in ModeOfNutritionalIntake.
    EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(
      module, parent, "IRRS_0084",
      edits => edits.ModeOfNutritionalIntake_K3_0084);
  }
  #endregion
  #region K5: Oral/Dental Status

  /// <summary>
  /// Each K5 method registers one _ValidValues edit for its own item. No numbered edits link the
  /// oral items together.
  /// </summary>
  private void WearsDenture(IEdits parent)
  {
    EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(
      module, parent, "IRRS_0_1_K5a",
      edits => edits.WearsDenture_K5a_ValidValues);
  }

  private void BrokenTeeth(IEdits parent)
  {
    EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(
      module, parent, "IRRS_0_1_K5b",
      edits => edits.BrokenTeeth_K5b_ValidValues);
  }

  private void ReportsMouthFacialPain(IEdits parent)
  {
    EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(
      module, parent, "IRRS_0_1_K5c",
      edits => edits.ReportsMouthFacialPain_K5c_ValidValues);
  }

  private void ReportsDryMouth(IEdits parent)
  {
    EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(
      module, parent, "IRRS_0_1_K5d",
      edits => edits.ReportsDryMouth_K5d_ValidValues);
  }

  private void ReportsDifficultyChewing(IEdits parent)
  {
    EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(
      module, parent, "IRRS_0_1_K5e",
      edits => edits.ReportsDifficultyChewing_K5e_ValidValues);
  }

  private void GumInflammation(IEdits parent)
  {
    EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(
      module, parent, "IRRS_0_1_K5f",
      edits => edits.GumInflammation_K5f_ValidValues);
  }
  #endregion
  #region L1 - Pressure Ulcer Presence and Schead Score
  /// <summary>
  /// L1 gets a single _ValidValues edit. No numbered edit is registered for it in this class.
  /// </summary>
  private void MostSeverePressureUlcer(IEdits parent)
  {
    EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(
      module, parent, "IRRS_0_Thru_5_L1",
      edits => edits.MostSeverePressureUlcer_L1_ValidValues);
  }
  #endregion
  #region L2 - Prior Pressure Ulcer
  /// <summary>
  /// The L2 through L7 methods share one pattern: a single Subscribe call, with a code and member
  /// named for that item.
  /// </summary>
  private void PriorPressureUlcer(IEdits parent)
  {
    EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(
      module, parent, "IRRS_0_1_L2",
      edits => edits.PriorPressureUlcer_L2_ValidValues);
  }
  #endregion
  #region L3 - Other Skin Ulcer
  private void OtherSkinUlcer(IEdits parent)
  {
    EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(
      module, parent, "IRRS_0_1_L3",
      edits => edits.OtherSkinUlcer_L3_ValidValues);
  }
  #endregion
  #region L4 - Major Healing Skin Problems
  private void MajorSkinProblems(IEdits parent)
  {
    EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(
      module, parent, "IRRS_0_1_L4",
      edits => edits.MajorSkinProblems_L4_ValidValues);
  }
  #endregion
  #region L5 - Skin Tears or Cuts
  private void SkinTearsOrCuts(IEdits parent)
  {
    EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(
      module, parent, "IRRS_0_1_L5",
      edits => edits.SkinTearsOrCuts_L5_ValidValues);
  }
  #endregion
  #region L6 - Other Skin Condition
  private void OtherSkinCondition(IEdits parent)
  {
    EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(
      module, parent, "IRRS_0_1_L6",
      edits => edits.OtherSkinCondition_L6_ValidValues);
  }
  #endregion
  #region L7 - Footproblems
  /// <summary>
  /// Adding another skin item means adding a method like this one with its own code and member.
  /// Whatever calls these methods must also be updated to call the new one.
  /// </summary>
  private void FootProblems(IEdits parent)
  {
    EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(
      module, parent, "IRRS_0_1_L7",
      edits => edits.FootProblems_L7_ValidValues);
  }
  #endregion
  #region M1: Time Involved
  /// <summary>
  /// M1 registers only its _ValidValues edit.
  /// </summary>
  private void TimeInvolvedActivities(IEdits parent)
  {
    EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(
      module, parent, "IRRS_0_Thru_3_M1",
      edits => edits.TimeInvolvedActivities_M1_ValidValues);
  }
  #endregion
  #region M2: Cognitive Stimulation and Provided Activities
  /// <summary>
  /// The M2 methods differ only in the item letter, which appears in both the code string and the
  /// member name. A mismatch between the two would attach one item's check under another item's
  /// code.
  /// </summary>
  private void CardsGamesPuzzles(IEdits parent)
  {
    EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(
      module, parent, "IRRS_0_Thru_4_M2a",
      edits => edits.CardsGamesPuzzles_M2a_ValidValues);
  }
  private void ComputerActivity(IEdits parent)
  {
    EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(
      module, parent, "IRRS_0_Thru_4_M2b",
      edits => edits.ComputerActivity_M2b_ValidValues);
  }
  private void ConversingTalkingOnPhone(IEdits parent)
  {
    EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(
      module, parent, "IRRS_0_Thru_4_M2c",
      edits => edits.ConversingTalkingOnPhone_M2c_ValidValues);
  }
  /// <summary>
  /// CraftsOrArts is the last M2 registration and follows the same single-edit pattern as the other
  /// M2 methods.
  /// </summary>
  private void CraftsOrArts(IEdits parent)
  {
    EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(
      module, parent, "IRRS_0_Thru_4_M2d",
      edits => edits.CraftsOrArts_M2d_ValidValues);
  }
  #endregion
}
