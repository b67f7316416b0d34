/*
 * Attaches validation rules to form fields: each private method takes an IEdits parent and calls
 * Subscribe once per rule, passing a string key, a lambda that selects one member of
 * OCAN_EditMethodsBase, and false as the last argument. The lambdas do not run during
 * registration. They read the member from whatever OCAN_EditMethodsBase instance they are later
 * handed, so these methods keep no state of their own. Some rules are subscribed under more than
 * one method, which links related fields. Medical_UNKN_CDA_NoOtherValue appears under every
 * condition field, and the psychotic-symptoms and hospitalisation rules appear under both a
 * question and its follow-ups.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;

public partial class OCAN_EditsFactory : IEditsFactory
{
    /// <summary>
    /// First of the per-condition methods, which all share one shape: the common
    /// Medical_UNKN_CDA_NoOtherValue rule, then one _ValidValue rule named after the condition. The
    /// copies below differ only in that name, which appears in both the key string and the member.
    /// When adding a condition, change both together. A key naming one condition with a lambda
    /// returning another's member would file that other check under the wrong key.
    /// </summary>
    private void Medical_BreathProb(IEdits parent)
    {
        // The same key and member are repeated in each condition method from here through
        // Medical_OTH, so this one rule is subscribed once per condition field. Editing the key
        // string here alone would leave this field registered under a different name than all the
        // others.
        Subscribe(parent, "OCAN_Medical_UNKN_CDA_NoOtherValue", (OCAN_EditMethodsBase edits) =>
        {
            // The lambda returns the member as it stands on the instance passed in; which instance
            // that is, and when it is invoked, is decided by whoever holds the lambda, not by this
            // method.
            return edits.Medical_UNKN_CDA_NoOtherValue;
        }, false);

        // Condition-specific rule. Its key is "OCAN_" followed by the member name, the pattern
        // most keys in this class follow, so the member can be found from the key by dropping that
        // prefix.
        Subscribe(parent, "OCAN_Medical_BreathProb_ValidValue", (OCAN_EditMethodsBase edits) =>
        {
            return edits.Medical_BreathProb_ValidValue;
        }, false);
    }

    /// <summary>
    /// Same two-rule shape as Medical_BreathProb, with Cancer in both the key and the member.
    /// </summary>
    private void Medical_Cancer(IEdits parent)
    {
        Subscribe(parent, "OCAN_Medical_UNKN_CDA_NoOtherValue", (OCAN_EditMethodsBase edits) =>
        {
            return edits.Medical_UNKN_CDA_NoOtherValue;
        }, false);

        Subscribe(parent, "OCAN_Medical_Cancer_ValidValue", (OCAN_EditMethodsBase edits) =>
        {
            return edits.Medical_Cancer_ValidValue;
        }, false);
    }

    /// <summary>
    /// Same shape again. Only the condition name changes between these methods, so a typo in one
    /// key string affects only this field.
    /// </summary>
    private void Medical_Cirrhosis(IEdits parent)
    {
        Subscribe(parent, "OCAN_Medical_UNKN_CDA_NoOtherValue", (OCAN_EditMethodsBase edits) =>
        {
            return edits.Medical_UNKN_CDA_NoOtherValue;
        }, false);

        Subscribe(parent, "OCAN_Medical_Cirrhosis_ValidValue", (OCAN_EditMethodsBase edits) =>
        {
            return edits.Medical_Cirrhosis_ValidValue;
        }, false);
    }

    /// <summary>
    /// Registers the shared rule and the CommuDisease valid-value rule; nothing here ties this
    /// field to the infection-related fields further down.
    /// </summary>
    private void Medical_CommuDisease(IEdits parent)
    {
        Subscribe(parent, "OCAN_Medical_UNKN_CDA_NoOtherValue", (OCAN_EditMethodsBase edits) =>
        {
            return edits.Medical_UNKN_CDA_NoOtherValue;
        }, false);

        Subscribe(parent, "OCAN_Medical_CommuDisease_ValidValue", (OCAN_EditMethodsBase edits) =>
        {
            return edits.Medical_CommuDisease_ValidValue;
        }, false);
    }

    /// <summary>
    /// First of four diabetes fields (1, 2, 3 and Oth). Each gets its own valid-value rule, and no
    /// rule registered in this class links them to one another beyond the shared one.
    /// </summary>
    private void Medical_Diabetes1(IEdits parent)
    {
        Subscribe(parent, "OCAN_Medical_UNKN_CDA_NoOtherValue", (OCAN_EditMethodsBase edits) =>
        {
            return edits.Medical_UNKN_CDA_NoOtherValue;
        }, false);

        Subscribe(parent, "OCAN_Medical_Diabetes1_ValidValue", (OCAN_EditMethodsBase edits) =>
        {
            return edits.Medical_Diabetes1_ValidValue;
        }, false);
    }

    /// <summary>
    /// Second diabetes field; same two registrations with the Diabetes2 name.
    /// </summary>
    private void Medical_Diabetes2(IEdits parent)
    {
        Subscribe(parent, "OCAN_Medical_UNKN_CDA_NoOtherValue", (OCAN_EditMethodsBase edits) =>
        {
            return edits.Medical_UNKN_CDA_NoOtherValue;
        }, false);

        Subscribe(parent, "OCAN_Medical_Diabetes2_ValidValue", (OCAN_EditMethodsBase edits) =>
        {
            return edits.Medical_Diabetes2_ValidValue;
        }, false);
    }

    /// <summary>
    /// Third diabetes field; same two registrations with the Diabetes3 name.
    /// </summary>
    private void Medical_Diabetes3(IEdits parent)
    {
        Subscribe(parent, "OCAN_Medical_UNKN_CDA_NoOtherValue", (OCAN_EditMethodsBase edits) =>
        {
            return edits.Medical_UNKN_CDA_NoOtherValue;
        }, false);

        Subscribe(parent, "OCAN_Medical_Diabetes3_ValidValue", (OCAN_EditMethodsBase edits) =>
        {
            return edits.Medical_Diabetes3_ValidValue;
        }, false);
    }

    /// <summary>
    /// Fourth diabetes field. Its suffix is "Oth", which is distinct from the Medical_OTH and
    /// Medical_Other fields near the end of the class.
    /// </summary>
    private void Medical_DiabetesOth(IEdits parent)
    {
        Subscribe(parent, "OCAN_Medical_UNKN_CDA_NoOtherValue", (OCAN_EditMethodsBase edits) =>
        {
            return edits.Medical_UNKN_CDA_NoOtherValue;
        }, false);

        Subscribe(parent, "OCAN_Medical_DiabetesOth_ValidValue", (OCAN_EditMethodsBase edits) =>
        {
            return edits.Medical_DiabetesOth_ValidValue;
        }, false);
    }

    /// <summary>
    /// Standard two-rule registration for the EatingDis field.
    /// </summary>
    private void Medical_EatingDis(IEdits parent)
    {
        Subscribe(parent, "OCAN_Medical_UNKN_CDA_NoOtherValue", (OCAN_EditMethodsBase edits) =>
        {
            return edits.Medical_UNKN_CDA_NoOtherValue;
        }, false);

        Subscribe(parent, "OCAN_Medical_EatingDis_ValidValue", (OCAN_EditMethodsBase edits) =>
        {
            return edits.Medical_EatingDis_ValidValue;
        }, false);
    }

    /// <summary>
    /// Epilepsy and Seizure are separate fields here, each with its own valid-value rule and no
    /// rule shared between them other than the common one.
    /// </summary>
    private void Medical_Epilepsy(IEdits parent)
    {
        Subscribe(parent, "OCAN_Medical_UNKN_CDA_NoOtherValue", (OCAN_EditMethodsBase edits) =>
        {
            return edits.Medical_UNKN_CDA_NoOtherValue;
        }, false);

        Subscribe(parent, "OCAN_Medical_Epilepsy_ValidValue", (OCAN_EditMethodsBase edits) =>
        {
            return edits.Medical_Epilepsy_ValidValue;
        }, false);
    }

    /// <summary>
    /// Standard two-rule registration; HearImp pairs in naming with VisionImp but shares no rule
    /// with it.
    /// </summary>
    private void Medical_HearImp(IEdits parent)
    {
        Subscribe(parent, "OCAN_Medical_UNKN_CDA_NoOtherValue", (OCAN_EditMethodsBase edits) =>
        {
            return edits.Medical_UNKN_CDA_NoOtherValue;
        }, false);

        Subscribe(parent, "OCAN_Medical_HearImp_ValidValue", (OCAN_EditMethodsBase edits) =>
        {
            return edits.Medical_HearImp_ValidValue;
        }, false);
    }

    /// <summary>
    /// Standard two-rule registration for HeartCond.
    /// </summary>
    private void Medical_HeartCond(IEdits parent)
    {
        Subscribe(parent, "OCAN_Medical_UNKN_CDA_NoOtherValue", (OCAN_EditMethodsBase edits) =>
        {
            return edits.Medical_UNKN_CDA_NoOtherValue;
        }, false);

        Subscribe(parent, "OCAN_Medical_HeartCond_ValidValue", (OCAN_EditMethodsBase edits) =>
        {
            return edits.Medical_HeartCond_ValidValue;
        }, false);
    }

    /// <summary>
    /// First of four hepatitis fields (A to D), each wired independently with the same two-rule
    /// pattern.
    /// </summary>
    private void Medical_HepatitisA(IEdits parent)
    {
        Subscribe(parent, "OCAN_Medical_UNKN_CDA_NoOtherValue", (OCAN_EditMethodsBase edits) =>
        {
            return edits.Medical_UNKN_CDA_NoOtherValue;
        }, false);

        Subscribe(parent, "OCAN_Medical_HepatitisA_ValidValue", (OCAN_EditMethodsBase edits) =>
        {
            return edits.Medical_HepatitisA_ValidValue;
        }, false);
    }

    /// <summary>
    /// Hepatitis B; the key and member both carry the B suffix.
    /// </summary>
    private void Medical_HepatitisB(IEdits parent)
    {
        Subscribe(parent, "OCAN_Medical_UNKN_CDA_NoOtherValue", (OCAN_EditMethodsBase edits) =>
        {
            return edits.Medical_UNKN_CDA_NoOtherValue;
        }, false);

        Subscribe(parent, "OCAN_Medical_HepatitisB_ValidValue", (OCAN_EditMethodsBase edits) =>
        {
            return edits.Medical_HepatitisB_ValidValue;
        }, false);
    }

    /// <summary>
    /// Hepatitis C; same pattern.
    /// </summary>
    private void Medical_HepatitisC(IEdits parent)
    {
        Subscribe(parent, "OCAN_Medical_UNKN_CDA_NoOtherValue", (OCAN_EditMethodsBase edits) =>
        {
            return edits.Medical_UNKN_CDA_NoOtherValue;
        }, false);

        Subscribe(parent, "OCAN_Medical_HepatitisC_ValidValue", (OCAN_EditMethodsBase edits) =>
        {
            return edits.Medical_HepatitisC_ValidValue;
        }, false);
    }

    /// <summary>
    /// Hepatitis D; last of the hepatitis group.
    /// </summary>
    private void Medical_HepatitisD(IEdits parent)
    {
        Subscribe(parent, "OCAN_Medical_UNKN_CDA_NoOtherValue", (OCAN_EditMethodsBase edits) =>
        {
            return edits.Medical_UNKN_CDA_NoOtherValue;
        }, false);

        Subscribe(parent, "OCAN_Medical_HepatitisD_ValidValue", (OCAN_EditMethodsBase edits) =>
        {
            return edits.Medical_HepatitisD_ValidValue;
        }, false);
    }

    /// <summary>
    /// Standard two-rule registration for HIV.
    /// </summary>
    private void Medical_HIV(IEdits parent)
    {
        Subscribe(parent, "OCAN_Medical_UNKN_CDA_NoOtherValue", (OCAN_EditMethodsBase edits) =>
        {
            return edits.Medical_UNKN_CDA_NoOtherValue;
        }, false);

        Subscribe(parent, "OCAN_Medical_HIV_ValidValue", (OCAN_EditMethodsBase edits) =>
        {
            return edits.Medical_HIV_ValidValue;
        }, false);
    }

    /// <summary>
    /// HighBlood and LowBlood are independent fields; neither method subscribes a rule that checks
    /// one against the other.
    /// </summary>
    private void Medical_HighBlood(IEdits parent)
    {
        Subscribe(parent, "OCAN_Medical_UNKN_CDA_NoOtherValue", (OCAN_EditMethodsBase edits) =>
        {
            return edits.Medical_UNKN_CDA_NoOtherValue;
        }, false);

        Subscribe(parent, "OCAN_Medical_HighBlood_ValidValue", (OCAN_EditMethodsBase edits) =>
        {
            return edits.Medical_HighBlood_ValidValue;
        }, false);
    }

    /// <summary>
    /// Standard two-rule registration for HighChol.
    /// </summary>
    private void Medical_HighChol(IEdits parent)
    {
        Subscribe(parent, "OCAN_Medical_UNKN_CDA_NoOtherValue", (OCAN_EditMethodsBase edits) =>
        {
            return edits.Medical_UNKN_CDA_NoOtherValue;
        }, false);

        Subscribe(parent, "OCAN_Medical_HighChol_ValidValue", (OCAN_EditMethodsBase edits) =>
        {
            return edits.Medical_HighChol_ValidValue;
        }, false);
    }

    /// <summary>
    /// Standard two-rule registration for IntDisability.
    /// </summary>
    private void Medical_IntDisability(IEdits parent)
    {
        Subscribe(parent, "OCAN_Medical_UNKN_CDA_NoOtherValue", (OCAN_EditMethodsBase edits) =>
        {
            return edits.Medical_UNKN_CDA_NoOtherValue;
        }, false);

        Subscribe(parent, "OCAN_Medical_IntDisability_ValidValue", (OCAN_EditMethodsBase edits) =>
        {
            return edits.Medical_IntDisability_ValidValue;
        }, false);
    }

    /// <summary>
    /// Counterpart of Medical_HighBlood, with the same shape.
    /// </summary>
    private void Medical_LowBlood(IEdits parent)
    {
        Subscribe(parent, "OCAN_Medical_UNKN_CDA_NoOtherValue", (OCAN_EditMethodsBase edits) =>
        {
            return edits.Medical_UNKN_CDA_NoOtherValue;
        }, false);

        Subscribe(parent, "OCAN_Medical_LowBlood_ValidValue", (OCAN_EditMethodsBase edits) =>
        {
            return edits.Medical_LowBlood_ValidValue;
        }, false);
    }

    /// <summary>
    /// Standard two-rule registration for Obesity.
    /// </summary>
    private void Medical_Obesity(IEdits parent)
    {
        Subscribe(parent, "OCAN_Medical_UNKN_CDA_NoOtherValue", (OCAN_EditMethodsBase edits) =>
        {
            return edits.Medical_UNKN_CDA_NoOtherValue;
        }, false);

        Subscribe(parent, "OCAN_Medical_Obesity_ValidValue", (OCAN_EditMethodsBase edits) =>
        {
            return edits.Medical_Obesity_ValidValue;
        }, false);
    }

    /// <summary>
    /// Standard two-rule registration for Osteoporosis.
    /// </summary>
    private void Medical_Osteoporosis(IEdits parent)
    {
        Subscribe(parent, "OCAN_Medical_UNKN_CDA_NoOtherValue", (OCAN_EditMethodsBase edits) =>
        {
            return edits.Medical_UNKN_CDA_NoOtherValue;
        }, false);

        Subscribe(parent, "OCAN_Medical_Osteoporosis_ValidValue", (OCAN_EditMethodsBase edits) =>
        {
            return edits.Medical_Osteoporosis_ValidValue;
        }, false);
    }

    /// <summary>
    /// Standard two-rule registration; no other field's rule is subscribed under Pregnancy.
    /// </summary>
    private void Medical_Pregnancy(IEdits parent)
    {
        Subscribe(parent, "OCAN_Medical_UNKN_CDA_NoOtherValue", (OCAN_EditMethodsBase edits) =>
        {
            return edits.Medical_UNKN_CDA_NoOtherValue;
        }, false);

        Subscribe(parent, "OCAN_Medical_Pregnancy_ValidValue", (OCAN_EditMethodsBase edits) =>
        {
            return edits.Medical_Pregnancy_ValidValue;
        }, false);
    }

    /// <summary>
    /// See Medical_Epilepsy: this field is wired separately with the same pattern.
    /// </summary>
    private void Medical_Seizure(IEdits parent)
    {
        Subscribe(parent, "OCAN_Medical_UNKN_CDA_NoOtherValue", (OCAN_EditMethodsBase edits) =>
        {
            return edits.Medical_UNKN_CDA_NoOtherValue;
        }, false);

        Subscribe(parent, "OCAN_Medical_Seizure_ValidValue", (OCAN_EditMethodsBase edits) =>
        {
            return edits.Medical_Seizure_ValidValue;
        }, false);
    }

    /// <summary>
    /// Standard two-rule registration for STI.
    /// </summary>
    private void Medical_STI(IEdits parent)
    {
        Subscribe(parent, "OCAN_Medical_UNKN_CDA_NoOtherValue", (OCAN_EditMethodsBase edits) =>
        {
            return edits.Medical_UNKN_CDA_NoOtherValue;
        }, false);

        Subscribe(parent, "OCAN_Medical_STI_ValidValue", (OCAN_EditMethodsBase edits) =>
        {
            return edits.Medical_STI_ValidValue;
        }, false);
    }

    /// <summary>
    /// Standard two-rule registration for SleepProb.
    /// </summary>
    private void Medical_SleepProb(IEdits parent)
    {
        Subscribe(parent, "OCAN_Medical_UNKN_CDA_NoOtherValue", (OCAN_EditMethodsBase edits) =>
        {
            return edits.Medical_UNKN_CDA_NoOtherValue;
        }, false);

        Subscribe(parent, "OCAN_Medical_SleepProb_ValidValue", (OCAN_EditMethodsBase edits) =>
        {
            return edits.Medical_SleepProb_ValidValue;
        }, false);
    }

    /// <summary>
    /// Standard two-rule registration for SkinCond.
    /// </summary>
    private void Medical_SkinCond(IEdits parent)
    {
        Subscribe(parent, "OCAN_Medical_UNKN_CDA_NoOtherValue", (OCAN_EditMethodsBase edits) =>
        {
            return edits.Medical_UNKN_CDA_NoOtherValue;
        }, false);

        Subscribe(parent, "OCAN_Medical_SkinCond_ValidValue", (OCAN_EditMethodsBase edits) =>
        {
            return edits.Medical_SkinCond_ValidValue;
        }, false);
    }

    /// <summary>
    /// Standard two-rule registration for Stroke.
    /// </summary>
    private void Medical_Stroke(IEdits parent)
    {
        Subscribe(parent, "OCAN_Medical_UNKN_CDA_NoOtherValue", (OCAN_EditMethodsBase edits) =>
        {
            return edits.Medical_UNKN_CDA_NoOtherValue;
        }, false);

        Subscribe(parent, "OCAN_Medical_Stroke_ValidValue", (OCAN_EditMethodsBase edits) =>
        {
            return edits.Medical_Stroke_ValidValue;
        }, false);
    }

    /// <summary>
    /// Standard two-rule registration for Thyroid.
    /// </summary>
    private void Medical_Thyroid(IEdits parent)
    {
        Subscribe(parent, "OCAN_Medical_UNKN_CDA_NoOtherValue", (OCAN_EditMethodsBase edits) =>
        {
            return edits.Medical_UNKN_CDA_NoOtherValue;
        }, false);

        Subscribe(parent, "OCAN_Medical_Thyroid_ValidValue", (OCAN_EditMethodsBase edits) =>
        {
            return edits.Medical_Thyroid_ValidValue;
        }, false);
    }

    /// <summary>
    /// Last of the plain two-rule condition methods.
    /// </summary>
    private void Medical_VisionImp(IEdits parent)
    {
        Subscribe(parent, "OCAN_Medical_UNKN_CDA_NoOtherValue", (OCAN_EditMethodsBase edits) =>
        {
            return edits.Medical_UNKN_CDA_NoOtherValue;
        }, false);

        Subscribe(parent, "OCAN_Medical_VisionImp_ValidValue", (OCAN_EditMethodsBase edits) =>
        {
            return edits.Medical_VisionImp_ValidValue;
        }, false);
    }

    /// <summary>
    /// The final condition with the shared rule, plus a third rule, Medical_Other_Other.
    /// Medical_Other subscribes that same rule and also OTH_ValidValue, so these two fields carry
    /// two identical registrations.
    /// </summary>
    private void Medical_OTH(IEdits parent)
    {
        Subscribe(parent, "OCAN_Medical_UNKN_CDA_NoOtherValue", (OCAN_EditMethodsBase edits) =>
        {
            return edits.Medical_UNKN_CDA_NoOtherValue;
        }, false);

        // Also subscribed under Medical_Other, where it is the first rule.
        Subscribe(parent, "OCAN_Medical_OTH_ValidValue", (OCAN_EditMethodsBase edits) =>
        {
            return edits.Medical_OTH_ValidValue;
        }, false);

        // Its key and member repeat the word Other twice; use them exactly as written, because the
        // same string is registered again under Medical_Other.
        Subscribe(parent, "OCAN_Medical_Other_Other", (OCAN_EditMethodsBase edits) =>
        {
            return edits.Medical_Other_Other;
        }, false);
    }

    /// <summary>
    /// Unlike the condition methods above, this one does not subscribe
    /// Medical_UNKN_CDA_NoOtherValue. Besides the two rules it shares with Medical_OTH, it adds a
    /// length rule for its own value.
    /// </summary>
    private void Medical_Other(IEdits parent)
    {
        Subscribe(parent, "OCAN_Medical_OTH_ValidValue", (OCAN_EditMethodsBase edits) =>
        {
            return edits.Medical_OTH_ValidValue;
        }, false);

        // The only rule in this method that Medical_OTH does not also register.
        Subscribe(parent, "OCAN_Medical_Other_Length", (OCAN_EditMethodsBase edits) =>
        {
            return edits.Medical_Other_Length;
        }, false);

        Subscribe(parent, "OCAN_Medical_Other_Other", (OCAN_EditMethodsBase edits) =>
        {
            return edits.Medical_Other_Other;
        }, false);
    }

    /// <summary>
    /// The comments field gets a single length rule and no valid-value rule.
    /// </summary>
    private void MedicalConditionsComments(IEdits parent)
    {
        Subscribe(parent, "OCAN_Medical_Comments_Length", (OCAN_EditMethodsBase edits) =>
        {
            return edits.Medical_Comments_Length;
        }, false);
    }

    /// <summary>
    /// Single length rule; its key follows the "OCAN_" plus member-name pattern.
    /// </summary>
    private void Medication(IEdits parent)
    {
        Subscribe(parent, "OCAN_Medication_Length", (OCAN_EditMethodsBase edits) =>
        {
            return edits.Medication_Length;
        }, false);
    }

    /// <summary>
    /// Single valid-value rule for SourceInformation.
    /// </summary>
    private void SourceInformation(IEdits parent)
    {
        Subscribe(parent, "OCAN_SourceInformation_ValidValue", (OCAN_EditMethodsBase edits) =>
        {
            return edits.SourceInformation_ValidValue;
        }, false);
    }

    /// <summary>
    /// From here to MedicationsAddInformation, keys drop the member's suffix. This one,
    /// "OCAN_Dosage", maps to Dosage_Frequency_Route_Length, so searching for a key string will not
    /// find the member name.
    /// </summary>
    private void Dosage(IEdits parent)
    {
        Subscribe(parent, "OCAN_Dosage", (OCAN_EditMethodsBase edits) =>
        {
            return edits.Dosage_Frequency_Route_Length;
        }, false);
    }

    /// <summary>
    /// The key "OCAN_TakenAsPrescribed" leads to the TakenAsPrescribed_ValidValue member.
    /// </summary>
    private void TakenAsPrescribed(IEdits parent)
    {
        Subscribe(parent, "OCAN_TakenAsPrescribed", (OCAN_EditMethodsBase edits) =>
        {
            return edits.TakenAsPrescribed_ValidValue;
        }, false);
    }

    /// <summary>
    /// Same shortened-key pattern: the key omits the _ValidValue suffix that the member carries.
    /// </summary>
    private void MedicationsHelpProvided(IEdits parent)
    {
        Subscribe(parent, "OCAN_MedicationsHelpProvided", (OCAN_EditMethodsBase edits) =>
        {
            return edits.MedicationsHelpProvided_ValidValue;
        }, false);
    }

    /// <summary>
    /// Same shortened-key pattern as MedicationsHelpProvided, for the needed-help field.
    /// </summary>
    private void MedicationsHelpNeeded(IEdits parent)
    {
        Subscribe(parent, "OCAN_MedicationsHelpNeeded", (OCAN_EditMethodsBase edits) =>
        {
            return edits.MedicationsHelpNeeded_ValidValue;
        }, false);
    }

    /// <summary>
    /// The key omits _Length; the member is a length rule.
    /// </summary>
    private void MedicationsAddInformation(IEdits parent)
    {
        Subscribe(parent, "OCAN_MedicationsAddInformation", (OCAN_EditMethodsBase edits) =>
        {
            return edits.MedicationsAddInformation_Length;
        }, false);
    }

    /// <summary>
    /// The psychotic-symptoms question registers its own valid-value rule plus all three Is1Or2
    /// rules. Each Is1Or2 rule is also subscribed under its matching follow-up field below, so
    /// every such rule sits under both the question and one follow-up.
    /// </summary>
    private void PsychoticSymptoms(IEdits parent)
    {
        Subscribe(parent, "OCAN_PsychoticSymptoms_ValidValue", (OCAN_EditMethodsBase edits) =>
        {
            return edits.PsychoticSymptoms_ValidValue;
        }, false);

        // Also subscribed in PsychoticHelpFriends; the two registrations must use the same key
        // string.
        Subscribe(parent, "OCAN_PsychoticHelpFriends_Is1Or2", (OCAN_EditMethodsBase edits) =>
        {
            return edits.PsychoticHelpFriends_Is1Or2;
        }, false);
        
        // Also subscribed in PsychoticHelpReceiveService.
        Subscribe(parent, "OCAN_PsychoticHelpReceiveService_Is1Or2", (OCAN_EditMethodsBase edits) =>
        {
            return edits.PsychoticHelpReceiveService_Is1Or2;
        }, false);
        
        // Also subscribed in PsychoticHelpNeedService.
        Subscribe(parent, "OCAN_PsychoticHelpNeedService_Is1Or2", (OCAN_EditMethodsBase edits) =>
        {
            return edits.PsychoticHelpNeedService_Is1Or2;
        }, false);
    }

    /// <summary>
    /// Each of the three follow-up fields repeats the question's PsychoticSymptoms_ValidValue rule,
    /// adds its own valid-value rule, and repeats its matching Is1Or2 rule from PsychoticSymptoms.
    /// </summary>
    private void PsychoticHelpFriends(IEdits parent)
    {
        Subscribe(parent, "OCAN_PsychoticSymptoms_ValidValue", (OCAN_EditMethodsBase edits) =>
        {
            return edits.PsychoticSymptoms_ValidValue;
        }, false);

        // The friends field's own value rule; only this method subscribes it.
        Subscribe(parent, "OCAN_PsychoticHelpFriends_ValidValue", (OCAN_EditMethodsBase edits) =>
        {
            return edits.PsychoticHelpFriends_ValidValue;
        }, false);
        
        Subscribe(parent, "OCAN_PsychoticHelpFriends_Is1Or2", (OCAN_EditMethodsBase edits) =>
        {
            return edits.PsychoticHelpFriends_Is1Or2;
        }, false);
    }

    /// <summary>
    /// Same three-rule layout as PsychoticHelpFriends, for the receive-service field.
    /// </summary>
    private void PsychoticHelpReceiveService(IEdits parent)
    {
        Subscribe(parent, "OCAN_PsychoticSymptoms_ValidValue", (OCAN_EditMethodsBase edits) =>
        {
            return edits.PsychoticSymptoms_ValidValue;
        }, false);

        Subscribe(parent, "OCAN_PsychoticHelpReceiveService_ValidValue", (OCAN_EditMethodsBase edits) =>
        {
            return edits.PsychoticHelpReceiveService_ValidValue;
        }, false);
        
        Subscribe(parent, "OCAN_PsychoticHelpReceiveService_Is1Or2", (OCAN_EditMethodsBase edits) =>
        {
            return edits.PsychoticHelpReceiveService_Is1Or2;
        }, false);
    }

    /// <summary>
    /// Same three-rule layout, for the need-service field.
    /// </summary>
    private void PsychoticHelpNeedService(IEdits parent)
    {
        Subscribe(parent, "OCAN_PsychoticSymptoms_ValidValue", (OCAN_EditMethodsBase edits) =>
        {
            return edits.PsychoticSymptoms_ValidValue;
        }, false);

        Subscribe(parent, "OCAN_PsychoticHelpNeedService_ValidValue", (OCAN_EditMethodsBase edits) =>
        {
            return edits.PsychoticHelpNeedService_ValidValue;
        }, false);
        
        Subscribe(parent, "OCAN_PsychoticHelpNeedService_Is1Or2", (OCAN_EditMethodsBase edits) =>
        {
            return edits.PsychoticHelpNeedService_Is1Or2;
        }, false);
    }

    /// <summary>
    /// The free-text fields from here to PsychoticByWhom each get only a length rule and share none
    /// with the symptoms question.
    /// </summary>
    private void PsychoticComments(IEdits parent)
    {
        Subscribe(parent, "OCAN_PsychoticComments_Length", (OCAN_EditMethodsBase edits) =>
        {
            return edits.PsychoticComments_Length;
        }, false);
    }

    /// <summary>
    /// Single length rule for PsychoticActions.
    /// </summary>
    private void PsychoticActions(IEdits parent)
    {
        Subscribe(parent, "OCAN_PsychoticActions_Length", (OCAN_EditMethodsBase edits) =>
        {
            return edits.PsychoticActions_Length;
        }, false);
    }

    /// <summary>
    /// Single length rule for PsychoticByWhom.
    /// </summary>
    private void PsychoticByWhom(IEdits parent)
    {
        Subscribe(parent, "OCAN_PsychoticByWhom_Length", (OCAN_EditMethodsBase edits) =>
        {
            return edits.PsychoticByWhom_Length;
        }, false);
    }

    /// <summary>
    /// Single valid-value rule; no length or cross-field rule is subscribed for this date.
    /// </summary>
    private void PsychoticReviewDate(IEdits parent)
    {
        Subscribe(parent, "OCAN_PsychoticReviewDate_ValidValue", (OCAN_EditMethodsBase edits) =>
        {
            return edits.PsychoticReviewDate_ValidValue;
        }, false);
    }

    /// <summary>
    /// The hospitalisation question. Its key, "OCAN_PsychHospitalMentalHealth", drops the
    /// _ValidValue suffix of its member. Both rules registered here are also registered under
    /// PsychNumberAdmission.
    /// </summary>
    private void PsychHospitalMentalHealth(IEdits parent)
    {
        Subscribe(parent, "OCAN_PsychHospitalMentalHealth", (OCAN_EditMethodsBase edits) =>
        {
            return edits.PsychHospitalMentalHealth_ValidValue;
        }, false);

        // The second registration of the rule described under PsychNumberAdmission, attached here
        // to the question field.
        Subscribe(parent, "OCAN_PsychNumberAdmission_HospitalizedIsYes", (OCAN_EditMethodsBase edits) =>
        {
            return edits.PsychNumberAdmission_HospitalizedIsYes;
        }, false);
    }

    /// <summary>
    /// The admission-count field gets four rules: the question's valid-value rule, then length and
    /// numeric checks on its own text, then the cross-field rule.
    /// </summary>
    private void PsychNumberAdmission(IEdits parent)
    {
        Subscribe(parent, "OCAN_PsychHospitalMentalHealth", (OCAN_EditMethodsBase edits) =>
        {
            return edits.PsychHospitalMentalHealth_ValidValue;
        }, false);

        // Length and IsNumeric are separate rules, so each is reported under its own key.
        Subscribe(parent, "OCAN_PsychNumberAdmission_Length", (OCAN_EditMethodsBase edits) =>
        {
            return edits.PsychNumberAdmission_Length;
        }, false);
        
        Subscribe(parent, "OCAN_PsychNumberAdmission_IsNumeric", (OCAN_EditMethodsBase edits) =>
        {
            return edits.PsychNumberAdmission_IsNumeric;
        }, false);
        
        // This checks the count against the hospitalisation answer. It is also registered under
        // PsychHospitalMentalHealth, so it reruns when either the count or the answer changes.
        Subscribe(parent, "OCAN_PsychNumberAdmission_HospitalizedIsYes", (OCAN_EditMethodsBase edits) =>
        {
            return edits.PsychNumberAdmission_HospitalizedIsYes;
        }, false);
    }
}
