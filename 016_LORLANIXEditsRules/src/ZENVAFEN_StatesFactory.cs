/*
 * Maps a field key to the bundle of checks to rerun for it and builds a new bundle on every call
 * from the module given at construction. Keys without a case yield null.
 */
namespace LORLANIX.EditsRules
{
    using LORLANIX.ClassInterfaces;
    /// <summary>
    /// This is automatically generated code.  Do not modify.
    /// </summary>
    public class ZENVAFEN_StatesFactory : IStatesFactory
    {
        public ZENVAFEN_StatesFactory(IModule module)
        {
            // Every bundle this factory creates receives this same module.
            Module = module;
        }

        private IModule Module { get; set; }

        /// <summary>
        /// Creates a new instance of the IState object for the given eventNumber, if one exists.
        /// Otherwise returns null.
        /// </summary>
        public IStates Create(string fieldKey)
        {
            // Stays null when no case matches, including for a null key, because a switch on a
            // null string matches none of these labels.
            IStates states = null;

            switch (fieldKey)
            {
                // FK400002 yields the widest non-stage bundle, covering identity, address,
                // payment, registration, diagnosis date, surgery flag and diagnosis code checks.
                case "FK400002":
                    states = new ZENVAFEN_ModuleType_States(Module);
                    break;
                case "FK400012":
                    states = new ZENVAFEN_RegionID_States(Module);
                    break;
                case "FK400013":
                    states = new ZENVAFEN_HospitalID_States(Module);
                    break;
                case "FK400020":
                    states = new ZENVAFEN_ChartNumber_States(Module);
                    break;
                // FK400203 maps to the institution bundle, whose only check is
                // ZENVAFEN_InstitutionNumber.
                case "FK400203":
                    states = new ZENVAFEN_Institution_States(Module);
                    break;
                case "FK400109":
                    states = new ZENVAFEN_BirthDate_States(Module);
                    break;
                // FK400110 and FK400111 share one case, so both rerun the same death date check.
                case "FK400110":
                case "FK400111":
                    states = new ZENVAFEN_DeathDate_States(Module);
                    break;
                case "FK400104":
                    states = new ZENVAFEN_FirstName_States(Module);
                    break;
                case "FK400106":
                    states = new ZENVAFEN_Gender_States(Module);
                    break;
                case "FK400115":
                    states = new ZENVAFEN_PostalCode_States(Module);
                    break;
                case "FK400118":
                    states = new ZENVAFEN_HealthCareNumber_States(Module);
                    break;
                case "FK400117":
                    states = new ZENVAFEN_HCNProvince_States(Module);
                    break;
                case "FK400120":
                    states = new ZENVAFEN_ResponsiblePayment_States(Module);
                    break;
                // FK400202 also reruns the analytic case flag and first-surgery flag checks, not
                // only the registration date.
                case "FK400202":
                    states = new ZENVAFEN_RegistrationDate_States(Module);
                    break;
                case "FK400204":
                    states = new ZENVAFEN_DiseaseSequence_States(Module);
                    break;
                case "FK400209":
                    states = new ZENVAFEN_InitialDiagnosisDate_States(Module);
                    break;
                case "FK400215":
                    states = new ZENVAFEN_FirstSurgTreatFlag_States(Module);
                    break;
                // FK400218 also reruns the topography code and topography/morphology version
                // checks.
                case "FK400218":
                    states = new ZENVAFEN_DiagnosisCode_States(Module);
                    break;
                // FK400219, FK400220 and FK400222 each return a bundle that reruns every clinical,
                // pathological, post-therapy and extent-of-disease stage check as well.
                case "FK400219":
                    states = new ZENVAFEN_TopographyCode_States(Module);
                    break;
                case "FK400220":
                    states = new ZENVAFEN_TopoMorphVersion_States(Module);
                    break;
                case "FK400222":
                    states = new ZENVAFEN_MorphologyCode03_States(Module);
                    break;


                // FK400302 reruns the full set of stage and extent-of-disease checks, the same set
                // the morphology bundle uses.
                case "FK400302":
                    states = new ZENVAFEN_StageVersion_States(Module);
                    break;
                // Chapter keys FK400303 and FK400308 rerun their diagnosis checks plus their
                // extent-of-disease checks.
                case "FK400303":
                    states = new ZENVAFEN_ClincalStageChapter_States(Module);
                    break;
                // Diagnosis keys FK400304 and FK400309 rerun only the T, T_S, N, N_S and M parts.
                case "FK400304":
                    states = new ZENVAFEN_ClincalStageDiagnosis_States(Module);
                    break;

                case "FK400308":
                    states = new ZENVAFEN_PathologicalStageChapter_States(Module);
                    break;
                case "FK400309":
                    states = new ZENVAFEN_PathologicalStageDiagnosis_States(Module);
                    break;

                // FK400334 selects the post-therapy chapter and FK400328 the post-therapy stage,
                // so these cases are not in key order.
                case "FK400334":
                    states = new ZENVAFEN_PostTherapyStageChapter_States(Module);
                    break;
                case "FK400328":
                    states = new ZENVAFEN_PostTherapyStage_States(Module);
                    break;

                // The TNM summary keys FK400313 and FK400317 rerun only their T, N and M checks.
                case "FK400313":
                    states = new ZENVAFEN_ExtentDisease_cTNM_States(Module);
                    break;
                case "FK400317":
                    states = new ZENVAFEN_ExtentDisease_pTNM_States(Module);
                    break;
                // FK400803 reruns the completion check, which reads a profile element instead of a
                // record field.
                case "FK400803":
                    states = new ZENVAFEN_IsCompleted_States(Module);
                    break;
            }
            // Callers receive null for any key not listed above and must allow for it.
            return states;
        }
    }
}
