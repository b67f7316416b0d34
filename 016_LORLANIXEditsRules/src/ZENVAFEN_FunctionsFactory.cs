/*
 * Maps a field key to the cFunctions set that holds that field's edit rules, and passes the module
 * given at construction into every set it builds. Create is a single switch with no lookup table.
 * Most keys get a set of their own, while each of the three TNM groups sends five keys to one
 * shared set type. A new set is built on each call, so two calls for the same key return separate
 * objects. Keys that are not listed yield null, which callers must handle.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class ZENVAFEN_FunctionsFactory : IFunctionsFactory
    {
        public ZENVAFEN_FunctionsFactory(IModule module)
        {
            Module = module;
        }

        /// <summary>
        /// Set only in the constructor, so every function set Create builds receives this same
        /// module instance.
        /// </summary>
        private IModule Module { get; set; }

        public IFunctions Create(string fieldKey)
        {
            // Starts as null, so a key that matches no case falls through the switch and is
            // returned as null.
            cFunctions toReturn = null;

            // A C# string switch compares exact ordinal strings, so a key that differs in case or
            // has extra whitespace, such as "fk400020", matches nothing and gives null.
            switch (fieldKey)
            {
                case "FK400004":
                    toReturn = new ZENVAFEN_ModuleLink_Functions(Module);
                    break;

                case "FK400020":
                    toReturn = new ZENVAFEN_ChartNumber_Functions(Module);
                    break;

                case "FK400032":
                    toReturn = new ZENVAFEN_UserDescription_Functions(Module);
                    break;

                case "FK400203":
                    toReturn = new ZENVAFEN_InstitutionNumber_Functions(Module);
                    break;

                // FK400106 selects the gender rule set, and the ZENVAFEN_Gender state in
                // ZENVAFEN_States binds the same key.
                case "FK400106":
                    toReturn = new ZENVAFEN_Gender_Functions(Module);
                    break;

                case "FK400109":
                    toReturn = new ZENVAFEN_BirthDate_Functions(Module);
                    break;

                case "FK400202":
                    toReturn = new ZENVAFEN_RegisterDate_Functions(Module);
                    break;

                case "FK400702":
                    toReturn = new ZENVAFEN_DischargeDate_Functions(Module);
                    break;

                case "FK400209":
                    toReturn = new ZENVAFEN_InitialDiagnosisDate_Functions(Module);
                    break;

                // FK400216 is the key ZENVAFEN_FirstSurgTreatDate validates, and its state check
                // reads flag field FK400215. FK400215 has no case here, so asking for it yields
                // null.
                case "FK400216":
                    toReturn = new ZENVAFEN_FirstGurgeryTreatment_Functions(Module);
                    break;

                // The referral-date keys run in even steps from FK400502 to FK400524, and each
                // maps to its own set. The odd keys between them have no case and return null.
                case "FK400502":
                    toReturn = new ZENVAFEN_ReferralDate_Medical_Functions(Module);
                    break;

                case "FK400504":
                    toReturn = new ZENVAFEN_ReferralDate_Radiation_Functions(Module);
                    break;

                case "FK400506":
                    toReturn = new ZENVAFEN_ReferralDate_Surgical_Functions(Module);
                    break;

                case "FK400508":
                    toReturn = new ZENVAFEN_ReferralDate_Support_Functions(Module);
                    break;

                case "FK400510":
                    toReturn = new ZENVAFEN_ReferralDate_Palliative_Functions(Module);
                    break;

                case "FK400512":
                    toReturn = new ZENVAFEN_ReferralDate_SocialWork_Functions(Module);
                    break;

                case "FK400514":
                    toReturn = new ZENVAFEN_ReferralDate_Nutritional_Functions(Module);
                    break;

                case "FK400516":
                    toReturn = new ZENVAFEN_ReferralDate_Physiotherapy_Functions(Module);
                    break;

                case "FK400518":
                    toReturn = new ZENVAFEN_ReferralDate_Psychiatry_Functions(Module);
                    break;

                case "FK400520":
                    toReturn = new ZENVAFEN_ReferralDate_Psychology_Functions(Module);
                    break;

                case "FK400522":
                    toReturn = new ZENVAFEN_ReferralDate_Occupational_Functions(Module);
                    break;

                case "FK400524":
                    toReturn = new ZENVAFEN_ReferralDate_Speech_Functions(Module);
                    break;

                // In ZENVAFEN_States the topography state for FK400219 reads FK400218's value, and
                // the morphology 03 state for FK400222 reads FK400219's value, so these three
                // fields are linked.
                case "FK400218":
                    toReturn = new ZENVAFEN_DiagnosisCode_Functions(Module);
                    break;

                case "FK400219":
                    toReturn = new ZENVAFEN_TopographyCode_Functions(Module);
                    break;

                case "FK400222":
                    toReturn = new ZENVAFEN_Morphology03Code_Functions(Module);
                    break;

                // FK400302 is one of the inputs to the clinical stage chapter check in
                // ZENVAFEN_ClincalStageChapter.
                case "FK400302":
                    toReturn = new ZENVAFEN_Stage_Version_Functions(Module);
                    break;

                case "FK400303":
                    toReturn = new ZENVAFEN_ClinicStageChapterAtDiagnosis_Functions(Module);
                    break;

                case "FK400304":
                    toReturn = new ZENVAFEN_ClinicStageAtDiagnosis_Functions(Module);
                    break;

                // These five keys belong to the clinical _T, _T_S, _N, _N_S and _M states, in that
                // order. All five share one set type, so any change to that type affects each of
                // them.
                case "FK400305":
                case "FK400324":
                case "FK400306":
                case "FK400325":
                case "FK400307":
                    toReturn = new ZENVAFEN_ClinicStageAtDiagnosis_TNM_Functions(Module);
                    break;

                case "FK400308":
                    toReturn = new ZENVAFEN_PathologicalStageChapterAtDiagnosis_Functions(Module);
                    break;

                case "FK400309":
                    toReturn = new ZENVAFEN_PathologicalStageAtDiagnosis_Functions(Module);
                    break;

                // The pathological states are grouped the same way: FK400310, FK400326, FK400311,
                // FK400327 and FK400312 map to _T, _T_S, _N, _N_S and _M.
                case "FK400310":
                case "FK400326":
                case "FK400311":
                case "FK400327":
                case "FK400312":
                    toReturn = new ZENVAFEN_PathologicalStageAtDiagnosis_TNM_Functions(Module);
                    break;
                // FK400334 is the post-therapy chapter key, which ZENVAFEN_PostTherapyStage reads
                // when it validates FK400328.
                case "FK400334":
                    toReturn = new ZENVAFEN_PostTherapy_Stage_Chapter_Functions(Module);
                    break;
                case "FK400328":
                    toReturn = new ZENVAFEN_PostTherapy_Stage_Functions(Module);
                    break;
                // The post-therapy TNM keys are consecutive, FK400329 to FK400333. In the clinical
                // and pathological groups, by contrast, the _S keys sit in a separate range.
                case "FK400329":
                case "FK400330":
                case "FK400331":
                case "FK400332":
                case "FK400333":
                    toReturn = new ZENVAFEN_PostTherapy_Stage_TNM_Functions(Module);
                    break;
                // FK400313 and FK400317 select the extent-of-disease sets; the pathological set
                // holds a single rule.
                case "FK400313":
                    toReturn = new ZENVAFEN_ExtentDiseaseClinicStage_Functions(Module);
                    break;
                case "FK400317":
                    toReturn = new ZENVAFEN_ExtentDiseasePathologicalStage_Functions(Module);
                    break;
                // FK400604's set includes ZENVAFEN_SetProviderOccCount as well as the provider
                // service rule, so the occurrence-count rule runs under both this key and
                // FK400603.
                case "FK400604":
                    toReturn = new ZENVAFEN_HCProvider_Functions(Module);
                    break;
                case "FK400603":
                    toReturn = new ZENVAFEN_SetProviderOccCount_Functions(Module);
                    break;
                case "FK400115":
                    toReturn = new ZENVAFEN_PostalCode_Functions(Module);
                    break;
            }

            // Null means no rules exist for the key, because every matched case assigns a non-null
            // set before its break.
            return toReturn;
        }
    }
}
