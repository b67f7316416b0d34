/*
 * Maps a field key to a freshly built group of derived-value or defaulting functions for one
 * module. The constructor stores the module. Each Create call matches the key against a fixed set
 * of string cases and builds a new group, and each group adds its own function objects bound to
 * that module. Nothing is cached, so repeated calls with the same key return separate instances.
 * Keys with no case give null, so callers must handle a missing group. Several keys match the ones
 * the state validators pass to their base class, which pairs a field's checks with the functions
 * that derive values from it.
 */
using LORLANIX.ClassInterfaces;
using System;

namespace LORLANIX.EditsRules
{
    [Serializable]
    public class CCRS_FunctionsFactory : IFunctionsFactory
    {
        /// <summary>
        /// Every group this instance creates receives this one module. The factory therefore has to
        /// be rebuilt to work against a different module.
        /// </summary>
        public CCRS_FunctionsFactory(IModule module)
        {
            Module = module;
        }

        /// <summary>
        /// The setter is private, so only the constructor sets the module. Because the class is
        /// Serializable, the backing field is serialized with it, and the module must be
        /// serializable too.
        /// </summary>
        private IModule Module { get; set; }

        /// <summary>
        /// Returns a new group for a known key, or null for any other key, including null, because
        /// the switch has no default branch.
        /// </summary>
        public IFunctions Create(string fieldKey)
        {
            // This stays null unless a case assigns it. That null is the result for unrecognised
            // keys.
            cFunctions functions = null;
            // Case order has no effect, because a string switch matches by value and the compiler
            // rejects duplicate labels. Adding a key therefore means adding one new case with a
            // unique label.
            switch (fieldKey)
            {
                case "FK200003":
                    functions = new CCRS_ModuleID_Functions(Module);
                    break;
                case "FK200004":
                    functions = new CCRS_ModuleLink_Functions(Module);
                    break;
                // This is the same key the CCRS_ChartNumber state validator passes to its base
                // class, so the chart-number check and its functions share one field.
                case "FK200211":
                    functions = new CCRS_ChartNumber_Functions(Module);
                    break;
                case "FK200012":
                    functions = new CCRS_UserDescription_Functions(Module);
                    break;
                case "FK200140":
                    functions = new CCRS_InstitutionNumber_Functions (Module);
                    break;
                case "FK200306":
                    functions = new CCRS_PostalCode_Functions (Module);
                    break;
                // The gender key FK200120 is also the one the CCRS_Gender_AA2 validator uses.
                case "FK200120":
                    functions = new CCRS_Gender_Functions(Module);
                    break; 
                // Birth date FK200121 matches the CCRS_BirthDate_AA3a validator's key. The
                // admit-date key on the next case matches CCRS_AdmissionDate_AB1.
                case "FK200121":
                    functions = new CCRS_BirthDate_Functions(Module);
                    break;
                case "FK200302":
                    functions = new CCRS_AdmitDate_Functions(Module);
                    break;
                case "FK202223":
                    functions = new CCRS_DischargeDate_Functions(Module);
                    break;
                // FK200208 is shared with the CCRS_AssessmentReferenceDate_A3 validator.
                case "FK200208":
                    functions = new CCRS_AssessmentDate_Functions(Module);
                    break;
                // FK200506 is shared with the CCRS_ElementEffectiveDate_Z12 validator, and its
                // group recomputes the same date-derived values as the assessment-date group.
                case "FK200506":
                    functions = new CCRS_UpdateDate_Functions(Module);
                    break;
                // This group's class carries the CCS_ prefix rather than CCRS_. It also adds
                // CCRS_SetProjectOccCount, which is the entire group returned for FK203228.
                case "FK203203":
                    functions = new CCS_ProjectNumber_Functions(Module);
                    break;                
                case "FK203228":
                    functions = new CCRS_ProjectOccCount_Functions(Module);
                    break;     
                // FK202303 and FK202309 build different classes whose contents are identical: each
                // holds only CCRS_SetSignatureOccCount.
                case "FK202303":
                    functions = new CCRS_Signature_R2b_Functions(Module);
                    break;     
                case "FK202309":
                    functions = new CCRS_SignaturetOccCount_Functions(Module);
                    break;     
                // The group for FK202410 holds only CCRS_SetMedicationOccCount. The FK202403 group
                // adds the same function after two medication defaults.
                case "FK202410":
                    functions = new CCRS_MedicationOccCount_Functions(Module);
                    break;
                case "FK200232":
                    functions = new CCRS_A7kResponsibilityForPayment_Functions(Module);
                    break;
               case "FK200312":
                    functions = new CCRS_AB5all_Functions(Module);
                    break;
                 case "FK200332":
                    functions = new CCRS_AB10aAll_Functions(Module);
                    break;
                 // This group also adds the G8all and G7 defaults. A change to the B1 field
                 // therefore re-runs functions that FK201186 and FK201182 otherwise trigger alone.
                 case "FK200602":
                    functions = new CCRS_Default_B1_Comatose_Functions(Module);
                    break;
                 case "FK200606":
                    functions = new CCRS_B3all_Functions(Module);
                    break;
                 case "FK200706":
                    functions = new CCRS_C2all_Functions(Module);
                    break;
                 case "FK200712":
                    functions = new CCRS_C3all_Functions(Module);
                    break;
                 case "FK201003":
                    functions = new CCRS_F1all_Functions(Module);
                    break;
                 case "FK201022":
                    functions = new CCRS_F2all_Functions(Module);
                    break;
                 // The ten G1 keys, FK201103 to FK201121, step by two. Each maps to its own
                 // single-function wrapper.
                 case "FK201103":
                    functions = new CCRS_Default_G1aA_Functions(Module);
                    break;
                 case "FK201105":
                    functions = new CCRS_Default_G1bA_Functions(Module);
                    break;
                 case "FK201107":
                    functions = new CCRS_Default_G1cA_Functions(Module);
                    break;
                 case "FK201109":
                    functions = new CCRS_Default_G1dA_Functions(Module);
                    break;
                 case "FK201111":
                    functions = new CCRS_Default_G1eA_Functions(Module);
                    break;
                 case "FK201113":
                    functions = new CCRS_Default_G1fA_Functions(Module);
                    break;
                 case "FK201115":
                    functions = new CCRS_Default_G1gA_Functions(Module);
                    break;
                 case "FK201117":
                    functions = new CCRS_Default_G1hA_Functions(Module);
                    break;
                 case "FK201119":
                    functions = new CCRS_Default_G1iA_Functions(Module);
                    break;
                 case "FK201121":
                    functions = new CCRS_Default_G1jA_Functions(Module);
                    break;
                 case "FK201132":
                    functions = new CCRS_Default_G2a_Functions(Module);
                    break;
                 case "FK201136":
                    functions = new CCRS_Default_G3a_Functions(Module);
                    break;
                 case "FK201162":
                    functions = new CCRS_G5all_Functions(Module);
                    break;
                 case "FK201172":
                    functions = new CCRS_G6all_Functions(Module);
                    break;
                 case "FK201182":
                    functions = new CCRS_G7_Functions(Module);
                    break;
                 case "FK201186":
                    functions = new CCRS_G8all_Functions(Module);
                    break;
                 case "FK201212":
                    functions = new CCRS_H2all_Functions(Module);
                    break;
                 case "FK201222":
                    functions = new CCRS_H3all_Functions(Module);
                    break;
                 case "FK201302":
                    functions = new CCRS_I1all_Functions(Module);
                    break;
                 case "FK201362":
                    functions = new CCRS_I2all_Functions(Module);
                    break;
                 case "FK201403":
                    functions = new CCRS_J1all_Functions(Module);
                    break;
                 case "FK201432":
                    functions = new CCRS_J2a_Functions(Module);
                    break;
                 case "FK201462":
                    functions = new CCRS_J4all_Functions(Module);
                    break;
                 case "FK201472":
                    functions = new CCRS_J5all_Functions(Module);
                    break;
                 case "FK201503":
                    functions = new CCRS_K1all_Functions(Module);
                    break;
                 case "FK201513":
                    functions = new CCRS_K2b_Functions(Module);
                    break;
                 case "FK201522":
                    functions = new CCRS_K4all_Functions(Module);
                    break;
                 case "FK201532":
                    functions = new CCRS_K5all_Functions(Module);
                    break;
                 case "FK201603":
                    functions = new CCRS_L1all_Functions(Module);
                    break;
                 // Four consecutive keys, FK201703 to FK201706, all build CCRS_M2a_M2b_Functions,
                 // and each call creates a new instance rather than sharing one.
                 case "FK201703":
                    functions = new CCRS_M2a_M2b_Functions(Module);
                    break;
                 case "FK201704":
                    functions = new CCRS_M2a_M2b_Functions(Module);
                    break;
                 case "FK201705":
                    functions = new CCRS_M2a_M2b_Functions(Module);
                    break;
                 case "FK201706":
                    functions = new CCRS_M2a_M2b_Functions(Module);
                    break;
                 case "FK201732":
                    functions = new CCRS_M4all_Functions(Module);
                    break;
                 case "FK201752":
                    functions = new CCRS_M5all_Functions(Module);
                    break;
                 case "FK201772":
                    functions = new CCRS_M6all_Functions(Module);
                    break;
                 case "FK201803":
                    functions = new CCRS_N1all_Functions(Module);
                    break;
                 case "FK201822":
                    functions = new  CCRS_N3all_Functions(Module);
                    break;
                 case "FK201842":
                    functions = new CCRS_N4all_Functions(Module);
                    break;
                 case "FK201902":
                    functions = new CCRS_O1_Functions(Module);
                    break;
                 case "FK202003":
                    functions = new CCRS_P1aall_Functions(Module);
                    break;
                 case "FK202052":
                    functions = new CCRS_P2all_Functions(Module);
                    break;
                 case "FK202221":
                    functions = new CCRS_R3a_Functions(Module);
                    break;
                 case "FK202403":
                    functions = new CCRS_U1_Functions(Module);
                    break;
                 // FK202304 builds the provider-number group, which sets a default provider
                 // service.
                 case "FK202304":
                    functions = new  CCRS_ProviderNumber_Functions(Module);
                    break;
            }
            // The caller receives cFunctions through the IFunctions return type. A null here means
            // no functions apply to the key.
            return functions;
        }
    }
}
