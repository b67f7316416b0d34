/*
 * Maps a changed field key to the bundle of edit functions that should run for it, building a
 * fresh cFunctions object per call around the module given at construction. Each bundle
 * constructor includes its individual cFunction steps in a fixed order, so a single key can
 * trigger several defaults or calculations, and different keys can share one bundle type. Keys
 * with no case yield null, so callers must treat null as no edits for that field. The module
 * reference is the only state and is handed unchanged to every bundle.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// Edit Class MUST match the mView edit ID
    /// </summary>
    public class IRRS_LTC_FunctionsFactory : IFunctionsFactory
    {
        /// <summary>
        /// Keeps the module so every bundle created later acts on the same record's fields and
        /// profile.
        /// </summary>
        public IRRS_LTC_FunctionsFactory(IModule module)
        {
            Module = module;
        }

        /// <summary>
        /// Set only by the constructor in this class; every Create call passes it on unchanged.
        /// </summary>
        private IModule Module { get; set; }

        /// <summary>
        /// Matching is an exact, case-sensitive string comparison, so a key such as fk700603 or one
        /// with surrounding spaces falls through to null. A new bundle is built on each call; no
        /// instance is cached between calls.
        /// </summary>
        public IFunctions Create(string fieldKey)
        {
            cFunctions result = null;
            switch (fieldKey)
            {
                case "FK700002":
                    result = new IRRS_LTC_ModuleID_Functions(Module);
                    break;
                case "FK700003":
                    result = new IRRS_LTC_ModuleLink_Functions(Module);
                    break;
                case "FK700107":
                    result = new IRRS_LTC_UserDescription_Functions(Module);
                    break;
                case "FK700111":
                    result = new IRRS_LTC_InstitutionNumber_Functions(Module);
                    break;
                case "FK700114":
                    result = new IRRS_LTC_DischargeAssessmentType_Functions(Module);
                    break;
                case "FK700115":
                    result = new IRRS_LTC_DischargeTrackingType_Functions(Module);
                    break;
                case "FK700752":
                    result = new IRRS_LTC_PostalCode_Functions(Module);
                    break;
                case "FK700202":
                    result = new IRRS_LTC_Gender_Sex_Functions(Module);
                    break;
                case "FK700252":
                    result = new IRRS_LTC_BirthDate_Functions(Module);
                    break;
                case "FK700302":
                    result = new IRRS_LTC_HCNVersion_Functions(Module);
                    break;
                // FK700603 and FK700405 both run the admit-date bundle, so a change to either
                // recomputes fiscal year, visit date, length of stay, ages, the default assessment
                // date and the other admit-date steps.
                case "FK700603":
                    result = new IRRS_LTC_AdmitDate_Functions(Module);
                    break;
                case "FK700405":
                    result = new IRRS_LTC_AdmitDate_Functions(Module);
                    break;
                case "FK703402":
                    result = new IRRS_LTC_DischargeDate_Functions(Module);
                    break;
                case "FK700505":
                    result = new IRRS_LTC_ProgramType_Functions(Module);
                    break;
                // FK700862 to FK700870 share the answer bundle while FK700871 to FK700873 get the
                // no-answer bundle; adding a new option key means choosing the right side here.
                case "FK700862":
                    result = new IRRS_LTC_B11_Answer_Functions(Module);
                    break;
                case "FK700863":
                    result = new IRRS_LTC_B11_Answer_Functions(Module);
                    break;
                case "FK700864":
                    result = new IRRS_LTC_B11_Answer_Functions(Module);
                    break;
                case "FK700865":
                    result = new IRRS_LTC_B11_Answer_Functions(Module);
                    break;
                case "FK700866":
                    result = new IRRS_LTC_B11_Answer_Functions(Module);
                    break;
                case "FK700867":
                    result = new IRRS_LTC_B11_Answer_Functions(Module);
                    break;
                case "FK700868":
                    result = new IRRS_LTC_B11_Answer_Functions(Module);
                    break;
                case "FK700869":
                    result = new IRRS_LTC_B11_Answer_Functions(Module);
                    break;
                case "FK700870":
                    result = new IRRS_LTC_B11_Answer_Functions(Module);
                    break;
                case "FK700871":
                    result = new IRRS_LTC_B11_NoAnswer_Functions(Module);
                    break;
                case "FK700872":
                    result = new IRRS_LTC_B11_NoAnswer_Functions(Module);
                    break;
                case "FK700873":
                    result = new IRRS_LTC_B11_NoAnswer_Functions(Module);
                    break;
                case "FK700305":
                    result = new IRRS_LTC_ChartNumber_Functions(Module);
                    break;
                // Assessment date changes run the bundle that also recalculates the default next
                // assessment date from it.
                case "FK700113":
                    result = new IRRS_LTC_AssessmentDate_Functions(Module);
                    break;
                // Each key from FK700352 to FK700362 gets its own A7 bundle, though the f to k
                // steps shown all call the same responsibility-for-payment check.
                case "FK700352":
                    result = new IRRS_LTC_A7a_ResponsibilityForPayment_Functions(Module);
                    break;
                case "FK700353":
                    result = new IRRS_LTC_A7b_ResponsibilityForPayment_Functions(Module);
                    break;
                case "FK700354":
                    result = new IRRS_LTC_A7c_ResponsibilityForPayment_Functions(Module);
                    break;
                case "FK700355":
                    result = new IRRS_LTC_A7d_ResponsibilityForPayment_Functions(Module);
                    break;
                case "FK700356":
                    result = new IRRS_LTC_A7e_ResponsibilityForPayment_Functions(Module);
                    break;
                case "FK700357":
                    result = new IRRS_LTC_A7f_ResponsibilityForPayment_Functions(Module);
                    break;
                case "FK700358":
                    result = new IRRS_LTC_A7g_ResponsibilityForPayment_Functions(Module);
                    break;
                case "FK700359":
                    result = new IRRS_LTC_A7h_ResponsibilityForPayment_Functions(Module);
                    break;
                case "FK700360":
                    result = new IRRS_LTC_A7i_ResponsibilityForPayment_Functions(Module);
                    break;
                case "FK700361":
                    result = new IRRS_LTC_A7j_ResponsibilityForPayment_Functions(Module);
                    break;
                // This bundle class has no underscore after A7k, unlike its neighbours, so a
                // search by the underscored pattern misses it.
                case "FK700362":
                    result = new IRRS_LTC_A7kResponsibilityForPayment_Functions(Module);
                    break;
                case "FK700902":
                    result = new IRRS_LTC_Default_C1_DailyDecisionMaking_Functions(Module);
                    break;
                // Three diagnosis keys fall through to one case and share the diagnosis
                // occurrence-count bundle.
                case "FK702152":
                case "FK702154":
                case "FK702155":
                    result = new IRRS_LTC_DiagnosisOccurrenceCount_Functions(Module);
                    break;
                // FK702802 and FK702811 both end in the medication occurrence-count step, through
                // two different bundle types.
                case "FK702802":
                    result = new IRRS_LTC_MedicationOccurrenceCount_Functions(Module);
                    break;
                case "FK702811":
                    result = new IRRS_LTC_DIN_Functions(Module);
                    break;
                case "FK703403":
                    result = new IRRS_LTC_R2_Functions(Module);
                    break;
            }
            // Null here means the key has no edits; the switch has no default branch.
            return result;
        }
    }
}
