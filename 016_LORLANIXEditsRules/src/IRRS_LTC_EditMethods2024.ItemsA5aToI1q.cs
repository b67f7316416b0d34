using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.EditsRules
{
  public partial class IRRS_LTC_EditMethods2024 : IRRS_LTC_EditMethodsBase
  {
    // 005. Healthcare Identification Number Support for Residential Services (HIRS) - IRSS
    // 005. Healthcare Identification Number - Post-acute and Long-term Care Services
    // 0018.MA1 [A5a_0018]... 0 -> NQ, HIC -> 9 digits | 16 chars -> MA1 OW Days Hospital
    public override void HealthcareIdentificationNumber_A5a_0018(IMessages messages, IModule module)
    {
      // A false result from the validator means the health card number failed its check for this
      // record type. The error is reported against FK700304, and FK700302 is passed with it so the
      // message can show both fields.
      if (Validators.IRRS_0018_Validator(module) == false)
      {
        IFieldElement fieldElementFK700304 = module.GetFieldElement(FieldKeysIRRS_LTC.ProvIssuingHCN, 1);
        IFieldElement fieldElementFK700302 = module.GetFieldElement(FieldKeysIRRS_LTC.HealthCareNumber, 1);
        // Only the header of FK700304 is used as the message location, even though both field
        // elements are attached.
        messages.Create("IRRS_0018", "IRRS_0018", fieldElementFK700304.FieldDetail.CIHI_Header, 0, fieldElementFK700304, fieldElementFK700302);
      }
      else
      {
        // A passed check records rule 0018 as not applicable instead of leaving it unrecorded.
        // Every run therefore ends with either an error or a not-applicable entry for this key.
        messages.AddNotApplicableMessageKey("IRRS_0018");
      }
    }

    // 0019.MA2 and FK700302='9' ... 0 -> NQ, HIC -> 9 digits | 16 chars -> MA2 SSD Other Acute
    public override void HealthcareIdentificationNumber_A5a_0019(IMessages messages, IModule module)
    {
      // Rules 0018 to 0025 share one pattern. Each has its own validator and message key but reads
      // the same two fields, so the rule itself lives in the matching validator, not here.
      if (Validators.IRRS_0019_Validator(module) == false)
      {
        IFieldElement fieldElementFK700304 = module.GetFieldElement(FieldKeysIRRS_LTC.ProvIssuingHCN, 1);
        IFieldElement fieldElementFK700302 = module.GetFieldElement(FieldKeysIRRS_LTC.HealthCareNumber, 1);
        // The rule key is passed twice, as both the message type and the message key, so each rule
        // reports under its own key.
        messages.Create("IRRS_0019", "IRRS_0019", fieldElementFK700304.FieldDetail.CIHI_Header, 0, fieldElementFK700304, fieldElementFK700302);
      }
      else
      {
        messages.AddNotApplicableMessageKey("IRRS_0019");
      }
    }

    // 0020.MA3 and FK700302='7' ... 0 -> NQ, HIC -> 9 digits | 16 chars -> MA3 - SSD General Hospital
    public override void HealthcareIdentificationNumber_A5a_0020(IMessages messages, IModule module)
    {
      // Rules 0020 and 0022 both name FK700302 = '7' in their header comments. Which rule applies
      // to a record depends only on its validator, so keep each validator tied to its own key.
      if (Validators.IRRS_0020_Validator(module) == false)
      {
        IFieldElement fieldElementFK700304 = module.GetFieldElement(FieldKeysIRRS_LTC.ProvIssuingHCN, 1);
        IFieldElement fieldElementFK700302 = module.GetFieldElement(FieldKeysIRRS_LTC.HealthCareNumber, 1);
        messages.Create("IRRS_0020", "IRRS_0020", fieldElementFK700304.FieldDetail.CIHI_Header, 0, fieldElementFK700304, fieldElementFK700302);
      }
      else
      {
        messages.AddNotApplicableMessageKey("IRRS_0020");
      }
    }

    // 0021.MA4 and FK700302='4' ... 0 -> NQ, HIC -> 9 digits | 16 chars -> MA4 - CCC
    public override void HealthcareIdentificationNumber_A5a_0021(IMessages messages, IModule module)
    {
      // Rules 0021 and 0023 both name FK700302 = '4' in their header comments. They are told apart
      // only inside their validators.
      if (Validators.IRRS_0021_Validator(module) == false)
      {
        IFieldElement fieldElementFK700304 = module.GetFieldElement(FieldKeysIRRS_LTC.ProvIssuingHCN, 1);
        IFieldElement fieldElementFK700302 = module.GetFieldElement(FieldKeysIRRS_LTC.HealthCareNumber, 1);
        messages.Create("IRRS_0021", "IRRS_0021", fieldElementFK700304.FieldDetail.CIHI_Header, 0, fieldElementFK700304, fieldElementFK700302);
      }
      else
      {
        messages.AddNotApplicableMessageKey("IRRS_0021");
      }
    }

    // 0022.PA1 and FK700302='7' ... 0 -> NQ, HIC -> 9 digits | 16 chars -> PAC - Gen Hospital
    public override void HealthcareIdentificationNumber_A5a_0022(IMessages messages, IModule module)
    {
      if (Validators.IRRS_0022_Validator(module) == false)
      {
        IFieldElement fieldElementFK700304 = module.GetFieldElement(FieldKeysIRRS_LTC.ProvIssuingHCN, 1);
        IFieldElement fieldElementFK700302 = module.GetFieldElement(FieldKeysIRRS_LTC.HealthCareNumber, 1);
        messages.Create("IRRS_0022", "IRRS_0022", fieldElementFK700304.FieldDetail.CIHI_Header, 0, fieldElementFK700304, fieldElementFK700302);
      }
      else
      {
        messages.AddNotApplicableMessageKey("IRRS_0022");
      }
    }

    // 0023.PA2 and FK700302='4' ... 0 -> NQ, HIC -> 9 digits | 16 chars -> PAC - CCC
    public override void HealthcareIdentificationNumber_A5a_0023(IMessages messages, IModule module)
    {
      if (Validators.IRRS_0023_Validator(module) == false)
      {
        IFieldElement fieldElementFK700304 = module.GetFieldElement(FieldKeysIRRS_LTC.ProvIssuingHCN, 1);
        IFieldElement fieldElementFK700302 = module.GetFieldElement(FieldKeysIRRS_LTC.HealthCareNumber, 1);
        messages.Create("IRRS_0023", "IRRS_0023", fieldElementFK700304.FieldDetail.CIHI_Header, 0, fieldElementFK700304, fieldElementFK700302);
      }
      else
      {
        messages.AddNotApplicableMessageKey("IRRS_0023");
      }
    }

    // 0024.RC1 and FK700302='5' ... 0 -> NQ, HIC -> 9 digits | 16 chars -> RCC LTCHU
    public override void HealthcareIdentificationNumber_A5a_0024(IMessages messages, IModule module)
    {
      // The header comment names FK700302 = '5' for this rule. The condition itself lives in the
      // validator.
      if (Validators.IRRS_0024_Validator(module) == false)
      {
        IFieldElement fieldElementFK700304 = module.GetFieldElement(FieldKeysIRRS_LTC.ProvIssuingHCN, 1);
        IFieldElement fieldElementFK700302 = module.GetFieldElement(FieldKeysIRRS_LTC.HealthCareNumber, 1);
        messages.Create("IRRS_0024", "IRRS_0024", fieldElementFK700304.FieldDetail.CIHI_Header, 0, fieldElementFK700304, fieldElementFK700302);
      }
      else
      {
        messages.AddNotApplicableMessageKey("IRRS_0024");
      }
    }

    // 0025.RC2, FK700302='8' ... 0 -> NQ, HIC -> 9 digits | 16 chars -> RCC SSRLTC
    public override void HealthcareIdentificationNumber_A5a_0025(IMessages messages, IModule module)
    {
      // The header comment names FK700302 = '8' for this rule. The condition itself lives in the
      // validator.
      if (Validators.IRRS_0025_Validator(module) == false)
      {
        IFieldElement fieldElementFK700304 = module.GetFieldElement(FieldKeysIRRS_LTC.ProvIssuingHCN, 1);
        IFieldElement fieldElementFK700302 = module.GetFieldElement(FieldKeysIRRS_LTC.HealthCareNumber, 1);
        messages.Create("IRRS_0025", "IRRS_0025", fieldElementFK700304.FieldDetail.CIHI_Header, 0, fieldElementFK700304, fieldElementFK700302);
      }
      else
      {
        messages.AddNotApplicableMessageKey("IRRS_0025");
      }
    }

    // 006. Postal Code 2024
    // 0026.FK700752... ~ -> NQ, Postal code is a required field... Acceptable value example: A0A 0A0
    // Required  If at FK700102 = '2', '3', or '5' or DATE(FK700105) - DATE(FK700604) >= 14
    // Reject records at FK700752 if there is an '~' based on code lists below: RAI-MDS 2.0; OHRS 3.0; ICES OHRS 3.0; CRS 1.1; RFMS 2.0; RAI-RHMS 2024

    public override void PostalCode_B6_IRRS_0026(IMessages messages, IModule module)
    {
      // Record types outside this group leave the method with nothing recorded for 0026: no error
      // and no not-applicable key. This differs from the health card rules, which always record
      // one of the two outcomes.
      if (GetIRRS_LTC_RecordType.GetRecordType(module).Is_AT_ApplicableTo_FA_RR_DAFirst_DTFirst() == false) { return; }

      // The record-type gate runs first, so the validator only ever sees applicable record types.
      // Moving the validator above the gate would report errors on records this rule does not
      // cover.
      if (Validators.IRRS_0026_Validator(module) == false)
      {
        // The error is attached only to the postal code field FK700752. The date and type fields
        // named in the header comment are not attached to the message.
        IFieldElement fieldElement = module.GetFieldElement(FieldKeysIRRS_LTC.PostalCode, 1);
        messages.Create("IRRS_0026", "IRRS_0026", fieldElement.FieldDetail.CIHI_Header, 0, fieldElement);
      }
      else
      {
        // Reached only for applicable record types whose postal code passed the validator.
        messages.AddNotApplicableMessageKey("IRRS_0026");
      }
    }

    // 007. Residential Context - Residential Services / Post-acute and Long-term Care Services
    // B8a
    public override void RH_ResidentialCareLongTermCareHome_B8a_ValidValues(IMessages messages, IModule module)
    {
      // All B8 items go through the shared 0/1 helper with the same final argument of 1. Changing
      // that helper changes every item that calls it.
      Check_ValidValue_0_1(messages, module, FieldKeysIRRS_LTC.RH_ResCare_LTC_NursHome, 1);
    }

    // B8b
    public override void RH_BoardAndCareHome_AssistedLiving_B8b_ValidValues(IMessages messages, IModule module)
    {
      Check_ValidValue_0_1(messages, module, FieldKeysIRRS_LTC.RH_BrdCareHome_AsstLiv, 1);
    }

    // B8c
    public override void RH_MentalHealthResidence_PsychiatricGroupHome_B8c_ValidValues(IMessages messages,
      IModule module)
    {
      Check_ValidValue_0_1(messages, module, FieldKeysIRRS_LTC.RH_MentalHealthRes_PsychGroupHome, 1);
    }

    // B8d
    public override void RH_PsychiatricHospitalOrUnit_B8d_ValidValues(IMessages messages, IModule module)
    {
      Check_ValidValue_0_1(messages, module, FieldKeysIRRS_LTC.RH_PsychHospitalUnit, 1);
    }

    // B8e
    public override void RH_SettingForPersonsWithIntellectualDisability_B8e_ValidValues(IMessages messages,
      IModule module)
    {
      Check_ValidValue_0_1(messages, module, FieldKeysIRRS_LTC.RH_Setting_IntellectualDisab, 1);
    }

    // B8f
    public override void RH_ContinuingCareHospital_Unit_B8f_ValidValues(IMessages messages, IModule module)
    {
      Check_ValidValue_0_1(messages, module, FieldKeysIRRS_LTC.RH_ContCareHospitalUnit, 1);
    }

    // 008. Other CIHI Assessments - Residential Services / Post-acute and Long-term Care Services
    // B9
    public override void HistoryOfMentalIllness_B9_ValidValues(IMessages messages, IModule module)
    {
      Check_ValidValue_0_1(messages, module, FieldKeysIRRS_LTC.HistoryMentalIllness, 1);
    }

    // 009. Language of Interview - Residential Services / Post-acute and Long-term Care SERVICES
    // B10
    public override void InterpreterNeeded_PrimLang_B10_ValidValues(IMessages messages, IModule module)
    {
      Check_ValidValue_0_1(messages, module, FieldKeysIRRS_LTC.InterpreterNeeded_PrimLang, 1);
    }

    // 010. Daily Decision Making - Residential Services / Post-acute and Long-term Care Services
    // C1

    public override void DailyDecisionMaking_C1_ValidValues(IMessages messages, IModule module)
    {
      // When the record has no FK700902 field, the method returns before recording anything for
      // this key. This keeps an item that is absent from the record type from being reported
      // either way.
      if (module.Fields.FieldExists(FieldKeysIRRS_LTC.DailyDecisionMaking) == false) { return; }
      // Index 1 is the same occurrence index used by every lookup in this file.
      IFieldElement fieldElementFK700902 = module.GetFieldElement(FieldKeysIRRS_LTC.DailyDecisionMaking, 1);
      // The per-item key keeps C1 separate, while the message type stays the shared 0-thru-5 type.
      // A not-applicable entry is therefore tracked for C1 alone.
      string messageKey = "IRRS_0_Thru_5_C1";

      // An empty value skips the range check and falls through to not applicable. A blank answer
      // is never an error here, and only a non-empty value outside the validator's range produces
      // one.
      if (fieldElementFK700902.ValidateValue.Length > 0 && Validators.Zero_Thru_5_Validator(fieldElementFK700902.ValidateValue) == false)
      {
        // The first argument is the shared 0-thru-5 message type and the second is the C1-specific
        // key. Swapping them would report under the wrong key.
        messages.Create("IRRS_0_Thru_5", messageKey, fieldElementFK700902.FieldDetail.CIHI_Header, 0, fieldElementFK700902);
      }
      else
      {
        // Reached both when the value is empty and when it passes the validator.
        messages.AddNotApplicableMessageKey(messageKey);
      }
    }

    // 011.C2a-b-c-d

    // C2a
    public override void ShortTermMemory_C2a_ValidValues(IMessages messages, IModule module)
    {
      // C2a to C2d use the same 0/1 helper, so they stay consistent with one another and with the
      // B8 items.
      Check_ValidValue_0_1(messages, module, FieldKeysIRRS_LTC.ShortTermMemory, 1);
    }

    // C2b
    public override void LongTermMemory_C2b_ValidValues(IMessages messages, IModule module)
    {
      Check_ValidValue_0_1(messages, module, FieldKeysIRRS_LTC.LongTermMemory, 1);
    }

    // C2c
    public override void ProceduralMemory_C2c_ValidValues(IMessages messages, IModule module)
    {
      Check_ValidValue_0_1(messages, module, FieldKeysIRRS_LTC.ProceduralMemory, 1);
    }

    // C2d
    public override void SituationalMemory_C2d_ValidValues(IMessages messages, IModule module)
    {
      Check_ValidValue_0_1(messages, module, FieldKeysIRRS_LTC.SituationalMemory, 1);
    }

    // 012.C3a-b-c

    // C3a
    public override void EasilyDistracted_C3a_ValidValues(IMessages messages, IModule module)
    {
      // This helper takes no final argument, unlike the 0/1 and 0-thru-3 helpers.
      Check_ValidValue_0_1_2(messages, module, FieldKeysIRRS_LTC.EasilyDistracted);
    }

    // C3b
    public override void DisorgSpeechEpisodes_C3b_ValidValues(IMessages messages, IModule module)
    {
      Check_ValidValue_0_1_2(messages, module, FieldKeysIRRS_LTC.DisorgSpeechEpisodes);
    }

    // C3c
    public override void MentalFuncVaries_C3c_ValidValues(IMessages messages, IModule module)
    {
      Check_ValidValue_0_1_2(messages, module, FieldKeysIRRS_LTC.MentalFuncVaries);
    }

    // 013. Acute Mental Status Change - Residential Services / Post-acute and Long-term Care Services
    // C4
    public override void AcuteMentalStatusChange_C4_ValidValues(IMessages messages, IModule module)
    {
      Check_ValidValue_0_1(messages, module, FieldKeysIRRS_LTC.AcuteMentalStatusChange, 1);
    }

    // 014. Change in Decision Making - Residential Services / Post-acute and Long-term Care Services
    // C5
    public override void ChangeInDecisionMaking_C5_ValidValues(IMessages messages, IModule module)
    {
      // C5 and G5 share this helper, so changing its accepted set affects both items.
      Check_ValidValue_Zero_1_2_or_8(messages, module, FieldKeysIRRS_LTC.ChangeInDecisionMaking);
    }

    // 015. Language for Expression - Residential Services / Post-acute and Long-term Care Services
    // D1
    public override void MakingSelfUnderstood_D1_ValidValues(IMessages messages, IModule module)
    {
      // D1, D2, D3a, D4a, D4b and G3a share this helper.
      Check_ValidValue_0_thru_4(messages, module, FieldKeysIRRS_LTC.MakingSelfUnderstood);
    }

    // 016. Ability to Understand Others - Residential Services / Post-acute and Long-term Care Services
    // D2
    public override void AbilityToUnderstandOthers_D2_ValidValues(IMessages messages, IModule module)
    {
      Check_ValidValue_0_thru_4(messages, module, FieldKeysIRRS_LTC.AbilityToUnderstandOthers);
    }

    // 017. Hearing - Residential Services / Post-acute and Long-term Care Services
    // D3a
    public override void Hearing_D3a_ValidValues(IMessages messages, IModule module)
    {
      Check_ValidValue_0_thru_4(messages, module, FieldKeysIRRS_LTC.Hearing);
    }

    // 018. Hearing Aid Use - Residential Services / Post-acute and Long-term Care Services
    // D3b
    public override void HearingAidUsed_D3b_ValidValues(IMessages messages, IModule module)
    {
      Check_ValidValue_0_1(messages, module, FieldKeysIRRS_LTC.HearingAidUsed, 1);
    }

    // 019. Vision and Adequate Lighting - Residential Services / Post-acute and Long-term Care Services
    // D4a
    public override void Vision_AdequateLight_D4a_ValidValues(IMessages messages, IModule module)
    {
      Check_ValidValue_0_thru_4(messages, module, FieldKeysIRRS_LTC.Vision_AdequateLight);
    }

    // 020. Vision and Device use - Residential Services / Post-acute and Long-term Care Services
    // D4b
    public override void Vision_ApplianceUsed_D4b_ValidValues(IMessages messages, IModule module)
    {
      Check_ValidValue_0_thru_4(messages, module, FieldKeysIRRS_LTC.Vision_ApplianceUsed);
    }

    // 021. Made Negative Statements - Residential Services / Post-acute and Long-term Care Services
    // E1a
    public override void MadeNegativeStatements_E1a_ValidValues(IMessages messages, IModule module)
    {
      // E1a to E1k, E3a to E3f, F2a to F2g, G2a, G3b, H2 and I1a to I1q all use this helper with a
      // final argument of 1. A change to the helper reaches every one of them.
      Check_ValidValue_0_thru_3(messages, module, FieldKeysIRRS_LTC.MadeNegativeStatements, 1);
    }

    // 022. Persistent Anger with Self or Others - Residential Services / Post-acute and Long-term Care Services
    // E1b
    public override void PersistentAngerSelfOrOthers_E1b_ValidValues(IMessages messages, IModule module)
    {
      Check_ValidValue_0_thru_3(messages, module, FieldKeysIRRS_LTC.PersistentAngerSelfOrOthers, 1);
    }

    // 023. Unrealistic Fears - Residential Services / Post-acute and Long-term Care Services
    // E1c
    public override void UnrealisticFears_E1c_ValidValues(IMessages messages, IModule module)
    {
      Check_ValidValue_0_thru_3(messages, module, FieldKeysIRRS_LTC.UnrealisticFears, 1);
    }

    // 024. Repetitive Health Complaints - Residential Services / Post-acute and Long-term Care Services
    // E1d
    public override void RepetitiveHealthComplaints_E1d_ValidValues(IMessages messages, IModule module)
    {
      Check_ValidValue_0_thru_3(messages, module, FieldKeysIRRS_LTC.RepetitiveHealthComplaints, 1);
    }

    // 025. Repetitive Anxious Complaints - Residential Services / Post-acute and Long-term Care Services
    // E1e
    public override void RepetitiveAnxiousComplaints_E1e_ValidValues(IMessages messages, IModule module)
    {
      Check_ValidValue_0_thru_3(messages, module, FieldKeysIRRS_LTC.RepetitiveAnxiousComplaints, 1);
    }

    // 026. Sad Pained and Worried Facial Expression - Residential Services / Post-acute and Long-term Care Services
    // E1f
    public override void SadPainedOrWorriedFacialExpr_E1f_ValidValues(IMessages messages, IModule module)
    {
      Check_ValidValue_0_thru_3(messages, module, FieldKeysIRRS_LTC.SadPainedOrWorriedFacialExpr, 1);
    }

    // 027. Crying and Tearfulness - Residential Services / Post-acute and Long-term Care Services
    // E1g
    public override void CryingTearfulness_E1g_ValidValues(IMessages messages, IModule module)
    {
      Check_ValidValue_0_thru_3(messages, module, FieldKeysIRRS_LTC.CryingTearfulness, 1);
    }

    // 028. Recurrent Statements Terrible - Residential Services / Post-acute and Long-term Care Services
    // E1h
    public override void RecurrentStatementsTerrible_E1h_ValidValues(IMessages messages, IModule module)
    {
      Check_ValidValue_0_thru_3(messages, module, FieldKeysIRRS_LTC.RecurrentStatementsTerrible, 1);
    }

    // 029. Withdrawal From Activities - Residential Services / Post-acute and Long-term Care Services
    // E1i
    public override void WithdrawalFromActivities_E1i_ValidValues(IMessages messages, IModule module)
    {
      Check_ValidValue_0_thru_3(messages, module, FieldKeysIRRS_LTC.WithdrawalFromActivities, 1);
    }

    // 030. Reduced Social Interactions - Residential Services / Post-acute and Long-term Care Services
    // E1j
    public override void ReducedSocialInteractions_E1j_ValidValues(IMessages messages, IModule module)
    {
      Check_ValidValue_0_thru_3(messages, module, FieldKeysIRRS_LTC.ReducedSocialInteractions, 1);
    }

    // 031. Lack of Pleasure Expression - Residential Services / Post-acute and Long-term Care Services
    // E1k
    public override void LackPleasureExpr_E1k_ValidValues(IMessages messages, IModule module)
    {
      Check_ValidValue_0_thru_3(messages, module, FieldKeysIRRS_LTC.LackPleasureExpr, 1);
    }

    // 032. Little Interest / Things Just Not Interesting - Residential Services / Post-acute and Long-term Care Services
    // E2a
    public override void SelfRep_LittleInterest_E2a_ValidValues(IMessages messages, IModule module)
    {
      // E2a to E2c share this helper, which is named for the 0-3 range plus 8.
      Check_ValidValue_0_1_2_3_or_8(messages, module, FieldKeysIRRS_LTC.SelfRep_LittleInterest);
    }

    // 033. Anxious - Residential Services / Post-acute and Long-term Care Services
    // E2b
    public override void SelfRep_Anxious_E2b_ValidValues(IMessages messages, IModule module)
    {
      Check_ValidValue_0_1_2_3_or_8(messages, module, FieldKeysIRRS_LTC.SelfRep_Anxious);
    }

    // 034. Sad and Depressed - Residential Services / Post-acute and Long-term Care Services
    // E2c
    public override void SelfRep_SadDepressed_E2c_ValidValues(IMessages messages, IModule module)
    {
      Check_ValidValue_0_1_2_3_or_8(messages, module, FieldKeysIRRS_LTC.SelfRep_SadDepressed);
    }

    // 035. Wandering - Residential Services / Post-acute and Long-term Care Services
    // E3a
    public override void Wandering_E3a_ValidValues(IMessages messages, IModule module)
    {
      Check_ValidValue_0_thru_3(messages, module, FieldKeysIRRS_LTC.Wandering, 1);
    }

    // 036. Verbal Abuse - Residential Services / Post-acute and Long-term Care Services

    // E3b
    public override void VerbalAbuse_E3b_ValidValues(IMessages messages, IModule module)
    {
      Check_ValidValue_0_thru_3(messages, module, FieldKeysIRRS_LTC.VerbalAbuse, 1);
    }

    // 037. Physical Abuse - Residential Services / Post-acute and Long-term Care Services
    // E3c
    public override void PhysicalAbuse_E3c_ValidValues(IMessages messages, IModule module)
    {
      Check_ValidValue_0_thru_3(messages, module, FieldKeysIRRS_LTC.PhysicalAbuse, 1);
    }

    // 038. Socially Inappropriate / Disruptive Behaviour - Residential Services / Post-acute and Long-term Care Services
    // E3d
    public override void SociallyInappropriate_E3d_ValidValues(IMessages messages, IModule module)
    {
      Check_ValidValue_0_thru_3(messages, module, FieldKeysIRRS_LTC.SociallyInappropriate, 1);
    }

    // 039. Inappropriate Sexual Behaviour - Residential Services / Post-acute and Long-term Care Services
    // E3e
    public override void InappropriateSexualBehav_E3e_ValidValues(IMessages messages, IModule module)
    {
      Check_ValidValue_0_thru_3(messages, module, FieldKeysIRRS_LTC.InappropriateSexualBehav, 1);
    }

    // 040. Resists Care - Residential Services / Post-acute and Long-term Care Services
    // E3f
    public override void ResistsCare_E3f_ValidValues(IMessages messages, IModule module)
    {
      Check_ValidValue_0_thru_3(messages, module, FieldKeysIRRS_LTC.ResistsCare, 1);
    }

    // 041. Participation with Key Long-Standing Activities - Residential Services / Post-acute and Long-term Care Services

    // F1a
    public override void SocRel_ParticipateLongstandingAct_F1a_ValidValues(IMessages messages, IModule module)
    {
      // F1a to F1c share this helper, which is named for the 0-4 range plus 8.
      Check_ValidValue_0_1_2_3_4_or_8(messages, module, FieldKeysIRRS_LTC.SocRel_ParticipateLongstandingAct);
    }

    // 042. Visit from Family and Friends
    // F1b
    public override void SocRel_VisitFromFamily_F1b_ValidValues(IMessages messages, IModule module)
    {
      Check_ValidValue_0_1_2_3_4_or_8(messages, module, FieldKeysIRRS_LTC.SocRel_VisitFromFamily);
    }

    // 043. Other Meaningful Interactions with Others

    // F1c
    public override void SocRel_OtherInteractionFamily_F1c_ValidValues(IMessages messages, IModule module)
    {
      Check_ValidValue_0_1_2_3_4_or_8(messages, module, FieldKeysIRRS_LTC.SocRel_OtherInteractionFamily);
    }

    // 044. At Ease Interacting with Others - Residential Services / Post-acute and Long-term Care Services
    // F2a
    public override void AtEase_Interacting_F2a_ValidValues(IMessages messages, IModule module)
    {
      Check_ValidValue_0_thru_3(messages, module, FieldKeysIRRS_LTC.AtEase_Interacting, 1);
    }

    // 045. Initiation- At Ease - Participation in Planned Activities - Residential Services / Post-acute and Long-term Care Services
    // F2b
    public override void AtEase_PlannedActivities_F2b_ValidValues(IMessages messages, IModule module)
    {
      Check_ValidValue_0_thru_3(messages, module, FieldKeysIRRS_LTC.AtEase_PlannedActivities, 1);
    }

    // 046. Initiation - Passive, Yet Accepts Invitations - Residential Services / Post-acute and Long-term Care Services
    // F2c
    public override void AcceptsInvitations_F2c_ValidValues(IMessages messages, IModule module)
    {
      Check_ValidValue_0_thru_3(messages, module, FieldKeysIRRS_LTC.AcceptsInvitations, 1);
    }

    // 047. Initiation - Involvement in Facility-Community Activities - Residential Services / Post-acute and Long-term Care Services
    // F2d
    public override void Involvement_FacilityComm_F2d_ValidValues(IMessages messages, IModule module)
    {
      Check_ValidValue_0_thru_3(messages, module, FieldKeysIRRS_LTC.Involvement_FacilityComm, 1);
    }

    // 048. Initiation - Initiates Interactions with Others - Residential Services / Post-acute and Long-term Care Services
    // F2e
    public override void InitiatesInteractionsWithOthers_F2e_ValidValues(IMessages messages, IModule module)
    {
      Check_ValidValue_0_thru_3(messages, module, FieldKeysIRRS_LTC.InitiatesInteractionsWithOthers, 1);
    }

    // 049. Initiation - Positive Interactions Initiated by Others - Residential Services / Post-acute and Long-term Care Services
    // F2f
    public override void PositiveInteractionsInitiatedByOthers_F2f_ValidValues(IMessages messages, IModule module)
    {
      Check_ValidValue_0_thru_3(messages, module, FieldKeysIRRS_LTC.PositiveInteractionsInitiatedByOthers, 1);
    }

    // 050. Adjustment - Does Not Easily Change Patterns or Adjusts to Change in Routine - Residential Services / Post-acute and Long-term Care Services
    // F2g
    public override void AdjustsEasilyChangeInRoutine_F2g_ValidValues(IMessages messages, IModule module)
    {
      Check_ValidValue_0_thru_3(messages, module, FieldKeysIRRS_LTC.AdjustsEasilyChangeInRoutine, 1);
    }

    // 051. Conflict with Others - Residential Services / Post-acute and Long-term Care Services
    // F3a
    public override void Conflict_OtherRecipients_F3a_ValidValues(IMessages messages, IModule module)
    {
      Check_ValidValue_0_1(messages, module, FieldKeysIRRS_LTC.Conflict_OtherRecipients, 1);
    }

    // 052. Conflict with Staff - Residential Services / Post-acute and Long-term Care Services
    // F3b
    public override void Conflict_WithStaff_F3b_ValidValues(IMessages messages, IModule module)
    {
      Check_ValidValue_0_1(messages, module, FieldKeysIRRS_LTC.Conflict_WithStaff, 1);
    }

    // 053. Staff Frustration - Residential Services / Post-acute and Long-term Care Services
    // F3c
    public override void StaffFrustration_F3c_ValidValues(IMessages messages, IModule module)
    {
      Check_ValidValue_0_1(messages, module, FieldKeysIRRS_LTC.StaffFrustration, 1);
    }

    // 054. Family or Friends Overwhelmed - Residential Services / Post-acute and Long-term Care Services
    // F3d
    public override void FamilyOrFriendsOverwhelmed_F3d_ValidValues(IMessages messages, IModule module)
    {
      Check_ValidValue_0_1(messages, module, FieldKeysIRRS_LTC.FamilyOrFriendsOverwhelmed, 1);
    }

    // 055. Lonely - Residential Services / Post-acute and Long-term Care Services
    // F3e
    public override void Lonely_F3d_ValidValues(IMessages messages, IModule module)
    {
      // The F3e item is checked through FK701606, which comes right after the F3d field FK701605.
      Check_ValidValue_0_1(messages, module, FieldKeysIRRS_LTC.Lonely, 1);
    }

    // 056. Major Life Stressors - Residential Services / Post-acute and Long-term Care Services
    // F4
    public override void MajorLifeStressors_F4_ValidValues(IMessages messages, IModule module)
    {
      Check_ValidValue_0_1(messages, module, FieldKeysIRRS_LTC.MajorLifeStressors, 1);
    }

    // 057. Positive Outlook - Residential Services / Post-acute and Long-term Care Services
    // F5a
    public override void PositiveOutlook_F5a_ValidValues(IMessages messages, IModule module)
    {
      Check_ValidValue_0_1(messages, module, FieldKeysIRRS_LTC.PositiveOutlook, 1);
    }

    // 058. Finds Meaning in Daily Life - Residential Services / Post-acute and Long-term Care Services
    // F5b
    public override void FindsMeaningInDailyLife_F5b_ValidValues(IMessages messages, IModule module)
    {
      Check_ValidValue_0_1(messages, module, FieldKeysIRRS_LTC.FindsMeaningInDailyLife, 1);
    }

    // 059. Supportive/Responsive Family Relationships - Residential Services / Post-acute and Long-term Care Services

    // F5c
    public override void SupportiveFamilyRel_F5c_ValidValues(IMessages messages, IModule module)
    {
      Check_ValidValue_0_1(messages, module, FieldKeysIRRS_LTC.SupportiveFamilyRel, 1);
    }

    // 060. Independence with Bathing - Residential Services / Post-acute and Long-term Care Services
    // G1a
    public override void Bathing_G1a_ValidValues(IMessages messages, IModule module)
    {
      // All ten G1 self-care items, G1a to G1j, share this helper and follow FK701802 to FK701811
      // in order.
      Check_ValidValue_0_1_2_3_4_5_6_or_8(messages, module, FieldKeysIRRS_LTC.Bathing);
    }

    // 061. Independence with Personal Hygiene - Residential Services / Post-acute and Long-term Care Services
    // G1b
    public override void PersonalHygiene_G1b_ValidValues(IMessages messages, IModule module)
    {
      Check_ValidValue_0_1_2_3_4_5_6_or_8(messages, module, FieldKeysIRRS_LTC.PersonalHygiene);
    }

    // 062. Independence with Dressing Upper Body - Residential Services / Post-acute and Long-term Care Services
    // G1c
    public override void DressingUpperBody_G1c_ValidValues(IMessages messages, IModule module)
    {
      Check_ValidValue_0_1_2_3_4_5_6_or_8(messages, module, FieldKeysIRRS_LTC.DressingUpperBody);
    }

    // 063. Independence with Dressing Lower Body - Residential Services / Post-acute and Long-term Care Services
    // G1d
    public override void DressingLowerBody_G1d_ValidValues(IMessages messages, IModule module)
    {
      Check_ValidValue_0_1_2_3_4_5_6_or_8(messages, module, FieldKeysIRRS_LTC.DressingLowerBody);
    }

    // 064. Independence with Walking - Residential Services / Post-acute and Long-term Care Services
    // G1e
    public override void Walking_G1e_ValidValues(IMessages messages, IModule module)
    {
      Check_ValidValue_0_1_2_3_4_5_6_or_8(messages, module, FieldKeysIRRS_LTC.Walking);
    }

    // 065. Independence of Locomotion - Residential Services / Post-acute and Long-term Care Services
    // G1f
    public override void Locomotion_G1f_ValidValues(IMessages messages, IModule module)
    {
      Check_ValidValue_0_1_2_3_4_5_6_or_8(messages, module, FieldKeysIRRS_LTC.Locomotion);
    }

    // 066. Independence with Transfer to Toilet - Residential Services / Post-acute and Long-term Care Services
    // G1g
    public override void TransferToilet_G1g_ValidValues(IMessages messages, IModule module)
    {
      Check_ValidValue_0_1_2_3_4_5_6_or_8(messages, module, FieldKeysIRRS_LTC.TransferToilet);
    }

    // 067. Independence with Toilet Use - Residential Services / Post-acute and Long-term Care Services
    // G1h
    public override void ToiletUse_G1h_ValidValues(IMessages messages, IModule module)
    {
      Check_ValidValue_0_1_2_3_4_5_6_or_8(messages, module, FieldKeysIRRS_LTC.ToiletUse);
    }

    // 068. Independence with Bed Mobility - Residential Services / Post-acute and Long-term Care Services
    // G1i
    public override void BedMobility_G1i_ValidValues(IMessages messages, IModule module)
    {
      Check_ValidValue_0_1_2_3_4_5_6_or_8(messages, module, FieldKeysIRRS_LTC.BedMobility);
    }

    // 069. Independence with Eating - Residential Services / Post-acute and Long-term Care Services
    // G1j
    public override void Eating_G1j_ValidValues(IMessages messages, IModule module)
    {
      Check_ValidValue_0_1_2_3_4_5_6_or_8(messages, module, FieldKeysIRRS_LTC.Eating);
    }

    // 070. Primary Locomotion in the Home - Residential Services / Post-acute and Long-term Care Services
    // G2a
    public override void PrimaryLocomotionMode_G2a_ValidValues(IMessages messages, IModule module)
    {
      Check_ValidValue_0_thru_3(messages, module, FieldKeysIRRS_LTC.PrimaryLocomotionMode, 1);
    }

    // 071. Total Distance Walked in Last Seven Days - Residential Services / Post-acute and Long-term Care Services
    // G2c
    public override void Dist_Walked_G2c_ValidValues(IMessages messages, IModule module)
    {
      // G2c uses the plain 0-thru-5 helper, while G2d, the next item, uses the variant that also
      // allows 8.
      Check_ValidValue_0_thru_5(messages, module, FieldKeysIRRS_LTC.Dist_Walked);
    }

    // 072. Total Distance Self-Propelled Wheelchair in Last Seven Days - Residential Services / Post-acute and Long-term Care Services
    // G2d
    public override void Dist_WheeledSelf_G2d_ValidValues(IMessages messages, IModule module)
    {
      // G2d, H1 and H3 share this helper.
      Check_ValidValue_0_1_2_3_4_5_or_8(messages, module, FieldKeysIRRS_LTC.Dist_WheeledSelf);
    }

    // 073. Total Hours Spent Exercising/Participating in Group Physical Activity - Residential Services / Post-acute and Long-term Care Services
    // G3a
    public override void TotalHours_Exercise_G3a_ValidValues(IMessages messages, IModule module)
    {
      Check_ValidValue_0_thru_4(messages, module, FieldKeysIRRS_LTC.TotalHours_Exercise);
    }

    // 074. Total Days Do Your Own Thing - Residential Services / Post-acute and Long-term Care Services

    // G3b
    public override void ActivityLevel_OutDays_G3b_ValidValues(IMessages messages, IModule module)
    {
      Check_ValidValue_0_thru_3(messages, module, FieldKeysIRRS_LTC.ActivityLevel_OutDays, 1);
    }

    // 075. Non-professional Belief of Capacity for Improvement or Maintenance - Residential Services / Post-acute and Long-term Care Services
    // G4a
    public override void SelfBelief_G4a_ValidValues(IMessages messages, IModule module)
    {
      Check_ValidValue_0_1(messages, module, FieldKeysIRRS_LTC.SelfBelief, 1);
    }

    // 076. Professional Belief of Capacity for Improvement or Maintenance - Residential Services / Post-acute and Long-term Care Services
    // G4b
    public override void ProfBelief_G4b_ValidValues(IMessages messages, IModule module)
    {
      Check_ValidValue_0_1(messages, module, FieldKeysIRRS_LTC.ProfBelief, 1);
    }

    // 077. Change in ADL Status - Residential Services / Post-acute and Long-term Care Services
    // G5
    public override void ChangeInADLStatus_G5_ValidValues(IMessages messages, IModule module)
    {
      Check_ValidValue_Zero_1_2_or_8(messages, module, FieldKeysIRRS_LTC.ChangeInADLStatus);
    }

    // 078. Bladder Continence - Residential Services / Post-acute and Long-term Care Services
    // H1
    public override void BladderContinence_H1_ValidValues(IMessages messages, IModule module)
    {
      Check_ValidValue_0_1_2_3_4_5_or_8(messages, module, FieldKeysIRRS_LTC.BladderContinence);
    }

    // 079. Urinary Collection Device - Residential Services / Post-acute and Long-term Care Services
    // H2
    public override void UrinaryCollectionDevice_H2_ValidValues(IMessages messages, IModule module)
    {
      Check_ValidValue_0_thru_3(messages, module, FieldKeysIRRS_LTC.UrinaryCollectionDevice, 1);
    }

    // 080. Bowel Control - Residential Services / Post-acute and Long-term Care Services
    // H3
    public override void BowelContinence_H3_ValidValues(IMessages messages, IModule module)
    {
      Check_ValidValue_0_1_2_3_4_5_or_8(messages, module, FieldKeysIRRS_LTC.BowelContinence);
    }

    // 081. Colostomy, Ileostomy, or Urostomy Care - Residential Services / Post-acute and Long-term Care Services
    // H4
    public override void Ostomy_H4_ValidValues(IMessages messages, IModule module)
    {
      Check_ValidValue_0_1(messages, module, FieldKeysIRRS_LTC.Ostomy, 1);
    }

    // 082. Cared for Problem List (Residential Services)
    // Cared for Hip Fracture - Residential Services / Post-acute and Long-term Care Services
    // I1a
    public override void HipFracture_I1a_ValidValues(IMessages messages, IModule module)
    {
      // I1a and I1b both use this helper, on consecutive fields FK702102 and FK702103.
      Check_ValidValue_0_thru_3(messages, module, FieldKeysIRRS_LTC.HipFracture, 1);
    }

    // 083. Cared for Hip Fracture in Last 30 Days (Residential Services)
    // Cared in Last 3 Days - Residential Services / Post-acute and Long-term Care Services
    // I1b
    public override void HipFracture_I1b_ValidValues(IMessages messages, IModule module)
    {
      Check_ValidValue_0_thru_3(messages, module, FieldKeysIRRS_LTC.OtherFracture, 1);
    }

    // 084. Cared for Alzheimer's Disease - Residential Services / Post-acute and Long-term Care Services
    // I1c
    public override void Alzheimers_I1c_ValidValues(IMessages messages, IModule module)
    {
      Check_ValidValue_0_thru_3(messages, module, FieldKeysIRRS_LTC.Alzheimers, 1);
    }

    // 085. Cared for Other Dementia - Residential Services / Post-acute and Long-term Care Services
    // I1d
    public override void OtherDementia_I1d_ValidValues(IMessages messages, IModule module)
    {
      Check_ValidValue_0_thru_3(messages, module, FieldKeysIRRS_LTC.OtherDementia, 1);
    }

    // 086. Cared for Hemiplegia - Residential Services / Post-acute and Long-term Care Services
    // I1e
    public override void Hemiplegia_I1e_ValidValues(IMessages messages, IModule module)
    {
      Check_ValidValue_0_thru_3(messages, module, FieldKeysIRRS_LTC.Hemiplegia, 1);
    }

    // 087. Cared for Multiple Sclerosis - Residential Services / Post-acute and Long-term Care Services
    // I1f
    public override void MultipleSclerosis_I1f_ValidValues(IMessages messages, IModule module)
    {
      Check_ValidValue_0_thru_3(messages, module, FieldKeysIRRS_LTC.MultipleSclerosis, 1);
    }

    // 088. Cared for Paraplegia - Residential Services / Post-acute and Long-term Care Services
    // I1g
    public override void Paraplegia_I1g_ValidValues(IMessages messages, IModule module)
    {
      Check_ValidValue_0_thru_3(messages, module, FieldKeysIRRS_LTC.Paraplegia, 1);
    }

    // 089. Cared for Parkinson's Disease - Residential Services / Post-acute and Long-term Care Services
    // I1h
    public override void Parkinsons_I1h_ValidValues(IMessages messages, IModule module)
    {
      Check_ValidValue_0_thru_3(messages, module, FieldKeysIRRS_LTC.Parkinsons, 1);
    }

    // 090. Cared for Quadriplegia - Residential Services / Post-acute and Long-term Care Services
    // I1i
    public override void Quadriplegia_I1i_ValidValues(IMessages messages, IModule module)
    {
      Check_ValidValue_0_thru_3(messages, module, FieldKeysIRRS_LTC.Quadriplegia, 1);
    }

    // 091. Cared for Stroke/CVA - Residential Services / Post-acute and Long-term Care Services
    // I1j
    public override void StrokeCVA_I1j_ValidValues(IMessages messages, IModule module)
    {
      Check_ValidValue_0_thru_3(messages, module, FieldKeysIRRS_LTC.StrokeCVA, 1);
    }

    // 092. Cared for CHD - Residential Services / Post-acute and Long-term Care Services
    // I1k
    public override void CoronaryHeartDisease_I1k_ValidValues(IMessages messages, IModule module)
    {
      Check_ValidValue_0_thru_3(messages, module, FieldKeysIRRS_LTC.CHD, 1);
    }

    // 093. Cared for COPD - Residential Services / Post-acute and Long-term Care Services
    // I1l
    public override void ChronicObstructivePulmonaryDisease_I1l_ValidValues(IMessages messages, IModule module)
    {
      Check_ValidValue_0_thru_3(messages, module, FieldKeysIRRS_LTC.COPD, 1);
    }

    // 094. Cared for Heart/Congestive Heart Failure - Residential Services / Post-acute and Long-term Care Services
    // I1m
    public override void CongestiveHeartFailure_I1m_ValidValues(IMessages messages, IModule module)
    {
      Check_ValidValue_0_thru_3(messages, module, FieldKeysIRRS_LTC.CHF, 1);
    }

    // 095. Cared for Anxiety - Residential Services / Post-acute and Long-term Care Services
    // I1n
    public override void Anxiety_I1n_ValidValues(IMessages messages, IModule module)
    {
      Check_ValidValue_0_thru_3(messages, module, FieldKeysIRRS_LTC.Anxiety, 1);
    }

    // 096. Cared for Bipolar - Residential Services / Post-acute and Long-term Care Services
    // I1o
    public override void Bipolar_I1o_ValidValues(IMessages messages, IModule module)
    {
      Check_ValidValue_0_thru_3(messages, module, FieldKeysIRRS_LTC.Bipolar, 1);
    }

    // 097. Cared for Depression - Residential Services / Post-acute and Long-term Care Services
    // I1p
    public override void Depression_I1p_ValidValues(IMessages messages, IModule module)
    {
      Check_ValidValue_0_thru_3(messages, module, FieldKeysIRRS_LTC.Depression, 1);
    }

    // 098. Cared for Schizophrenia - Residential Services / Post-acute and Long-term Care Services
    // I1q
    public override void Schizophrenia_I1q_ValidValues(IMessages messages, IModule module)
    {
      Check_ValidValue_0_thru_3(messages, module, FieldKeysIRRS_LTC.Schizophrenia, 1);
    }
  }
}
