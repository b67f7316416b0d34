/*
 * Maps a field key string to a new rule-set object that bundles the edit rules for that field,
 * each built on the module passed to the factory's constructor. Create switches on the exact key,
 * constructs the matching cFunctions subclass with the stored module, and returns it as
 * IFunctions, or null when no case matches. Several keys lead to wrapper classes that include the
 * same rule, so a change at any of those fields reaches that shared rule. The wrapper classes in
 * the sibling files show which rules each key brings in.
 */
using LORLANIX.ClassInterfaces;
namespace LORLANIX.EditsRules
{
    /// <summary>
    /// Keeps only the module, and nothing is cached between Create calls, so two calls with the
    /// same key return two distinct objects that share one module.
    /// </summary>
    public class NACRS_FunctionsFactory : IFunctionsFactory
    {
        /// <summary>
        /// The module is stored as given, with no null check here, and becomes the constructor
        /// argument of every rule set that Create builds.
        /// </summary>
        public NACRS_FunctionsFactory(IModule module)
        {
            Module = module;
        }

        /// <summary>
        /// Private and set only in the constructor, so every rule set from one factory instance is
        /// built on the same module.
        /// </summary>
        private IModule Module { get; set; }

        /// <summary>
        /// Matching is exact and case-sensitive because a C# string switch uses ordinary string
        /// equality: "FK30806" finds the intervention-code set, while "fk30806", a key with
        /// padding, an unknown key such as "FK99999", or null matches no case and returns null
        /// without throwing.
        /// </summary>
        public IFunctions Create(string fieldKey)
        {
            // Starts as null so that an unmatched key falls through the switch and comes back as
            // null instead of a default rule set.
            cFunctions field = null;
            // The cases are not in numeric order, which does not affect matching; a repeated case
            // label would not compile, so each key maps to at most one class. To add a field, add
            // one case that constructs its wrapper with Module and breaks.
            switch (fieldKey)
            {
                case "FK30004":
                    {
                        field = new NACRS_ModuleLink_Functions(Module);
                        break;
                    }

                case "FK30015":
                    {
                        field = new NACRS_InstitutionNumber_Functions(Module);
                        break;
                    }

                case "FK30022":
                    {
                        field = new NACRS_ChartNumber_Functions(Module);
                        break;
                    }

                case "FK30035":
                    {
                        field = new NACRS_UserDescription_Functions(Module);
                        break;
                    }

                case "FK30106":
                    {
                        field = new NACRS_PostalCode_Functions(Module);
                        break;
                    }

                case "FK30108":
                    {
                        field = new NACRS_Gender_Functions(Module);
                        break;
                    }

                case "FK30109":
                    {
                        field = new NACRS_BirthDate_Functions(Module);
                        break;
                    }

                case "FK30210":
                    {
                        field = new NACRS_RegistrationDate_Functions(Module);
                        break;
                    }

                case "FK30211":
                    {
                        field = new NACRS_RegistrationTime_Functions(Module);
                        break;
                    }

                case "FK30305":
                    {
                        field = new NACRS_DispositionDate_Functions(Module);
                        break;
                    }

                case "FK30306":
                    {
                        field = new NACRS_DispositionTime_Functions(Module);
                        break;
                    }

                case "FK30403":
                    {
                        field = new NACRS_AmbulatoryRegistrationNumber_Functions(Module);
                        break;
                    }

                case "FK30405":
                    {
                        field = new NACRS_VisitMISCode_Functions(Module);
                        break;
                    }

                case "FK30204":
                    {
                        field = new NACRS_ArrivalDate_Functions(Module);
                        break;
                    }

                case "FK30205":
                    {
                        field = new NACRS_ArrivalTime_Functions(Module);
                        break;
                    }

                case "FK30206":
                    {
                        field = new NACRS_TriageDate_Functions(Module);
                        break;
                    }

                case "FK30207":
                    {
                        field = new NACRS_TriageTime_Functions(Module);
                        break;
                    }

                case "FK30502":
                    {
                        field = new NACRS_PhysicianInitialAssessmentDate_Functions(Module);
                        break;
                    }

                case "FK30503":
                    {
                        field = new NACRS_PhysicianInitialAssessmentTime_Functions(Module);
                        break;
                    }

                case "FK30514":
                    {
                        field = new NACRS_NurseInitialAssessmentDate_Functions(Module);
                        break;
                    }

                case "FK30515":
                    {
                        field = new NACRS_NurseInitialAssessmentTime_Functions(Module);
                        break;
                    }

                case "FK30505":
                    {
                        field = new NACRS_DecisionAdmitDate_Functions(Module);
                        break;
                    }

                case "FK30506":
                    {
                        field = new NACRS_DecisionAdmitTime_Functions(Module);
                        break;
                    }

                case "FK30517":
                    {
                        field = new NACRS_TransferOverloadDate_Functions(Module);
                        break;
                    }

                case "FK30518":
                    {
                        field = new NACRS_TransferOverloadTime_Functions(Module);
                        break;
                    }

                case "FK30611":
                    {
                        field = new NACRS_ProviderOccCount_Functions(Module);
                        break;
                    }

                case "FK30604":
                    {
                        field = new NACRS_ProviderNumber_Functions(Module);
                        break;
                    }
                case "FK30605":
                    {
                        field = new NACRS_ProviderService_Functions(Module);
                        break;
                    }

                // The problem-code wrapper holds five rules, one of them
                // NACRS_SetReproductiveCareFlag, which the FK30806 set also includes.
                case "FK30704":
                    {
                        field = new NACRS_ProblemCode_Functions(Module);
                        break;
                    }

                // FK30711 and FK31705 build different wrappers: the first includes
                // NACRS_SetDiagnosisCodeBySNOMED, the second
                // NACRS_SetDischargeDiagnosisCodeBySNOMED.
                case "FK30711":
                    {
                        field = new NACRS_SNOMED_Functions(Module);
                        break;
                    }
                case "FK31705":
                    {
                        field = new NACRS_Discharge_SNOMED_Functions(Module);
                        break;
                    }
                // This key and FK30806 both lead to NACRS_SetInterventionOccCount, so editing
                // either wrapper's rule list changes which fields reach that rule.
                case "FK30826":
                    {
                        field = new NACRS_InterventionOccCount_Functions(Module);
                        break;
                    }

                // The start date, start time (FK30805), end date (FK30820), end time (FK30821) and
                // intervention code (FK30806) wrappers all include
                // NACRS_CalculateInterventionDuration, so a change at any of these five fields
                // reaches that rule; removing one case drops it for that field only.
                case "FK30804":
                    {
                        field = new NACRS_InterventionStartDate_Functions(Module);
                        break;
                    }

                case "FK30805":
                    {
                        field = new NACRS_InterventionStartTime_Functions(Module);
                        break;
                    }

                // Builds the largest rule set in this factory, eight rules, including the
                // duration, CJRR flag, reproductive care flag, episode number and occurrence count
                // rules that other keys here also bring in.
                case "FK30806":
                    {
                        field = new NACRS_InterventionCode_Functions(Module);
                        break;
                    }
                // The wrapper for FK30812 holds one rule,
                // NACRS_AnaesthetistProviderNumber_DefaultService, which no other key here
                // reaches.
                case "FK30812":
                    {
                        field = new NACRS_AnaesthetistService_Functions(Module);
                        break;
                    }
                // FK30808 and FK30809 build different wrapper classes that each include only
                // NACRS_SetCJRRFlag, the same rule FK30806 also includes.
                case "FK30808":
                    {
                        field = new NACRS_IntervAttributeStatus_Functions(Module);
                        break;
                    }

                case "FK30809":
                    {
                        field = new NACRS_IntervAttributeLocation_Functions(Module);
                        break;
                    }

                case "FK30816":
                    {
                        field = new NACRS_IntervProviderNumber_Functions(Module);
                        break;
                    }
                case "FK30820":
                    {
                        field = new NACRS_InterventionEndDate_Functions(Module);
                        break;
                    }

                case "FK30821":
                    {
                        field = new NACRS_InterventionEndTime_Functions(Module);
                        break;
                    }

                case "FK30814":
                    {
                        field = new NACRS_OOHIndicator_Functions(Module);
                        break;
                    }

                // FK31103 and FK31107 build different wrappers that include the same
                // NACRS_SetMISOccCount rule.
                case "FK31103":
                    {
                        field = new NACRS_MISCode_Functions(Module);
                        break;
                    }

                case "FK31107":
                    {
                        field = new NACRS_MISOccCount_Functions(Module);
                        break;
                    }

                // FK31221 and FK31203 both bring in NACRS_SetProjectOccCount; the FK31203 wrapper
                // includes NACRS_DefaultProjectDataFields ahead of it.
                case "FK31221":
                    {
                        field = new NACRS_ProjectOccCount_Functions(Module);
                        break;
                    }

                case "FK31203":
                    {
                        field = new NACRS_ProjectNumber_Functions(Module);
                        break;
                    }

                case "FK31204":
                    {
                        field = new NACRS_ProjectDataField1_Functions(Module);
                        break;
                    }
                case "FK30512":
                    {
                        field = new NACRS_NonPhysicianInitialAssessmentService_Functions(Module);
                        break;
                    }

                case "FK31404":
                    {
                        field = new NACRS_SpecialistConsultRequestService_Functions(Module);
                        break;
                    }

                // FK31509 and FK31506 build two wrapper classes whose only rule is the same
                // NACRS_SetConsultOccCount; FK31505 brings in NACRS_ConsultNumber_DefaultService
                // instead.
                case "FK31509":
                    {
                        field = new NACRS_ConsultOccCount_Functions(Module);
                        break;
                    }
                case "FK31506":
                    {
                        field = new NACRS_ConsultService_Functions(Module);
                        break;
                    }
                case "FK31505":
                    {
                        field = new NACRS_ConsultProvider_Functions(Module);
                        break;
                    }


                // FK31603 and FK31604 both lead to NACRS_SetPresentingComplaintsOccCount through
                // different wrapper classes.
                case "FK31603":
                    {
                        field = new NACRS_PresentingComplaint_Functions(Module);
                        break;
                    }
                case "FK31604":
                    {
                        field = new NACRS_PresentingComplaintsOccCount_Functions(Module);
                        break;
                    }


                // FK31703 and FK31704 both lead to NACRS_SetDischargeDiagnosisOccCount through
                // different wrapper classes.
                case "FK31703":
                    {
                        field = new NACRS_DischargeDiagnosis_Functions(Module);
                        break;
                    }
                case "FK31704":
                    {
                        field = new NACRS_DischargeDiagnosisOccCount_Functions(Module);
                        break;
                    }

                // The FK30213 wrapper includes NACRS_DefaultInstitutionTo besides
                // NACRS_InstitutionFromGetType, while the FK30303 wrapper includes only
                // NACRS_InstitutionToGetType.
                case "FK30213":
                    {
                        field = new NACRS_InstitutionFrom_Functions(Module);
                        break;
                    }
                case "FK30303":
                    {
                        field = new NACRS_InstitutionTo_Functions(Module);
                        break;
                    }
                case "FK30212":
                    {
                        field = new NACRS_ReferralSource_Functions(Module);
                        break;
                    }
                // FK32303 and FK32309 both lead to NACRS_SetDefaultInstitutionSubmitLevel through
                // different wrapper classes.
                case "FK32303":
                    {
                        field = new NACRS_IsComplete_Functions(Module);
                        break;
                    }
                case "FK32309":
                    {
                        field = new NACRS_IsLiteStatus_Functions(Module);
                        break;
                    }
                // These three labels share one case, so each of the three keys gets its own new
                // NACRS_ZENVAFEN_SetVisitFilter_Functions; another key joins the filter by adding
                // one more label here.
                case "FK30102":
                case "FK30104":
                case "FK30036":
                    {
                        field = new NACRS_ZENVAFEN_SetVisitFilter_Functions(Module);
                        break;
                    }

                // ZENVAFEN keys; the regimen and the drug delivery count both refresh the drug delivery
                // count.
                case "FK32624":
                    {
                        field = new NACRS_ZENVAFEN_CCORegimen_Functions(Module);
                        break;
                    }

                case "FK32623":
                    {
                        field = new NACRS_ZENVAFEN_DrugDeliveryOccCount_Functions(Module);
                        break;
                    }

                case "FK32609":
                    {
                        field = new NACRS_ZENVAFEN_SetDefaultHCPProgramCode_Functions(Module);
                        break;
                    }
                case "FK32610":
                    {
                        field = new NACRS_ZENVAFEN_Weight_Functions(Module);
                        break;
                    }

                // FK32562 and FK32564 each bring in one rule, while FK32565 includes both
                // NACRS_SetEDVSInterventionType and NACRS_SetEDVSOccCount, so a change at FK32565
                // reaches the rules of both other keys.
                case "FK32562":
                    {
                        field = new NACRS_EDVSOccCount_Functions(Module);
                        break;
                    }
                case "FK32564":
                    {
                        field = new NACRS_EDVSInterventionType_Functions(Module);
                        break;
                    }
                case "FK32565":
                    {
                        field = new NACRS_EDInterventionValueSet_Functions(Module);
                        break;
                    }
                // FK32554 and FK32552 both lead to NACRS_SetEDInvestigativeTechnologyOccCount
                // through different wrapper classes.
                case "FK32554":
                    {
                        field = new NACRS_EDInvestigativeTechnology_Functions(Module);
                        break;
                    }
                case "FK32552":
                    {
                        field = new NACRS_EDInvestigativeTechnologyOccCount_Functions(Module);
                        break;
                    }
                // FK32502 is the only key here that brings in
                // NACRS_SetEDInterventionPicklistOccCount.
                case "FK32502":
                    {
                        field = new NACRS_EDInterventionPicklistOccCount_Functions(Module);
                        break;
                    }


            }

            // Returned through the IFunctions interface; a null result is the only sign that the
            // key has no rule set in this factory.
            return field;
        }

    }
}
