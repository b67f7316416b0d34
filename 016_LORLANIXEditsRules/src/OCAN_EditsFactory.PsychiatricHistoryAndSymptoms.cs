/*
 * Registers the validation checks for the psychiatric history, symptom, condition, disability,
 * psychological distress and self-safety fields, with one private method per field. Each method
 * calls Subscribe one or more times, passing the field's IEdits as parent, a string key, an
 * anonymous method and false. The anonymous method takes an OCAN_EditMethodsBase and returns an
 * EditMethodDelegate bound to one of that object's check methods, so no check is tied to an object
 * until an instance is handed in. Several keys are registered by more than one method, each time
 * with the same check, so one rule hangs off several parents. None of these methods reads or
 * writes a field of the class; all they do is call Subscribe.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public partial class OCAN_EditsFactory : IEditsFactory
    {
        /// <summary>
        /// Attaches four checks to one parent. The first key, OCAN_PsychHospitalMentalHealth, has
        /// no suffix but binds PsychHospitalMentalHealth_ValidValue, so searching for the key by
        /// the check's full name will not find it. The other three keys are the check's name with
        /// OCAN_ in front.
        /// </summary>
        private void PsychNumberHospital(IEdits parent)
        {
            // The anonymous method is not run here; it is handed to Subscribe as a factory. Only
            // when it is invoked with an OCAN_EditMethodsBase does it build a delegate, and that
            // delegate's target is the object passed in, not this factory.
            Subscribe(parent, "OCAN_PsychHospitalMentalHealth",
                delegate(OCAN_EditMethodsBase edits)
                    {
                        // edits.PsychHospitalMentalHealth_ValidValue is a method group, so its
                        // signature must match EditMethodDelegate or the file will not compile.
                        return new EditMethodDelegate(edits.PsychHospitalMentalHealth_ValidValue);
                    },
                false);

            // Key and check share the _Length suffix, so the key can be found from the check name.
            Subscribe(parent, "OCAN_PsychNumberHospital_Length",
                delegate(OCAN_EditMethodsBase edits)
                    {
                        return new EditMethodDelegate(edits.PsychNumberHospital_Length);
                    },
                false);

            Subscribe(parent, "OCAN_PsychNumberHospital_IsNumeric",
                delegate(OCAN_EditMethodsBase edits)
                    {
                        return new EditMethodDelegate(edits.PsychNumberHospital_IsNumeric);
                    },
                false);

            // Registered last of the four under the same parent, and like the others with false as
            // the final argument.
            Subscribe(parent, "OCAN_PsychNumberHospital_HospitalizedIsYes",
                delegate(OCAN_EditMethodsBase edits)
                    {
                        // Bound to the object passed in at invocation, the same object as the
                        // three checks above when one instance is used for all of them.
                        return new EditMethodDelegate(edits.PsychNumberHospital_HospitalizedIsYes);
                    },
                false);
        }

        /// <summary>
        /// Registers one check; the key is the check's name with OCAN_ in front, keeping the
        /// _ValidValue suffix.
        /// </summary>
        private void PsychNumberVisitED(IEdits parent)
        {
            // The final false below is passed in every Subscribe call in this file, so no
            // registration here differs in that argument.
            Subscribe(parent, "OCAN_PsychNumberVisitED_ValidValue",
                delegate(OCAN_EditMethodsBase edits)
                {
                    return new EditMethodDelegate(edits.PsychNumberVisitED_ValidValue);
                },
            false);
        }

        /// <summary>
        /// Registers one check, but the key OCAN_PsychCommTreatOrder drops the _ValidValue suffix
        /// that the bound check carries.
        /// </summary>
        private void PsychCommTreatOrder(IEdits parent)
        {
            Subscribe(parent, "OCAN_PsychCommTreatOrder",
                delegate(OCAN_EditMethodsBase edits)
                {
                    // Any object passed as edits supplies its own PsychCommTreatOrder_ValidValue;
                    // this factory holds no reference to it.
                    return new EditMethodDelegate(edits.PsychCommTreatOrder_ValidValue);
                },
            false);
        }


        /// <summary>
        /// Only a length check is attached to this parent, and its key OCAN_PsychAddInformation
        /// drops the _Length suffix of the check.
        /// </summary>
        private void PsychAddInformation(IEdits parent)
        {
            Subscribe(parent, "OCAN_PsychAddInformation",
                delegate(OCAN_EditMethodsBase edits)
                {
                    return new EditMethodDelegate(edits.PsychAddInformation_Length);
                },
            false);
        }

        /// <summary>
        /// This method and the fifteen after it, through Symptoms_Suspicious, share one shape: the
        /// key is OCAN_ plus the method's own name, and the check is the method's name plus
        /// _ValidValue. When adding a symptom, change both names; the key is a plain string, so the
        /// compiler catches a wrong check name but not a wrong key.
        /// </summary>
        private void Symptoms_Agitation(IEdits parent)
        {
            // One registration per symptom; no symptom method registers a check belonging to
            // another symptom.
            Subscribe(parent, "OCAN_Symptoms_Agitation",
                delegate (OCAN_EditMethodsBase edits)
                {
                    // A misspelt check name here fails to compile, while a misspelt key above does
                    // not.
                    return new EditMethodDelegate(edits.Symptoms_Agitation_ValidValue);
                },
            false);
        }

        /// <summary>
        /// Same pattern as Symptoms_Agitation: key OCAN_Symptoms_Apathy, check
        /// Symptoms_Apathy_ValidValue.
        /// </summary>
        private void Symptoms_Apathy(IEdits parent)
        {
            Subscribe(parent, "OCAN_Symptoms_Apathy",
                delegate (OCAN_EditMethodsBase edits)
                {
                    return new EditMethodDelegate(edits.Symptoms_Apathy_ValidValue);
                },
            false);
        }

        /// <summary>
        /// Same single-check pattern; key and check differ only by the OCAN_ prefix and the
        /// _ValidValue suffix.
        /// </summary>
        private void Symptoms_Delusions(IEdits parent)
        {
            Subscribe(parent, "OCAN_Symptoms_Delusions",
                delegate (OCAN_EditMethodsBase edits)
                {
                    return new EditMethodDelegate(edits.Symptoms_Delusions_ValidValue);
                },
            false);
        }

        /// <summary>
        /// Same single-check pattern, here for DiffThink; keep the abbreviation spelt identically
        /// in method, key and check name.
        /// </summary>
        private void Symptoms_DiffThink(IEdits parent)
        {
            Subscribe(parent, "OCAN_Symptoms_DiffThink",
                delegate (OCAN_EditMethodsBase edits)
                {
                    return new EditMethodDelegate(edits.Symptoms_DiffThink_ValidValue);
                },
            false);
        }

        /// <summary>
        /// Same single-check pattern for DisorgThink.
        /// </summary>
        private void Symptoms_DisorgThink(IEdits parent)
        {
            Subscribe(parent, "OCAN_Symptoms_DisorgThink",
                delegate (OCAN_EditMethodsBase edits)
                {
                    return new EditMethodDelegate(edits.Symptoms_DisorgThink_ValidValue);
                },
            false);
        }

        /// <summary>
        /// Same single-check pattern for EmoUnrespon.
        /// </summary>
        private void Symptoms_EmoUnrespon(IEdits parent)
        {
            Subscribe(parent, "OCAN_Symptoms_EmoUnrespon",
                delegate (OCAN_EditMethodsBase edits)
                {
                    return new EditMethodDelegate(edits.Symptoms_EmoUnrespon_ValidValue);
                },
            false);
        }

        /// <summary>
        /// Same single-check pattern for Grandiosity.
        /// </summary>
        private void Symptoms_Grandiosity(IEdits parent)
        {
            Subscribe(parent, "OCAN_Symptoms_Grandiosity",
                delegate (OCAN_EditMethodsBase edits)
                {
                    return new EditMethodDelegate(edits.Symptoms_Grandiosity_ValidValue);
                },
            false);
        }

        /// <summary>
        /// Same single-check pattern for Hallucinations.
        /// </summary>
        private void Symptoms_Hallucinations(IEdits parent)
        {
            Subscribe(parent, "OCAN_Symptoms_Hallucinations",
                delegate (OCAN_EditMethodsBase edits)
                {
                    return new EditMethodDelegate(edits.Symptoms_Hallucinations_ValidValue);
                },
            false);
        }

        /// <summary>
        /// Same single-check pattern for Hostility.
        /// </summary>
        private void Symptoms_Hostility(IEdits parent)
        {
            Subscribe(parent, "OCAN_Symptoms_Hostility",
                delegate (OCAN_EditMethodsBase edits)
                {
                    return new EditMethodDelegate(edits.Symptoms_Hostility_ValidValue);
                },
            false);
        }

        /// <summary>
        /// Same single-check pattern for LackDrive.
        /// </summary>
        private void Symptoms_LackDrive(IEdits parent)
        {
            Subscribe(parent, "OCAN_Symptoms_LackDrive",
                delegate (OCAN_EditMethodsBase edits)
                {
                    return new EditMethodDelegate(edits.Symptoms_LackDrive_ValidValue);
                },
            false);
        }

        /// <summary>
        /// Same single-check pattern for LackSpont; note that it sits next to LackDrive, so the two
        /// are easy to swap by mistake.
        /// </summary>
        private void Symptoms_LackSpont(IEdits parent)
        {
            Subscribe(parent, "OCAN_Symptoms_LackSpont",
                delegate (OCAN_EditMethodsBase edits)
                {
                    return new EditMethodDelegate(edits.Symptoms_LackSpont_ValidValue);
                },
            false);
        }

        /// <summary>
        /// Same single-check pattern for Physical.
        /// </summary>
        private void Symptoms_Physical(IEdits parent)
        {
            Subscribe(parent, "OCAN_Symptoms_Physical",
                delegate (OCAN_EditMethodsBase edits)
                {
                    return new EditMethodDelegate(edits.Symptoms_Physical_ValidValue);
                },
            false);
        }

        /// <summary>
        /// Same single-check pattern for PoorCommunication.
        /// </summary>
        private void Symptoms_PoorCommunication(IEdits parent)
        {
            Subscribe(parent, "OCAN_Symptoms_PoorCommunication",
                delegate (OCAN_EditMethodsBase edits)
                {
                    return new EditMethodDelegate(edits.Symptoms_PoorCommunication_ValidValue);
                },
            false);
        }

        /// <summary>
        /// Same single-check pattern for SocWithdrawal.
        /// </summary>
        private void Symptoms_SocWithdrawal(IEdits parent)
        {
            Subscribe(parent, "OCAN_Symptoms_SocWithdrawal",
                delegate (OCAN_EditMethodsBase edits)
                {
                    return new EditMethodDelegate(edits.Symptoms_SocWithdrawal_ValidValue);
                },
            false);
        }

        /// <summary>
        /// Same single-check pattern for StereoThink.
        /// </summary>
        private void Symptoms_StereoThink(IEdits parent)
        {
            Subscribe(parent, "OCAN_Symptoms_StereoThink",
                delegate (OCAN_EditMethodsBase edits)
                {
                    return new EditMethodDelegate(edits.Symptoms_StereoThink_ValidValue);
                },
            false);
        }

        /// <summary>
        /// Last of the sixteen symptom methods; same single-check pattern for Suspicious.
        /// </summary>
        private void Symptoms_Suspicious(IEdits parent)
        {
            Subscribe(parent, "OCAN_Symptoms_Suspicious",
                delegate (OCAN_EditMethodsBase edits)
                {
                    return new EditMethodDelegate(edits.Symptoms_Suspicious_ValidValue);
                },
            false);
        }


        /// <summary>
        /// Unlike the symptom keys above, this key keeps the _Length suffix of its check.
        /// </summary>
        private void SymptomsComments(IEdits parent)
        {
            Subscribe(parent, "OCAN_SymptomsComments_Length",
                delegate (OCAN_EditMethodsBase edits)
                {
                    return new EditMethodDelegate(edits.SymptomsComments_Length);
                },
            false);
        }

        /// <summary>
        /// Registers the treatment field's own check and then the three Is1Or2 checks named after
        /// the friends, receives-service and needs-service help fields. Each of the three help
        /// methods below registers OCAN_ConditionTreatment_ValidValue again plus its own Is1Or2
        /// key, so the treatment key ends up under four parents and each Is1Or2 key under two.
        /// Renaming one of these keys means changing it in every method that registers it.
        /// </summary>
        private void ConditionTreatment(IEdits parent)
        {
            // Same key and check as the first registration in each of the three help methods that
            // follow.
            Subscribe(parent, "OCAN_ConditionTreatment_ValidValue",
                delegate(OCAN_EditMethodsBase edits)
                {
                    return new EditMethodDelegate(edits.ConditionTreatment_ValidValue);
                },
            false);

            // Also registered by ConditionHelpFriends with the same check; keep the two in step.
            Subscribe(parent, "OCAN_ConditionHelpFriends_Is1Or2",
                delegate(OCAN_EditMethodsBase edits)
                {
                    return new EditMethodDelegate(edits.ConditionHelpFriends_Is1Or2);
                },
                false);

            // Also registered by ConditionHelpReceiveService with the same check.
            Subscribe(parent, "OCAN_ConditionHelpReceiveService_Is1Or2",
                delegate(OCAN_EditMethodsBase edits)
                {
                    return new EditMethodDelegate(edits.ConditionHelpReceiveService_Is1Or2);
                },
                false);

            // Also registered by ConditionHelpNeedService with the same check.
            Subscribe(parent, "OCAN_ConditionHelpNeedService_Is1Or2",
                delegate(OCAN_EditMethodsBase edits)
                {
                    return new EditMethodDelegate(edits.ConditionHelpNeedService_Is1Or2);
                },
                false);

        }

        /// <summary>
        /// Registers three checks in a fixed order: the treatment check again, this field's own
        /// ValidValue check, then the Is1Or2 check that ConditionTreatment also registers.
        /// ConditionHelpReceiveService and ConditionHelpNeedService keep the same order.
        /// </summary>
        private void ConditionHelpFriends(IEdits parent)
        {
            // Repeats ConditionTreatment's first registration under this parent; the key text must
            // match it exactly.
            Subscribe(parent, "OCAN_ConditionTreatment_ValidValue",
                delegate (OCAN_EditMethodsBase edits)
                {
                    return new EditMethodDelegate(edits.ConditionTreatment_ValidValue);
                },
            false);

            // The only check registered solely for this field.
            Subscribe(parent, "OCAN_ConditionHelpFriends_ValidValue",
                delegate(OCAN_EditMethodsBase edits)
                {
                    return new EditMethodDelegate(edits.ConditionHelpFriends_ValidValue);
                },
            false);

            // Same key and check as the second registration in ConditionTreatment.
            Subscribe(parent, "OCAN_ConditionHelpFriends_Is1Or2",
                delegate(OCAN_EditMethodsBase edits)
                {
                    return new EditMethodDelegate(edits.ConditionHelpFriends_Is1Or2);
                },
            false);
        }

        /// <summary>
        /// Same three-step shape as ConditionHelpFriends, with the receives-service checks in place
        /// of the friends checks.
        /// </summary>
        private void ConditionHelpReceiveService(IEdits parent)
        {
            // Third of the four registrations of this key in this file.
            Subscribe(parent, "OCAN_ConditionTreatment_ValidValue",
                delegate (OCAN_EditMethodsBase edits)
                {
                    return new EditMethodDelegate(edits.ConditionTreatment_ValidValue);
                },
            false);

            Subscribe(parent, "OCAN_ConditionHelpReceiveService_ValidValue",
                delegate(OCAN_EditMethodsBase edits)
                {
                    return new EditMethodDelegate(edits.ConditionHelpReceiveService_ValidValue);
                },
            false);

            // Paired with the third registration in ConditionTreatment.
            Subscribe(parent, "OCAN_ConditionHelpReceiveService_Is1Or2",
                delegate(OCAN_EditMethodsBase edits)
                {
                    return new EditMethodDelegate(edits.ConditionHelpReceiveService_Is1Or2);
                },
            false);
        }

        /// <summary>
        /// Same three-step shape again, for the needs-service checks.
        /// </summary>
        private void ConditionHelpNeedService(IEdits parent)
        {
            // Fourth and last registration of this key in this file.
            Subscribe(parent, "OCAN_ConditionTreatment_ValidValue",
                delegate (OCAN_EditMethodsBase edits)
                {
                    return new EditMethodDelegate(edits.ConditionTreatment_ValidValue);
                },
            false);

            Subscribe(parent, "OCAN_ConditionHelpNeedService_ValidValue",
                delegate(OCAN_EditMethodsBase edits)
                {
                    return new EditMethodDelegate(edits.ConditionHelpNeedService_ValidValue);
                },
            false);

            // Paired with the fourth registration in ConditionTreatment.
            Subscribe(parent, "OCAN_ConditionHelpNeedService_Is1Or2",
                delegate(OCAN_EditMethodsBase edits)
                {
                    return new EditMethodDelegate(edits.ConditionHelpNeedService_Is1Or2);
                },
            false);
        }

        /// <summary>
        /// Registers only a length check; the key keeps the _Length suffix.
        /// </summary>
        private void ConditionComments(IEdits parent)
        {
            Subscribe(parent, "OCAN_ConditionComments_Length",
                delegate (OCAN_EditMethodsBase edits)
                {
                    return new EditMethodDelegate(edits.ConditionComments_Length);
                },
            false);
        }

        /// <summary>
        /// Registers only a length check; the key keeps the _Length suffix.
        /// </summary>
        private void ConditionActions(IEdits parent)
        {
            Subscribe(parent, "OCAN_ConditionActions_Length",
                delegate (OCAN_EditMethodsBase edits)
                {
                    return new EditMethodDelegate(edits.ConditionActions_Length);
                },
            false);
        }

        /// <summary>
        /// The key OCAN_ConditionByWhom drops the _Length suffix of its check, unlike the matching
        /// key in PsychDistressByWhom further down.
        /// </summary>
        private void ConditionByWhom(IEdits parent)
        {
            Subscribe(parent, "OCAN_ConditionByWhom",
                delegate (OCAN_EditMethodsBase edits)
                {
                    return new EditMethodDelegate(edits.ConditionByWhom_Length);
                }, false);
        }

        /// <summary>
        /// Registers one check; the key keeps the _ValidValue suffix.
        /// </summary>
        private void ConditionReviewDate(IEdits parent)
        {
            Subscribe(parent, "OCAN_ConditionReviewDate_ValidValue",
                delegate (OCAN_EditMethodsBase edits)
                {
                    return new EditMethodDelegate(edits.ConditionReviewDate_ValidValue);
                }, false);
        }

        /// <summary>
        /// Attaches two checks to the categories parent. The first key is the check's name with
        /// OCAN_ in front, and so is the second.
        /// </summary>
        private void ConditionCategories(IEdits parent)
        {
            // Registered before the ValidValue check; both are attached to the same parent.
            Subscribe(parent, "OCAN_Condition_DiagCategories_Unk_Cda_NoOtherValue",
                delegate(OCAN_EditMethodsBase edits)
                {
                    return new EditMethodDelegate(edits.Condition_DiagCategories_Unk_Cda_NoOtherValue);
                }, false);

            Subscribe(parent, "OCAN_Condition_DiagCategories_ValidValue",
                delegate(OCAN_EditMethodsBase edits)
                {
                    return new EditMethodDelegate(edits.Condition_DiagCategories_ValidValue);
                }, false);
        }

        /// <summary>
        /// The key OCAN_ConditionSourceDiagnosis drops the _ValidValue suffix of its check.
        /// </summary>
        private void ConditionSourceDiagnosis(IEdits parent)
        {
            Subscribe(parent, "OCAN_ConditionSourceDiagnosis",
                delegate (OCAN_EditMethodsBase edits)
                {
                    return new EditMethodDelegate(edits.ConditionSourceDiagnosis_ValidValue);
                }, false);
        }

        /// <summary>
        /// This and the ten methods after it, Disability_CDA, Disability_UNK, Disability_D1 to
        /// Disability_D7 and Disability_OTH, each first register the shared Disability_None_Unk_Cda
        /// check and then their own ValidValue check. That shared key is therefore registered under
        /// eleven parents.
        /// </summary>
        private void Disability_None(IEdits parent)
        {
            // The key string here is repeated character for character in all eleven Disability_
            // methods; a change to it must be made in every one.
            Subscribe(parent, "OCAN_ Disability_None_Unk_Cda",
                delegate(OCAN_EditMethodsBase edits)
                {
                    return new EditMethodDelegate(edits.Disability_None_Unk_Cda);
                }, false);

            // The only check registered solely for the None field.
            Subscribe(parent, "OCAN_Disability_None_ValidValue",
                delegate(OCAN_EditMethodsBase edits)
                {
                    return new EditMethodDelegate(edits.Disability_None_ValidValue);
                }, false);
        }

        /// <summary>
        /// Same two-step shape as Disability_None, with the CDA ValidValue check second.
        /// </summary>
        private void Disability_CDA(IEdits parent)
        {
            // Second of the eleven registrations of the shared key.
            Subscribe(parent, "OCAN_ Disability_None_Unk_Cda",
                delegate (OCAN_EditMethodsBase edits)
                {
                    return new EditMethodDelegate(edits.Disability_None_Unk_Cda);
                }, false);

            Subscribe(parent, "OCAN_Disability_CDA_ValidValue",
                delegate (OCAN_EditMethodsBase edits)
                {
                    return new EditMethodDelegate(edits.Disability_CDA_ValidValue);
                }, false);
        }

        /// <summary>
        /// Same two-step shape, with the UNK ValidValue check second.
        /// </summary>
        private void Disability_UNK(IEdits parent)
        {
            Subscribe(parent, "OCAN_ Disability_None_Unk_Cda",
                delegate (OCAN_EditMethodsBase edits)
                {
                    return new EditMethodDelegate(edits.Disability_None_Unk_Cda);
                }, false);

            Subscribe(parent, "OCAN_Disability_UNK_ValidValue",
                delegate (OCAN_EditMethodsBase edits)
                {
                    return new EditMethodDelegate(edits.Disability_UNK_ValidValue);
                }, false);
        }

        /// <summary>
        /// Same two-step shape for D1; D2 to D7 below follow it exactly.
        /// </summary>
        private void Disability_D1(IEdits parent)
        {
            Subscribe(parent, "OCAN_ Disability_None_Unk_Cda",
                delegate (OCAN_EditMethodsBase edits)
                {
                    return new EditMethodDelegate(edits.Disability_None_Unk_Cda);
                }, false);

            Subscribe(parent, "OCAN_Disability_D1_ValidValue",
                delegate (OCAN_EditMethodsBase edits)
                {
                    return new EditMethodDelegate(edits.Disability_D1_ValidValue);
                }, false);
        }

        /// <summary>
        /// Same two-step shape for D2.
        /// </summary>
        private void Disability_D2(IEdits parent)
        {
            Subscribe(parent, "OCAN_ Disability_None_Unk_Cda",
                delegate (OCAN_EditMethodsBase edits)
                {
                    return new EditMethodDelegate(edits.Disability_None_Unk_Cda);
                }, false);

            Subscribe(parent, "OCAN_Disability_D2_ValidValue",
                delegate (OCAN_EditMethodsBase edits)
                {
                    return new EditMethodDelegate(edits.Disability_D2_ValidValue);
                }, false);
        }

        /// <summary>
        /// Same two-step shape for D3.
        /// </summary>
        private void Disability_D3(IEdits parent)
        {
            Subscribe(parent, "OCAN_ Disability_None_Unk_Cda",
                delegate (OCAN_EditMethodsBase edits)
                {
                    return new EditMethodDelegate(edits.Disability_None_Unk_Cda);
                }, false);

            Subscribe(parent, "OCAN_Disability_D3_ValidValue",
                delegate (OCAN_EditMethodsBase edits)
                {
                    return new EditMethodDelegate(edits.Disability_D3_ValidValue);
                }, false);
        }

        /// <summary>
        /// Same two-step shape for D4.
        /// </summary>
        private void Disability_D4(IEdits parent)
        {
            Subscribe(parent, "OCAN_ Disability_None_Unk_Cda",
                delegate (OCAN_EditMethodsBase edits)
                {
                    return new EditMethodDelegate(edits.Disability_None_Unk_Cda);
                }, false);

            Subscribe(parent, "OCAN_Disability_D4_ValidValue",
                delegate (OCAN_EditMethodsBase edits)
                {
                    return new EditMethodDelegate(edits.Disability_D4_ValidValue);
                }, false);
        }

        /// <summary>
        /// Same two-step shape for D5.
        /// </summary>
        private void Disability_D5(IEdits parent)
        {
            Subscribe(parent, "OCAN_ Disability_None_Unk_Cda",
                delegate (OCAN_EditMethodsBase edits)
                {
                    return new EditMethodDelegate(edits.Disability_None_Unk_Cda);
                }, false);

            Subscribe(parent, "OCAN_Disability_D5_ValidValue",
                delegate (OCAN_EditMethodsBase edits)
                {
                    return new EditMethodDelegate(edits.Disability_D5_ValidValue);
                }, false);
        }

        /// <summary>
        /// Same two-step shape for D6.
        /// </summary>
        private void Disability_D6(IEdits parent)
        {
            Subscribe(parent, "OCAN_ Disability_None_Unk_Cda",
                delegate (OCAN_EditMethodsBase edits)
                {
                    return new EditMethodDelegate(edits.Disability_None_Unk_Cda);
                }, false);

            Subscribe(parent, "OCAN_Disability_D6_ValidValue",
                delegate (OCAN_EditMethodsBase edits)
                {
                    return new EditMethodDelegate(edits.Disability_D6_ValidValue);
                }, false);
        }

        /// <summary>
        /// Same two-step shape for D7.
        /// </summary>
        private void Disability_D7(IEdits parent)
        {
            Subscribe(parent, "OCAN_ Disability_None_Unk_Cda",
                delegate (OCAN_EditMethodsBase edits)
                {
                    return new EditMethodDelegate(edits.Disability_None_Unk_Cda);
                }, false);

            Subscribe(parent, "OCAN_Disability_D7_ValidValue",
                delegate (OCAN_EditMethodsBase edits)
                {
                    return new EditMethodDelegate(edits.Disability_D7_ValidValue);
                }, false);
        }

        /// <summary>
        /// Same two-step shape as the other Disability_ methods, plus a third registration,
        /// DisabilitiesOther_Other. That third key and the OTH ValidValue key are also registered
        /// by DisabilitiesOther, so both hang off two parents.
        /// </summary>
        private void Disability_OTH(IEdits parent)
        {
            // Last of the eleven registrations of the shared key.
            Subscribe(parent, "OCAN_ Disability_None_Unk_Cda",
                delegate (OCAN_EditMethodsBase edits)
                {
                    return new EditMethodDelegate(edits.Disability_None_Unk_Cda);
                }, false);

            Subscribe(parent, "OCAN_Disability_OTH_ValidValue",
                delegate (OCAN_EditMethodsBase edits)
                {
                    return new EditMethodDelegate(edits.Disability_OTH_ValidValue);
                }, false);

            // Same key and check as the second registration in DisabilitiesOther.
            Subscribe(parent, "OCAN_DisabilitiesOther_Other",
                delegate (OCAN_EditMethodsBase edits)
                {
                    return new EditMethodDelegate(edits.DisabilitiesOther_Other);
                }, false);
        }

        /// <summary>
        /// Registers the two checks Disability_OTH also registers, in the same order, and then a
        /// length check that only this method registers.
        /// </summary>
        private void DisabilitiesOther(IEdits parent)
        {
            // Same key and check as the second registration in Disability_OTH.
            Subscribe(parent, "OCAN_Disability_OTH_ValidValue",
                delegate(OCAN_EditMethodsBase edits)
                {
                    return new EditMethodDelegate(edits.Disability_OTH_ValidValue);
                }, false);

            Subscribe(parent, "OCAN_DisabilitiesOther_Other",
                delegate(OCAN_EditMethodsBase edits)
                {
                    return new EditMethodDelegate(edits.DisabilitiesOther_Other);
                }, false);

            // The only check here that no other method in this file registers.
            Subscribe(parent, "OCAN_DisabilitiesOther_Length",
                delegate(OCAN_EditMethodsBase edits)
                {
                    return new EditMethodDelegate(edits.DisabilitiesOther_Length);
                }, false);
        }

        /// <summary>
        /// Same shape as ConditionTreatment: the distress field's own check, then the three Is1Or2
        /// checks for the friends, receives-service and needs-service help fields. Each of the
        /// three help methods below repeats the ValidValue key and its own Is1Or2 key, giving four
        /// parents for OCAN_PsychDistress_ValidValue and two for each Is1Or2 key.
        /// </summary>
        private void PsychDistress(IEdits parent)
        {
            Subscribe(parent, "OCAN_PsychDistress_ValidValue",
                delegate(OCAN_EditMethodsBase edits)
                {
                    return new EditMethodDelegate(edits.PsychDistress_ValidValue);
                }, false);
            // Also registered by PsychDistressHelpFriends.
            Subscribe(parent, "OCAN_PsychDistressHelpFriends_Is1Or2",
                delegate(OCAN_EditMethodsBase edits)
                {
                    return new EditMethodDelegate(edits.PsychDistressHelpFriends_Is1Or2);
                }, false);
            // Also registered by PsychDistressHelpReceiveService.
            Subscribe(parent, "OCAN_PsychDistressHelpReceiveService_Is1Or2",
                delegate(OCAN_EditMethodsBase edits)
                {
                    return new EditMethodDelegate(edits.PsychDistressHelpReceiveService_Is1Or2);
                }, false);
            // Also registered by PsychDistressHelpNeedService.
            Subscribe(parent, "OCAN_PsychDistressHelpNeedService_Is1Or2",
                delegate(OCAN_EditMethodsBase edits)
                {
                    return new EditMethodDelegate(edits.PsychDistressHelpNeedService_Is1Or2);
                }, false);
        }

        /// <summary>
        /// Registers the distress check again, then this field's ValidValue check, then the Is1Or2
        /// check PsychDistress also registers; the two methods after it keep this order.
        /// </summary>
        private void PsychDistressHelpFriends(IEdits parent)
        {
            // Second of the four registrations of this key.
            Subscribe(parent, "OCAN_PsychDistress_ValidValue",
                delegate (OCAN_EditMethodsBase edits)
                {
                    return new EditMethodDelegate(edits.PsychDistress_ValidValue);
                }, false);

            Subscribe(parent, "OCAN_PsychDistressHelpFriends_ValidValue",
                delegate(OCAN_EditMethodsBase edits)
                {
                    return new EditMethodDelegate(edits.PsychDistressHelpFriends_ValidValue);
                }, false);
            Subscribe(parent, "OCAN_PsychDistressHelpFriends_Is1Or2",
                delegate(OCAN_EditMethodsBase edits)
                {
                    return new EditMethodDelegate(edits.PsychDistressHelpFriends_Is1Or2);
                }, false);
        }

        /// <summary>
        /// Same three-step shape, for the receives-service checks.
        /// </summary>
        private void PsychDistressHelpReceiveService(IEdits parent)
        {
            Subscribe(parent, "OCAN_PsychDistress_ValidValue",
                delegate (OCAN_EditMethodsBase edits)
                {
                    return new EditMethodDelegate(edits.PsychDistress_ValidValue);
                }, false);

            Subscribe(parent, "OCAN_PsychDistressHelpReceiveService_ValidValue",
                delegate(OCAN_EditMethodsBase edits)
                {
                    return new EditMethodDelegate(edits.PsychDistressHelpReceiveService_ValidValue);
                }, false);
            Subscribe(parent, "OCAN_PsychDistressHelpReceiveService_Is1Or2",
                delegate(OCAN_EditMethodsBase edits)
                {
                    return new EditMethodDelegate(edits.PsychDistressHelpReceiveService_Is1Or2);
                }, false);
        }

        /// <summary>
        /// Same three-step shape, for the needs-service checks.
        /// </summary>
        private void PsychDistressHelpNeedService(IEdits parent)
        {
            // Fourth and last registration of this key.
            Subscribe(parent, "OCAN_PsychDistress_ValidValue",
                delegate (OCAN_EditMethodsBase edits)
                {
                    return new EditMethodDelegate(edits.PsychDistress_ValidValue);
                }, false);

            Subscribe(parent, "OCAN_PsychDistressHelpNeedService_ValidValue",
                delegate(OCAN_EditMethodsBase edits)
                {
                    return new EditMethodDelegate(edits.PsychDistressHelpNeedService_ValidValue);
                }, false);
            Subscribe(parent, "OCAN_PsychDistressHelpNeedService_Is1Or2",
                delegate(OCAN_EditMethodsBase edits)
                {
                    return new EditMethodDelegate(edits.PsychDistressHelpNeedService_Is1Or2);
                }, false);
        }

        /// <summary>
        /// Registers only a length check; the key keeps the _Length suffix.
        /// </summary>
        private void PsychDistressComments(IEdits parent)
        {
            Subscribe(parent, "OCAN_PsychDistressComments_Length",
                delegate (OCAN_EditMethodsBase edits)
                {
                    return new EditMethodDelegate(edits.PsychDistressComments_Length);
                },
            false);
        }

        /// <summary>
        /// Registers only a length check; the key keeps the _Length suffix.
        /// </summary>
        private void PsychDistressActions(IEdits parent)
        {
            Subscribe(parent, "OCAN_PsychDistressActions_Length",
                delegate (OCAN_EditMethodsBase edits)
                {
                    return new EditMethodDelegate(edits.PsychDistressActions_Length);
                },
            false);
        }

        /// <summary>
        /// Unlike ConditionByWhom, this key keeps the _Length suffix of its check.
        /// </summary>
        private void PsychDistressByWhom(IEdits parent)
        {
            Subscribe(parent, "OCAN_PsychDistressByWhom_Length",
                delegate (OCAN_EditMethodsBase edits)
                {
                    return new EditMethodDelegate(edits.PsychDistressByWhom_Length);
                }, false);
        }

        /// <summary>
        /// Registers one check; the key keeps the _ValidValue suffix.
        /// </summary>
        private void PsychDistressReviewDate(IEdits parent)
        {
            Subscribe(parent, "OCAN_PsychDistressReviewDate_ValidValue",
                delegate (OCAN_EditMethodsBase edits)
                {
                    return new EditMethodDelegate(edits.PsychDistressReviewDate_ValidValue);
                }, false);
        }

        /// <summary>
        /// Same shape as ConditionTreatment and PsychDistress: the self-safety field's own check,
        /// then the three Is1Or2 checks, each of which is also registered by the matching help
        /// method below.
        /// </summary>
        private void SafetySelf(IEdits parent)
        {
            Subscribe(parent, "OCAN_SafetySelf_ValidValue",
                delegate (OCAN_EditMethodsBase edits)
                {
                    return new EditMethodDelegate(edits.SafetySelf_ValidValue);
                }, false);
            // Also registered by SafetySelfHelpFriends.
            Subscribe(parent, "OCAN_SafetySelfHelpFriends_Is1Or2",
                delegate (OCAN_EditMethodsBase edits)
                {
                    return new EditMethodDelegate(edits.SafetySelfHelpFriends_Is1Or2);
                }, false);
            // Also registered by SafetySelfHelpReceiveService.
            Subscribe(parent, "OCAN_SafetySelfHelpReceiveService_Is1Or2",
                delegate (OCAN_EditMethodsBase edits)
                {
                    return new EditMethodDelegate(edits.SafetySelfHelpReceiveService_Is1Or2);
                }, false);
            // Also registered by SafetySelfHelpNeedService.
            Subscribe(parent, "OCAN_SafetySelfHelpNeedService_Is1Or2",
                delegate (OCAN_EditMethodsBase edits)
                {
                    return new EditMethodDelegate(edits.SafetySelfHelpNeedService_Is1Or2);
                }, false);
        }

        /// <summary>
        /// Registers the self-safety check again, then this field's ValidValue check, then the
        /// shared Is1Or2 check; the next two methods keep this order.
        /// </summary>
        private void SafetySelfHelpFriends(IEdits parent)
        {
            // Second of the four registrations of OCAN_SafetySelf_ValidValue in this file.
            Subscribe(parent, "OCAN_SafetySelf_ValidValue",
                delegate (OCAN_EditMethodsBase edits)
                {
                    return new EditMethodDelegate(edits.SafetySelf_ValidValue);
                }, false);

            Subscribe(parent, "OCAN_SafetySelfHelpFriends_ValidValue",
                delegate (OCAN_EditMethodsBase edits)
                {
                    return new EditMethodDelegate(edits.SafetySelfHelpFriends_ValidValue);
                }, false);
            Subscribe(parent, "OCAN_SafetySelfHelpFriends_Is1Or2",
                delegate (OCAN_EditMethodsBase edits)
                {
                    return new EditMethodDelegate(edits.SafetySelfHelpFriends_Is1Or2);
                }, false);
        }

        /// <summary>
        /// Same three-step shape, for the receives-service checks.
        /// </summary>
        private void SafetySelfHelpReceiveService(IEdits parent)
        {
            Subscribe(parent, "OCAN_SafetySelf_ValidValue",
                delegate (OCAN_EditMethodsBase edits)
                {
                    return new EditMethodDelegate(edits.SafetySelf_ValidValue);
                }, false);

            Subscribe(parent, "OCAN_SafetySelfHelpReceiveService_ValidValue",
                delegate (OCAN_EditMethodsBase edits)
                {
                    return new EditMethodDelegate(edits.SafetySelfHelpReceiveService_ValidValue);
                }, false);
            Subscribe(parent, "OCAN_SafetySelfHelpReceiveService_Is1Or2",
                delegate (OCAN_EditMethodsBase edits)
                {
                    return new EditMethodDelegate(edits.SafetySelfHelpReceiveService_Is1Or2);
                }, false);
        }

        /// <summary>
        /// Same three-step shape, for the needs-service checks.
        /// </summary>
        private void SafetySelfHelpNeedService(IEdits parent)
        {
            // Fourth and last registration of this key.
            Subscribe(parent, "OCAN_SafetySelf_ValidValue",
                delegate (OCAN_EditMethodsBase edits)
                {
                    return new EditMethodDelegate(edits.SafetySelf_ValidValue);
                }, false);

            Subscribe(parent, "OCAN_SafetySelfHelpNeedService_ValidValue",
                delegate (OCAN_EditMethodsBase edits)
                {
                    return new EditMethodDelegate(edits.SafetySelfHelpNeedService_ValidValue);
                }, false);
            Subscribe(parent, "OCAN_SafetySelfHelpNeedService_Is1Or2",
                delegate (OCAN_EditMethodsBase edits)
                {
                    return new EditMethodDelegate(edits.SafetySelfHelpNeedService_Is1Or2);
                }, false);
        }

        /// <summary>
        /// Registers only a length check; the key keeps the _Length suffix.
        /// </summary>
        private void SafetySelfComments(IEdits parent)
        {
            Subscribe(parent, "OCAN_SafetySelfComments_Length",
                delegate (OCAN_EditMethodsBase edits)
                {
                    return new EditMethodDelegate(edits.SafetySelfComments_Length);
                }, 
                false);
        }
        /// <summary>
        /// Registers only a length check; like every other registration in this file, it passes
        /// false as the final argument.
        /// </summary>
        private void SafetySelfActions(IEdits parent)
        {
            Subscribe(parent, "OCAN_SafetySelfActions_Length",
                delegate (OCAN_EditMethodsBase edits)
                {
                    return new EditMethodDelegate(edits.SafetySelfActions_Length);
                },
                false);
        }


    }
}
