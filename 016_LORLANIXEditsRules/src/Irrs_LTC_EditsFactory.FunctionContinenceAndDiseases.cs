/*
 * Each private method attaches one or two validation rules to the parent IEdits node it is given.
 * It calls EditFactoryHelpers.Subscribe with the class's module member, that parent, a rule id
 * string and a lambda that picks the matching check from an IRRS_LTC_EditMethodsBase instance. The
 * methods keep no state of their own: they only read module and forward the parent, so their
 * effect depends entirely on Subscribe and on when the rest of Irrs_LTC_EditsFactory calls them.
 * Most methods register a single id. BowelContinence and Ostomy both also register the id
 * IRRS_0079 with the same Ostomy_H4_0079 selector.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;

public partial class Irrs_LTC_EditsFactory : IEditsFactory
{
  /// <summary>
  /// In most methods the id's suffix matches the selector's suffix, here G2c in both. That shared
  /// suffix is the easiest way to find which check belongs to which id.
  /// </summary>
  private void Dist_Walked(IEdits parent)
  {
    // The two type arguments are the same in every registration in this class. The id is a plain
    // string, so a mistyped id still compiles and can only show up at run time.
    EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0_Thru_5_G2c",
        edits => edits.Dist_Walked_G2c_ValidValues);
  }

  /// <summary>
  /// This id carries an extra _8 segment compared with the Dist_Walked id. Keep each id exactly as
  /// written rather than copying it from a neighbouring method.
  /// </summary>
  private void Dist_WheeledSelf(IEdits parent)
  {
    EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0_Thru_5_8_G2d",
        edits => edits.Dist_WheeledSelf_G2d_ValidValues);
  }

  /// <summary>
  /// TotalHours_Exercise and ActivityLevel_OutDays are the G3 pair. Each differs from the other
  /// only in its id string and selector.
  /// </summary>
  private void TotalHours_Exercise(IEdits parent)
  {
    EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0_Thru_4_G3a",
        edits => edits.TotalHours_Exercise_G3a_ValidValues);
  }

  private void ActivityLevel_OutDays(IEdits parent)
  {
    EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0_Thru_3_G3b",
        edits => edits.ActivityLevel_OutDays_G3b_ValidValues);
  }

  /// <summary>
  /// SelfBelief and ProfBelief are the G4 pair, and their ids differ only in the final a and b.
  /// </summary>
  private void SelfBelief(IEdits parent)
  {
    EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0_1_G4a",
        edits => edits.SelfBelief_G4a_ValidValues);
  }

  private void ProfBelief(IEdits parent)
  {
    EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0_1_G4b",
        edits => edits.ProfBelief_G4b_ValidValues);
  }

  /// <summary>
  /// This id lists 0_1_2_8 where other ids use a _Thru_ range. Match the string as given when
  /// adding a similar method.
  /// </summary>
  private void ChangeInADLStatus(IEdits parent)
  {
    EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0_1_2_8_G5",
        edits => edits.ChangeInADLStatus_G5_ValidValues);
  }

  /// <summary>
  /// The H-series methods start here, each registering its own ValidValues check under the parent
  /// passed in.
  /// </summary>
  private void BladderContinence(IEdits parent)
  {
    EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0_Thru_5_8_H1",
        edits => edits.BladderContinence_H1_ValidValues);
  }

  private void UrinaryCollectionDevice(IEdits parent)
  {
    EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0_Thru_3_H2",
        edits => edits.UrinaryCollectionDevice_H2_ValidValues);
  }

  /// <summary>
  /// BowelContinence registers two rules. The second one selects an Ostomy check, not a bowel
  /// check.
  /// </summary>
  private void BowelContinence(IEdits parent)
  {
    EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0_Thru_5_8_H3",
        edits => edits.BowelContinence_H3_ValidValues);
    // The same id and selector are also registered in Ostomy. The IRRS_0079 check is therefore
    // attached under this field's parent as well, and removing either call leaves it attached to
    // only one of the two fields.
    EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0079",
        edits => edits.Ostomy_H4_0079);
  }

  /// <summary>
  /// Ostomy registers its own ValidValues rule first and then the shared IRRS_0079 rule. The second
  /// call repeats the one in BowelContinence exactly.
  /// </summary>
  private void Ostomy(IEdits parent)
  {
    EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0_1_H4",
        edits => edits.Ostomy_H4_ValidValues);
    EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0079",
        edits => edits.Ostomy_H4_0079);
  }

  /// <summary>
  /// The I1 series starts here. Each disease method registers a single id ending in I1 plus a
  /// letter, with a selector carrying the same suffix.
  /// </summary>
  private void HipFracture(IEdits parent)
  {
    EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0_Thru_3_I1a",
        edits => edits.HipFracture_I1a_ValidValues);
  }

  private void OtherFracture(IEdits parent)
  {
    // The method is named OtherFracture, but its selector is HipFracture_I1b_ValidValues. The I1b
    // suffix, shared with the id, is what pairs the two, so look at that suffix when tracing which
    // check runs.
    EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0_Thru_3_I1b",
        edits => edits.HipFracture_I1b_ValidValues);
  }

  private void Alzheimers(IEdits parent)
  {
    EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0_Thru_3_I1c",
        edits => edits.Alzheimers_I1c_ValidValues);
  }

  private void OtherDementia(IEdits parent)
  {
    EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0_Thru_3_I1d",
        edits => edits.OtherDementia_I1d_ValidValues);
  }

  private void Hemiplegia(IEdits parent)
  {
    EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0_Thru_3_I1e",
        edits => edits.Hemiplegia_I1e_ValidValues);
  }

  private void MultipleSclerosis(IEdits parent)
  {
    EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0_Thru_3_I1f",
        edits => edits.MultipleSclerosis_I1f_ValidValues);
  }

  private void Paraplegia(IEdits parent)
  {
    EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0_Thru_3_I1g",
        edits => edits.Paraplegia_I1g_ValidValues);
  }

  private void Parkinsons(IEdits parent)
  {
    EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0_Thru_3_I1h",
        edits => edits.Parkinsons_I1h_ValidValues);
  }

  private void Quadriplegia(IEdits parent)
  {
    EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0_Thru_3_I1i",
        edits => edits.Quadriplegia_I1i_ValidValues);
  }

  private void StrokeCVA(IEdits parent)
  {
    EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0_Thru_3_I1j",
        edits => edits.StrokeCVA_I1j_ValidValues);
  }

  /// <summary>
  /// CHD, COPD and CHF have short method names, but their selectors are the longer names
  /// CoronaryHeartDisease_I1k_ValidValues and the like. Searching by method name alone will not
  /// find the check.
  /// </summary>
  private void CHD(IEdits parent)
  {
    EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0_Thru_3_I1k",
        edits => edits.CoronaryHeartDisease_I1k_ValidValues);
  }

  private void COPD(IEdits parent)
  {
    EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0_Thru_3_I1l",
        edits => edits.ChronicObstructivePulmonaryDisease_I1l_ValidValues);
  }

  private void CHF(IEdits parent)
  {
    EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0_Thru_3_I1m",
        edits => edits.CongestiveHeartFailure_I1m_ValidValues);
  }

  /// <summary>
  /// Anxiety through Schizophrenia continue the I1 letter sequence, n to q, one id and one selector
  /// each.
  /// </summary>
  private void Anxiety(IEdits parent)
  {
    EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0_Thru_3_I1n",
        edits => edits.Anxiety_I1n_ValidValues);
  }

  private void Bipolar(IEdits parent)
  {
    EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0_Thru_3_I1o",
        edits => edits.Bipolar_I1o_ValidValues);
  }

  private void Depression(IEdits parent)
  {
    EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0_Thru_3_I1p",
        edits => edits.Depression_I1p_ValidValues);
  }

  private void Schizophrenia(IEdits parent)
  {
    EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0_Thru_3_I1q",
        edits => edits.Schizophrenia_I1q_ValidValues);
  }

  private void Pneumonia(IEdits parent)
  {
    EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0_Thru_3_I1r",
        edits => edits.Pneumonia_I1r_ValidValues);
  }

  /// <summary>
  /// UTI follows the same short-name pattern as CHD: its selector is
  /// UrinaryTractInfection_I1s_ValidValues.
  /// </summary>
  private void UTI(IEdits parent)
  {
    EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0_Thru_3_I1s",
        edits => edits.UrinaryTractInfection_I1s_ValidValues);
  }

  private void Cancer(IEdits parent)
  {
    EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0_Thru_3_I1t",
        edits => edits.Cancer_I1t_ValidValues);
  }

  /// <summary>
  /// DiabetesMellitus, at I1u, is the last id that uses the plain I1 prefix.
  /// </summary>
  private void DiabetesMellitus(IEdits parent)
  {
    EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0_Thru_3_I1u",
        edits => edits.DiabetesMellitus_I1u_ValidValues);
  }

  /// <summary>
  /// From here on, the ids use the prefix iI1 while the selectors use il1, so id and selector
  /// suffixes no longer match character for character. Copy both strings exactly when editing.
  /// </summary>
  private void Arthritis(IEdits parent)
  {
    EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0_Thru_3_iI1jj",
       edits => edits.Arthritis_il1jj_ValidValues);
  }

  /// <summary>
  /// The ids in this later group do not follow the alphabetical order of the I1 letters above; ff
  /// here comes before z, ttt and cc further down.
  /// </summary>
  private void SeizureDisordersOrEpilepsy(IEdits parent)
  {
    EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0_Thru_3_iI1ff",
       edits => edits.SeizureDisordersOrEpilepsy_il1ff_ValidValues);
  }

  private void AcquiredBrainInjury(IEdits parent)
  {
    EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0_Thru_3_iI1z",
       edits => edits.AcquiredBrainInjury_il1z_ValidValues);
  }

  private void MotorNeuronDiseaseALS(IEdits parent)
  {
    EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0_Thru_3_iI1ttt",
       edits => edits.MotorNeuronDiseaseALS_il1ttt_ValidValues);
  }

  private void CerebralPalsy(IEdits parent)
  {
    EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0_Thru_3_iI1cc",
       edits => edits.CerebralPalsy_il1cc_ValidValues);
  }

  private void HuntingtonsDisease(IEdits parent)
  {
    EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0_Thru_3_iI1vv",
       edits => edits.HuntingtonsDisease_il1vv_ValidValues);
  }

  /// <summary>
  /// DownSyndrome and OtherIntellectualDisability use dd and ee, while AutismSpectrumDisorder
  /// between them uses oe.
  /// </summary>
  private void DownSyndrome(IEdits parent)
  {
    EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0_Thru_3_iI1dd",
       edits => edits.DownSyndrome_il1dd_ValidValues);
  }

  private void AutismSpectrumDisorder(IEdits parent)
  {
    EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0_Thru_3_iI1oe",
       edits => edits.AutismSpectrumDisorder_il1oe_ValidValues);
  }

  private void OtherIntellectualDisability(IEdits parent)
  {
    EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0_Thru_3_iI1ee",
       edits => edits.OtherIntellectualDisability_il1ee_ValidValues);
  }

  /// <summary>
  /// The last four methods use four-letter suffixes, such as pppp and ssss, in both the id and the
  /// selector.
  /// </summary>
  private void AtrialFibrillation(IEdits parent)
  {
    EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0_Thru_3_iI1pppp",
       edits => edits.AtrialFibrillation_il1pppp_ValidValues);
  }

  private void PeripheralVascularDisease(IEdits parent)
  {
    EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0_Thru_3_iI1ssss",
       edits => edits.PeripheralVascularDisease_il1ssss_ValidValues);
  }

  private void PostTraumaticStressDisorder(IEdits parent)
  {
    EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0_Thru_3_iI1tttt",
       edits => edits.PostTraumaticStressDisorder_il1tttt_ValidValues);
  }

  /// <summary>
  /// SepsisDuringLast30Days is the final registration in this part of the class. Its id and
  /// selector both end in uuuu.
  /// </summary>
  private void SepsisDuringLast30Days(IEdits parent)
  {
    EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0_Thru_3_iI1uuuu",
       edits => edits.SepsisDuringLast30Days_il1uuuu_ValidValues);
  }

}
