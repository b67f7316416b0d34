/*
 * Keeps the three stage chapter fields in line with the topography, morphology and stage version,
 * and groups the record's rules into cFunctions sets, one set per trigger field.
 * ZENVAFEN_SetUpStageFields.Execute stores a "topography;morphology;version" key in the Input
 * value of FK400303, FK400308 and FK400334. Only when that key changes does it ask
 * cGetZENVAFEN_Stageable which chapters apply. It then keeps a matching chapter, adopts a single
 * candidate, or calls the clear methods to reset chapters, stages and TNM fields. The clear
 * methods can also be called alone; two of them do nothing for user IDs 6 and 7. Each *_Functions
 * class builds its own instances of the rules it includes, all on the module it is given. Several
 * rules appear in more than one set, so different trigger fields can run the same calculation.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// Not a cFunction. A caller creates it with a module and calls Execute or the clear methods
    /// directly.
    /// </summary>
    public class ZENVAFEN_SetUpStageFields
    {
        #region private method

        /// <summary>
        /// Holds the record whose Fields collection every method here reads and writes.
        /// </summary>
        private IModule Module { get; set; }

       #endregion

        #region Constructors

        public ZENVAFEN_SetUpStageFields(IModule module)
        {
            Module = module;
        }

        #endregion

        #region Overridden private methods

        /// <summary>
        /// Reacts to a change in any of the three staging inputs; field names the field that
        /// triggered the call and matters only when an input is blank.
        /// </summary>
        public void Execute(string topography, string morphology, string stageVersion, string field)
        {
            // check if staging fields should be cleared
            if (Module.Fields["FK400303"].FieldElements[1][eFieldValueKey.Input] != $"{topography};{morphology};{stageVersion}")
            {
                // The same key goes into all three chapter fields, so a repeat call with unchanged
                // inputs fails the test above and does nothing. For example, "X", "Y" and "9" give
                // "X;Y;9".
                Module.Fields["FK400303"].FieldElements[1][eFieldValueKey.Input] = $"{topography};{morphology};{stageVersion}";
                Module.Fields["FK400308"].FieldElements[1][eFieldValueKey.Input] = Module.Fields["FK400303"].FieldElements[1][eFieldValueKey.Input];
                Module.Fields["FK400334"].FieldElements[1][eFieldValueKey.Input] = Module.Fields["FK400303"].FieldElements[1][eFieldValueKey.Input];

                // check if data is valid
                if (topography.Length > 0 && morphology.Length > 0 && stageVersion.Length > 0)
                {
                    // Add and Remove actions store the new key but skip the lookup and any
                    // clearing.
                    if (Module.ModuleAction != eModuleAction.Add && Module.ModuleAction != eModuleAction.Remove)
                    {
                        // check if it's available to stage it
                        using var dataResults = cGetZENVAFEN_Stageable.Execute(
                            topography,
                            morphology,
                            stageVersion,
                            "",
                            cCommonMethods.GetDateFormatWithBackSlash(Module.ModuleElement.RecordElement.SearchDate)
                        );

                        // A null result or an empty table falls to the else branch, which clears
                        // chapters, stages and TNM fields.
                        if (dataResults != null && dataResults.Tables[0].Rows.Count > 0)
                        {
                            var isCodeFound = false;
                            // Looks for any returned ChapterID equal to the current Display value
                            // of any of the three chapter fields; the first match ends the search.
                            for (var i = 0; i < dataResults.Tables[0].Rows.Count; i++)
                            {
                                var chapterId = dataResults.Tables[0].Rows[i]["ChapterID"].ToString();
                                // Any one of the three chapter fields matching counts, so the
                                // chapters stay as they are even if the other two differ.
                                if (Module.Fields["FK400303"].FieldElements[1][eFieldValueKey.Display] == chapterId ||
                                    Module.Fields["FK400308"].FieldElements[1][eFieldValueKey.Display] == chapterId ||
                                    Module.Fields["FK400334"].FieldElements[1][eFieldValueKey.Display] == chapterId)
                                {
                                    isCodeFound = true;
                                    break;
                                }
                            }

                            // if the chapter doesn't match, look for the right chapter
                            if (!isCodeFound)
                            {
                                // With exactly one candidate chapter it goes into all three fields
                                // and the stages are kept; this path returns before any clearing.
                                if (dataResults.Tables[0].Rows.Count == 1)
                                {
                                    Module.Fields["FK400303"].FieldElements[1][eFieldValueKey.Display] = dataResults.Tables[0].Rows[0]["ChapterID"].ToString();
                                    Module.Fields["FK400308"].FieldElements[1][eFieldValueKey.Display] = dataResults.Tables[0].Rows[0]["ChapterID"].ToString();
                                    Module.Fields["FK400334"].FieldElements[1][eFieldValueKey.Display] = dataResults.Tables[0].Rows[0]["ChapterID"].ToString();
                                    return;
                                }
                                else // clear fields, not enough information to find a chapter
                                {
                                    // With two or more candidates and no match the chapter cannot
                                    // be chosen, so chapters and stages are reset. TNM fields are
                                    // kept on this path.
                                    ClearStageChapter();
                                    ClearStages();
                                    return;
                                }
                            }
                        }
                        else
                        {
                            // Reached when no chapter can be staged for these inputs, so the TNM
                            // fields are cleared as well.
                            ClearStageChapter();
                            ClearStages();
                            ClearStagingFields_TNM();
                        }
                    }
                }
                else if (field == "FK400219" && topography.Length == 0 ||
                         field == "FK400222" && morphology.Length == 0 ||
                         field == "FK400302" && stageVersion.Length == 0)
                {
                    // Clears only when the triggering field is the one that is now blank. For
                    // example, a blank morphology with field "FK400219" skips this block, though
                    // the new key has already been stored.
                    ClearStageChapter();
                    ClearStages();
                    ClearStagingFields_TNM();
                }
            }
        }

        /// <summary>
        /// Resets the three chapter fields to "0" and gives them a key built from the record's
        /// current fields instead of from Execute's arguments.
        /// </summary>
        public void ClearStageChapter()
        {
            var topography = Module.Fields["FK400219"].FieldElements[1][eFieldValueKey.System];
            var morphology = Module.Fields["FK400222"].FieldElements[1][eFieldValueKey.System];
            var stageversion = Module.Fields["FK400302"].FieldElements[1][eFieldValueKey.System];

            // Same "topography;morphology;version" order as Execute's key, taken from the System
            // values of FK400219, FK400222 and FK400302. A later Execute with those same values
            // therefore sees no change.
            Module.Fields["FK400303"].FieldElements[1][eFieldValueKey.Input] = $"{topography};{morphology};{stageversion}";
            Module.Fields["FK400308"].FieldElements[1][eFieldValueKey.Input] = $"{topography};{morphology};{stageversion}";
            Module.Fields["FK400334"].FieldElements[1][eFieldValueKey.Input] = $"{topography};{morphology};{stageversion}";

            // This runs even for user IDs 6 and 7, unlike the two clear methods below.
            Module.Fields["FK400303"].FieldElements[1][eFieldValueKey.Display] = "0";
            Module.Fields["FK400308"].FieldElements[1][eFieldValueKey.Display] = "0";
            Module.Fields["FK400334"].FieldElements[1][eFieldValueKey.Display] = "0";
        }

        /// <summary>
        /// Resets the three stage fields FK400304, FK400309 and FK400328 to "0".
        /// </summary>
        public void ClearStages()
        {
            var userId = Module.CoreController.CoreControlDetail.User.UserID;

            // For user ID 6 or 7 the stages are left untouched, even when the chapters were just
            // cleared.
            if (userId is 6 or 7)
                return;

            Module.Fields["FK400304"].FieldElements[1][eFieldValueKey.Display] = "0";
            Module.Fields["FK400309"].FieldElements[1][eFieldValueKey.Display] = "0";
            Module.Fields["FK400328"].FieldElements[1][eFieldValueKey.Display] = "0";
        }

        /// <summary>
        /// Blanks every TNM-related and extent field on the record. It uses "" for most fields and
        /// "0" for FK400324 to FK400327, FK400330 and FK400332.
        /// </summary>
        public void ClearStagingFields_TNM()
        {
            var userId = Module.CoreController.CoreControlDetail.User.UserID;

            // Same user ID exception as ClearStages.
            if (userId is 6 or 7)
                return;
        
            // First group: FK400305, FK400306 and FK400307 become blank, and FK400324 and FK400325
            // between them become "0".
            Module.Fields["FK400305"].FieldElements[1][eFieldValueKey.Display] = "";
            Module.Fields["FK400324"].FieldElements[1][eFieldValueKey.Display] = "0";
            Module.Fields["FK400306"].FieldElements[1][eFieldValueKey.Display] = "";
            Module.Fields["FK400325"].FieldElements[1][eFieldValueKey.Display] = "0";
            Module.Fields["FK400307"].FieldElements[1][eFieldValueKey.Display] = "";

            // Fields read by the pathological TNM rule; once blank, that rule skips its lookup.
            Module.Fields["FK400310"].FieldElements[1][eFieldValueKey.Display] = "";
            Module.Fields["FK400326"].FieldElements[1][eFieldValueKey.Display] = "0";
            Module.Fields["FK400311"].FieldElements[1][eFieldValueKey.Display] = "";
            Module.Fields["FK400327"].FieldElements[1][eFieldValueKey.Display] = "0";
            Module.Fields["FK400312"].FieldElements[1][eFieldValueKey.Display] = "";

            // Post-therapy fields: the TNM rule needs FK400329, FK400331 and FK400333. The stage
            // rule fills them only when all five are blank, which this leaves them.
            Module.Fields["FK400329"].FieldElements[1][eFieldValueKey.Display] = "";
            Module.Fields["FK400330"].FieldElements[1][eFieldValueKey.Display] = "0";
            Module.Fields["FK400331"].FieldElements[1][eFieldValueKey.Display] = "";
            Module.Fields["FK400332"].FieldElements[1][eFieldValueKey.Display] = "0";
            Module.Fields["FK400333"].FieldElements[1][eFieldValueKey.Display] = "";

            // Clinic extent group. With FK400313 blank, the clinic extent rule keeps FK400314 to
            // FK400316 blank later on.
            Module.Fields["FK400313"].FieldElements[1][eFieldValueKey.Display] = "";
            Module.Fields["FK400314"].FieldElements[1][eFieldValueKey.Display] = "";
            Module.Fields["FK400315"].FieldElements[1][eFieldValueKey.Display] = "";
            Module.Fields["FK400316"].FieldElements[1][eFieldValueKey.Display] = "";

            // Pathological extent group, handled the same way as the clinic group above.
            Module.Fields["FK400317"].FieldElements[1][eFieldValueKey.Display] = "";
            Module.Fields["FK400318"].FieldElements[1][eFieldValueKey.Display] = "";
            Module.Fields["FK400319"].FieldElements[1][eFieldValueKey.Display] = "";
            Module.Fields["FK400320"].FieldElements[1][eFieldValueKey.Display] = "";
        }

        #endregion
    }

    /// <summary>
    /// Set for the module link field; it builds a module link rule and a province code rule on the
    /// same module.
    /// </summary>
    public class ZENVAFEN_ModuleLink_Functions : cFunctions
    {
        #region Constructors

        public ZENVAFEN_ModuleLink_Functions(IModule module)
        {
            Include(new ZENVAFEN_SetModuleLink(module));
            Include(new ZENVAFEN_SetProvinceCode(module));
        }

        #endregion
    }

    /// <summary>
    /// Set for the chart number field: a hidden copy, a format fix and patient information, each on
    /// the same module.
    /// </summary>
    public class ZENVAFEN_ChartNumber_Functions : cFunctions
    {
        #region Constructors

        public ZENVAFEN_ChartNumber_Functions(IModule module)
        {
            Include(new ZENVAFEN_SetHiddenChartNumber(module));
            Include(new ZENVAFEN_FormatFixChartNumber(module));
            Include(new ZENVAFEN_SetChartPatientInformation(module));
        }

        #endregion
    }

    /// <summary>
    /// Set holding only the look-up values rule.
    /// </summary>
    public class ZENVAFEN_UserDescription_Functions : cFunctions
    {
        #region Constructors

        public ZENVAFEN_UserDescription_Functions(IModule module)
        {
            Include(new ZENVAFEN_SetLookUpValues(module));
        }

        #endregion
    }

    /// <summary>
    /// Set holding only the institution care type rule.
    /// </summary>
    public class ZENVAFEN_InstitutionNumber_Functions : cFunctions
    {
        #region Constructors

        public ZENVAFEN_InstitutionNumber_Functions(IModule module)
        {
            Include(new ZENVAFEN_SetInstitutionCareType(module));
        }

        #endregion
    }

    /// <summary>
    /// Set for the register date. It sets the visit date, fiscal year, search date and default
    /// admit time, then two durations also used by other sets.
    /// </summary>
    public class ZENVAFEN_RegisterDate_Functions : cFunctions
    {
        #region Constructors

        public ZENVAFEN_RegisterDate_Functions(IModule module)
        {
            Include(new ZENVAFEN_SetVisitDate(module));
            Include(new ZENVAFEN_SetFiscalYear(module));
            Include(new ZENVAFEN_SetSearchDate(module));
            Include(new ZENVAFEN_DefaultDateTimeAdmit(module));

            // Status Of Primary
            Include(new ZENVAFEN_CalculateDurationInitDiag(module));
            // Also included by ZENVAFEN_FirstGurgeryTreatment_Functions, as a separate instance,
            // so this duration runs from either date.
            Include(new ZENVAFEN_CalculateDurationSurgeryRegistration(module));
        }

        #endregion
    }

    /// <summary>
    /// Set for the discharge date: default time, discharge age and one duration.
    /// </summary>
    public class ZENVAFEN_DischargeDate_Functions : cFunctions
    {
        #region Constructors

        public ZENVAFEN_DischargeDate_Functions(IModule module)
        {
            Include(new ZENVAFEN_DefaultDateTimeDisch(module));
            // Also included by the birth date set, as its own instance.
            Include(new ZENVAFEN_CalculateDischargeAge(module));

            // Status Of Primary
            Include(new ZENVAFEN_CalculateDurationDispositionToInitDiag(module));
        }

        #endregion
    }

    /// <summary>
    /// Set holding only the gender rule.
    /// </summary>
    public class ZENVAFEN_Gender_Functions : cFunctions
    {
        #region Constructors

        public ZENVAFEN_Gender_Functions(IModule module)
        {
            Include(new ZENVAFEN_GenderSet(module));
        }

        #endregion
    }

    /// <summary>
    /// Set for the birth date: both ages that depend on it.
    /// </summary>
    public class ZENVAFEN_BirthDate_Functions : cFunctions
    {
        #region Constructors

        public ZENVAFEN_BirthDate_Functions(IModule module)
        {
            Include(new ZENVAFEN_CalculateInitialDiagnosisAge(module));
            Include(new ZENVAFEN_CalculateDischargeAge(module));
        }

        #endregion
    }

    /// <summary>
    /// Set for the initial diagnosis date. It includes the age, two durations and all twelve
    /// wait-time rules, because each of those measures from this date.
    /// </summary>
    public class ZENVAFEN_InitialDiagnosisDate_Functions : cFunctions
    {
        #region Constructors

        public ZENVAFEN_InitialDiagnosisDate_Functions(IModule module)
        {
            // Shared with the birth date set.
            Include(new ZENVAFEN_CalculateInitialDiagnosisAge(module));

            // Status Of Primary
            Include(new ZENVAFEN_CalculateDurationInitDiag(module));
            // Shared with the discharge date set.
            Include(new ZENVAFEN_CalculateDurationDispositionToInitDiag(module));

            // Wait time fields
            Include(new ZENVAFEN_CalculateWaitTime_Medical(module));
            Include(new ZENVAFEN_CalculateWaitTime_Radiation(module));
            Include(new ZENVAFEN_CalculateWaitTime_Surgical(module));
            Include(new ZENVAFEN_CalculateWaitTime_Support(module));
            Include(new ZENVAFEN_CalculateWaitTime_Palliative(module));
            Include(new ZENVAFEN_CalculateWaitTime_SocialWork(module));
            Include(new ZENVAFEN_CalculateWaitTime_Nutritional(module));
            Include(new ZENVAFEN_CalculateWaitTime_Physiotherapy(module));
            Include(new ZENVAFEN_CalculateWaitTime_Psychiatry(module));
            Include(new ZENVAFEN_CalculateWaitTime_Psychology(module));
            Include(new ZENVAFEN_CalculateWaitTime_Occupational(module));
            Include(new ZENVAFEN_CalculateWaitTime_Speech(module));
        }

        #endregion
    }

    /// <summary>
    /// Set for the first surgery treatment date, sharing the registration duration with the
    /// register date set.
    /// </summary>
    public class ZENVAFEN_FirstGurgeryTreatment_Functions : cFunctions
    {
        #region Constructors

        public ZENVAFEN_FirstGurgeryTreatment_Functions(IModule module)
        {
            Include(new ZENVAFEN_CalculateDurationSurgeryRegistration(module));
        }

        #endregion
    }

    /// <summary>
    /// The referral date sets below each wrap one wait-time rule, the same type the diagnosis date
    /// set includes.
    /// </summary>
    public class ZENVAFEN_ReferralDate_Medical_Functions : cFunctions
    {
        #region Constructors

        public ZENVAFEN_ReferralDate_Medical_Functions(IModule module)
        {
            Include(new ZENVAFEN_CalculateWaitTime_Medical(module));
        }

        #endregion
    }

    /// <summary>
    /// Referral date set for the radiation wait time.
    /// </summary>
    public class ZENVAFEN_ReferralDate_Radiation_Functions : cFunctions
    {
        #region Constructors

        public ZENVAFEN_ReferralDate_Radiation_Functions(IModule module)
        {
            Include(new ZENVAFEN_CalculateWaitTime_Radiation(module));
        }

        #endregion
    }

    /// <summary>
    /// Referral date set for the surgical wait time.
    /// </summary>
    public class ZENVAFEN_ReferralDate_Surgical_Functions : cFunctions
    {
        #region Constructors

        public ZENVAFEN_ReferralDate_Surgical_Functions(IModule module)
        {
            Include(new ZENVAFEN_CalculateWaitTime_Surgical(module));
        }

        #endregion
    }

    /// <summary>
    /// Referral date set for the support wait time.
    /// </summary>
    public class ZENVAFEN_ReferralDate_Support_Functions : cFunctions
    {
        #region Constructors

        public ZENVAFEN_ReferralDate_Support_Functions(IModule module)
        {
            Include(new ZENVAFEN_CalculateWaitTime_Support(module));
        }

        #endregion
    }

    /// <summary>
    /// Referral date set for the palliative wait time.
    /// </summary>
    public class ZENVAFEN_ReferralDate_Palliative_Functions : cFunctions
    {
        #region Constructors

        public ZENVAFEN_ReferralDate_Palliative_Functions(IModule module)
        {
            Include(new ZENVAFEN_CalculateWaitTime_Palliative(module));
        }

        #endregion
    }

    /// <summary>
    /// Referral date set for the social work wait time.
    /// </summary>
    public class ZENVAFEN_ReferralDate_SocialWork_Functions : cFunctions
    {
        #region Constructors

        public ZENVAFEN_ReferralDate_SocialWork_Functions(IModule module)
        {
            Include(new ZENVAFEN_CalculateWaitTime_SocialWork(module));
        }

        #endregion
    }

    /// <summary>
    /// Referral date set for the nutritional wait time.
    /// </summary>
    public class ZENVAFEN_ReferralDate_Nutritional_Functions : cFunctions
    {
        #region Constructors

        public ZENVAFEN_ReferralDate_Nutritional_Functions(IModule module)
        {
            Include(new ZENVAFEN_CalculateWaitTime_Nutritional(module));
        }

        #endregion
    }

    /// <summary>
    /// Referral date set for the physiotherapy wait time.
    /// </summary>
    public class ZENVAFEN_ReferralDate_Physiotherapy_Functions : cFunctions
    {
        #region Constructors

        public ZENVAFEN_ReferralDate_Physiotherapy_Functions(IModule module)
        {
            Include(new ZENVAFEN_CalculateWaitTime_Physiotherapy(module));
        }

        #endregion
    }

    /// <summary>
    /// Referral date set for the psychiatry wait time.
    /// </summary>
    public class ZENVAFEN_ReferralDate_Psychiatry_Functions : cFunctions
    {
        #region Constructors

        public ZENVAFEN_ReferralDate_Psychiatry_Functions(IModule module)
        {
            Include(new ZENVAFEN_CalculateWaitTime_Psychiatry(module));
        }

        #endregion
    }

    /// <summary>
    /// Referral date set for the psychology wait time.
    /// </summary>
    public class ZENVAFEN_ReferralDate_Psychology_Functions : cFunctions
    {
        #region Constructors

        public ZENVAFEN_ReferralDate_Psychology_Functions(IModule module)
        {
            Include(new ZENVAFEN_CalculateWaitTime_Psychology(module));
        }

        #endregion
    }

    /// <summary>
    /// Referral date set for the occupational wait time.
    /// </summary>
    public class ZENVAFEN_ReferralDate_Occupational_Functions : cFunctions
    {
        #region Constructors

        public ZENVAFEN_ReferralDate_Occupational_Functions(IModule module)
        {
            Include(new ZENVAFEN_CalculateWaitTime_Occupational(module));
        }

        #endregion
    }

    /// <summary>
    /// Referral date set for the speech wait time.
    /// </summary>
    public class ZENVAFEN_ReferralDate_Speech_Functions : cFunctions
    {
        #region Constructors

        public ZENVAFEN_ReferralDate_Speech_Functions(IModule module)
        {
            Include(new ZENVAFEN_CalculateWaitTime_Speech(module));
        }

        #endregion
    }

    /// <summary>
    /// Set for the diagnosis code: the code rule itself and the visit diagnosis code rule.
    /// </summary>
    public class ZENVAFEN_DiagnosisCode_Functions : cFunctions
    {
        #region Constructors

        public ZENVAFEN_DiagnosisCode_Functions(IModule module)
        {
            Include(new ZENVAFEN_Diagnosis_Code(module));
            Include(new ZENVAFEN_SetVisitDiagnosisCode(module));
        }

        #endregion
    }

    /// <summary>
    /// Single-rule set for the topography code.
    /// </summary>
    public class ZENVAFEN_TopographyCode_Functions : cFunctions
    {
        #region Constructors

        public ZENVAFEN_TopographyCode_Functions(IModule module)
        {
            Include(new ZENVAFEN_Topography_Code(module));
        }

        #endregion
    }

    /// <summary>
    /// Single-rule set for the morphology code.
    /// </summary>
    public class ZENVAFEN_Morphology03Code_Functions : cFunctions
    {
        #region Constructors

        public ZENVAFEN_Morphology03Code_Functions(IModule module)
        {
            Include(new ZENVAFEN_Morphology_03_Code(module));
        }

        #endregion
    }

    /// <summary>
    /// Single-rule set for the stage version.
    /// </summary>
    public class ZENVAFEN_Stage_Version_Functions : cFunctions
    {
        #region Constructors

        public ZENVAFEN_Stage_Version_Functions(IModule module) 
        {
            Include(new ZENVAFEN_Stage_Version(module));
        }

        #endregion
    }

    public class ZENVAFEN_ClinicStageChapterAtDiagnosis_Functions : cFunctions
    {
        #region Constructors

        public ZENVAFEN_ClinicStageChapterAtDiagnosis_Functions(IModule module)
        {
            Include(new ZENVAFEN_Clinic_Stage_Chapter_At_Diagnosis(module));
        }

        #endregion
    }

    public class ZENVAFEN_ClinicStageAtDiagnosis_Functions : cFunctions
    {
        #region Constructors

        public ZENVAFEN_ClinicStageAtDiagnosis_Functions(IModule module)
        {
            Include(new ZENVAFEN_Clinic_Stage_At_Diagnosis(module));
        }

        #endregion
    }

    public class ZENVAFEN_ClinicStageAtDiagnosis_TNM_Functions : cFunctions
    {
        #region Constructors

        public ZENVAFEN_ClinicStageAtDiagnosis_TNM_Functions(IModule module)
        {
            Include(new ZENVAFEN_Clinic_Stage_At_Diagnosis_TNM(module));
        }

        #endregion
    }

    /// <summary>
    /// Pathological staging sets: chapter, stage and TNM, one rule each.
    /// </summary>
    public class ZENVAFEN_PathologicalStageChapterAtDiagnosis_Functions : cFunctions
    {
        #region Constructors

        public ZENVAFEN_PathologicalStageChapterAtDiagnosis_Functions(IModule module)
        {
            Include(new ZENVAFEN_Pathological_Stage_Chapter_At_Diagnosis(module));
        }

        #endregion
    }

    public class ZENVAFEN_PathologicalStageAtDiagnosis_Functions : cFunctions
    {
        #region Constructors

        public ZENVAFEN_PathologicalStageAtDiagnosis_Functions(IModule module)
        {
            Include(new ZENVAFEN_Pathological_Stage_At_Diagnosis(module));
        }

        #endregion
    }

    public class ZENVAFEN_PathologicalStageAtDiagnosis_TNM_Functions : cFunctions
    {
        #region Constructors

        public ZENVAFEN_PathologicalStageAtDiagnosis_TNM_Functions(IModule module)
        {
            // ZENVAFEN_Pathological_Stage_At_Diagnosis_TNM derives FK400309 from FK400310 to
            // FK400312 through a "P" lookup.
            Include(new ZENVAFEN_Pathological_Stage_At_Diagnosis_TNM(module));
        }

        #endregion
    }

    /// <summary>
    /// Post-therapy sets: the chapter rule keeps FK400328's key and Display in step with FK400334,
    /// and the next two derive T/N/M or the stage.
    /// </summary>
    public class ZENVAFEN_PostTherapy_Stage_Chapter_Functions : cFunctions
    {
        #region Constructors

        public ZENVAFEN_PostTherapy_Stage_Chapter_Functions(IModule module)
        {
            Include(new ZENVAFEN_PostTherapy_Stage_Chapter(module));
        }

        #endregion
    }

    public class ZENVAFEN_PostTherapy_Stage_Functions : cFunctions
    {
        #region Constructors

        public ZENVAFEN_PostTherapy_Stage_Functions(IModule module)
        {
            // Fills FK400329, FK400331 and FK400333 only while all of FK400329 to FK400333 are
            // blank.
            Include(new ZENVAFEN_PostTherapy_Stage(module));
        }

        #endregion
    }

    public class ZENVAFEN_PostTherapy_Stage_TNM_Functions : cFunctions
    {
        #region Constructors

        public ZENVAFEN_PostTherapy_Stage_TNM_Functions(IModule module)
        {
            // Derives FK400328 from FK400329, FK400331 and FK400333 through a "C" lookup.
            Include(new ZENVAFEN_PostTherapy_Stage_TNM(module));
        }

        #endregion
    }

    /// <summary>
    /// Wraps the clinic extent rule that blanks FK400314 to FK400316 when FK400313 is blank.
    /// </summary>
    public class ZENVAFEN_ExtentDiseaseClinicStage_Functions : cFunctions
    {
        #region Constructors

        public ZENVAFEN_ExtentDiseaseClinicStage_Functions(IModule module)
        {
            Include(new ZENVAFEN_ExtentDisease_Clinic_Stage(module));
        }

        #endregion
    }
}
