/*
 * Maps an edit field key to the cFunctions set that handles that field, building each set on the
 * one module given at construction. Create is a plain switch on the key string: each case creates
 * a fresh object, so two calls with the same key return distinct instances that share only Module.
 * Keys with no case yield null. The BB8 cases hand out the racialized-group wrappers, and FK300401
 * and FK302405 are the admit and discharge date fields that
 * MHRS_BaseModuleMethods.IsDischargeShort also reads.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class MHRS_FunctionsFactory : IFunctionsFactory 
    {
        #region properties
        /// <summary>
        /// Module that every created set is bound to; set only by the constructor, and private, so
        /// only this class can change it.
        /// </summary>
        IModule Module { get; set; }
        #endregion

        #region constructors
        /// <summary>
        /// Stores the module without checking it; a null module is passed as is to every set Create
        /// builds.
        /// </summary>
        public MHRS_FunctionsFactory(IModule module)
        {
            Module = module;
        }
        #endregion


        #region methods
        /// <summary>
        /// Returns a new handler set for fieldKey, or null when the key matches no case; a C#
        /// string switch compares ordinally and case-sensitively, so "fk300003" also gets null.
        /// </summary>
        public IFunctions Create(string fieldKey)
        {
            // Stays null unless a case assigns it, which is what makes unknown keys come back as
            // null.
            cFunctions f = null;

            // Case order has no effect on the result; each key may appear only once, since a
            // duplicate string case label does not compile.
            switch (fieldKey)
            {
                case "FK300003": //ModuleID_Functions
                    f = new MHRS_ModuleID_Functions(Module);
                    break;

                case "FK300004": //ModuleLink_Functions
                    f = new MHRS_ModuleLink_Functions(Module);
                    break;
                
                case "FK300103": //ChartNumber_Functions
                    f = new MHRS_ChartNumber_Functions(Module);
                    break;

                case "FK300107": //UserDescription_Functions
                    f = new MHRS_UserDescription_Functions(Module);
                    break;

                case "FK300211": //InstitutionNumber_Functions
                    f = new MHRS_InstitutionNumber_Functions(Module);
                    break;

                case "FK300410": //PostalCode_Functions
                    f = new MHRS_PostalCode_Functions(Module);
                    break;

                case "FK300302": //Gender_Functions
                    f = new MHRS_Gender_Functions(Module);
                    break;

                case "FK300303": //BirthDate_Functions
                    f = new MHRS_BirthDate_Functions(Module);
                    break;

                // The trailing comment says Hospitalized30days, but the object built for this key
                // is MHRS_BB6g_Functions.
                case "FK300314": //Hospitalized30days_Functions
                    f = new MHRS_BB6g_Functions(Module);
                    break;

                // The BB7 keys run FK300324 to FK300326 and then FK300332 to FK300334, so the six
                // handlers a to f are not on consecutive keys.
                case "FK300324": //BB7a_IndigenousIdentity_Functions
                    f = new MHRS_BB7a_IndigenousIdentity_Functions(Module);
                    break;
                
                case "FK300325": //BB7b_IndigenousIdentity_Functions
                    f = new MHRS_BB7b_IndigenousIdentity_Functions(Module);
                    break;
                
                case "FK300326": //BB7c_IndigenousIdentity_Functions
                    f = new MHRS_BB7c_IndigenousIdentity_Functions(Module);
                    break;

                case "FK300332": //BB7d_IndigenousIdentity_Functions
                    f = new MHRS_BB7d_IndigenousIdentity_Functions(Module);
                    break;

                case "FK300333": //BB7e_IndigenousIdentity_Functions
                    f = new MHRS_BB7e_IndigenousIdentity_Functions(Module);
                    break;
                
                case "FK300334": //BB7f_IndigenousIdentity_Functions
                    f = new MHRS_BB7f_IndigenousIdentity_Functions(Module);
                    break;


                // Twelve consecutive keys, FK300335 through FK300346, map one to one onto the BB8
                // wrappers a to l, each holding a single racialized-group object.
                case "FK300335": //BB8a_RacializedGroup_Functions
                    f = new MHRS_BB8a_RacializedGroup_Functions(Module);
                    break;

                case "FK300336": //BB8b_RacializedGroup_Functions
                    f = new MHRS_BB8b_RacializedGroup_Functions(Module);
                    break;

                case "FK300337": //BB8c_RacializedGroup_Functions
                    f = new MHRS_BB8c_RacializedGroup_Functions(Module);
                    break;

                case "FK300338": //BB8d_RacializedGroup_Functions
                    f = new MHRS_BB8d_RacializedGroup_Functions(Module);
                    break;

                case "FK300339": //BB8e_RacializedGroup_Functions
                    f = new MHRS_BB8e_RacializedGroup_Functions(Module);
                    break;

                case "FK300340": //BB8f_RacializedGroup_Functions
                    f = new MHRS_BB8f_RacializedGroup_Functions(Module);
                    break;

                case "FK300341": //BB8g_RacializedGroup_Functions
                    f = new MHRS_BB8g_RacializedGroup_Functions(Module);
                    break;

                case "FK300342": //BB8h_RacializedGroup_Functions
                    f = new MHRS_BB8h_RacializedGroup_Functions(Module);
                    break;

                case "FK300343": //BB8i_RacializedGroup_Functions
                    f = new MHRS_BB8i_RacializedGroup_Functions(Module);
                    break;

                case "FK300344": //BB8j_RacializedGroup_Functions
                    f = new MHRS_BB8j_RacializedGroup_Functions(Module);
                    break;

                case "FK300345": //BB8k_RacializedGroup_Functions
                    f = new MHRS_BB8k_RacializedGroup_Functions(Module);
                    break;

                case "FK300346": //BB8l_RacializedGroup_Functions
                    f = new MHRS_BB8l_RacializedGroup_Functions(Module);
                    break;


                // Admit date; IsDischargeShort reads this same key at occurrence 1 as the start of
                // its day count.
                case "FK300401": //AdmitDate_Functions
                    f = new MHRS_AdmitDate_Functions(Module);
                    break;
                
                // Discharge date, the end of the IsDischargeShort day count; that method also
                // reads FK302406 and FK302407 from the same FK3024xx range.
                case "FK302405": //DischargeDate_Functions
                    f = new MHRS_DischargeDate_Functions(Module);
                    break;
                
                case "FK300601": //AssessmentDate_Functions
                    f = new MHRS_AssessmentDate_Functions(Module);
                    break;
                
                case "FK300210": //AA3_Functions
                    f = new MHRS_AA3_Functions(Module);
                    break;
                
                case "FK300901": //IntentSelfInjurious_D1b_Functions
                    f = new MHRS_IntentSelfInjurious_D1b_Functions(Module);
                    break;

                case "FK301494": //DiagnosisCode_I11_Functions
                    f = new MHRS_DiagnosisCode_I11_Functions(Module);
                    break;

                // The trailing comment and the class name differ here; the same holds for
                // FK303001, FK303201, FK303101 and FK303301, which each build an
                // MHRS_Set…OccCount_Functions type.
                case "FK301492": //Diagnosisset_I_OccCount_Functions
                    f = new MHRS_SetDiagnosisOccCount_Functions(Module);
                    break;

                // The SetQ2 keys come in pairs ten apart: count keys FK302272, FK302282 and
                // FK302292, each with a code key two higher.
                case "FK302274": //SetQ2_I_DSM_IV_Code_Functions
                    f = new MHRS_SetQ2_I_DSM_IV_Code_Functions(Module);
                    break;
                
                case "FK302272": //SetQ2_IOccCount_Functions
                    f = new MHRS_SetQ2_IOccCount_Functions(Module);
                    break;

                case "FK302284": //SetQ2_II_DSM_IV_Code_Functions
                    f = new MHRS_SetQ2_II_DSM_IV_Code_Functions(Module);
                    break;

                case "FK302282": //SetQ2_IIOccCount_Functions
                    f = new MHRS_SetQ2_IIOccCount_Functions(Module);
                    break;

                case "FK302294": //SetQ2_DSM5_Functions
                    f = new MHRS_SetQ2_DSM5_Functions(Module);
                    break;

                case "FK302292": //Q2OccCount_Functions
                    f = new MHRS_SetQ2_OccCount_Functions(Module);
                    break;

                // Medication keys: FK302353 for the DIN, FK302351 for the occurrence count, and
                // FK302359 and FK302360 for the X1 and X2 handlers below.
                case "FK302353": //X70_DIN_ID_Functions
                    f = new MHRS_X70_DIN_ID_Functions(Module);
                    break;

                case "FK302351": //Medication_OccCount_Functions
                    f = new MHRS_MedicationOccCount_Functions(Module);
                    break;

                case "FK303001": //Intervention_X110_Functions
                    f = new MHRS_SetIntervOccCount_Functions(Module);
                    break;

                case "FK303201": //Provider_X151_1_Functions
                    f = new MHRS_SetProviderOccCount_Functions(Module);
                    break;

                case "FK303101": //Project_X140_Functions
                    f = new MHRS_SetProjectOccCount_Functions(Module);
                    break;

                case "FK303103": //ProjectNumber_Functions
                    f = new MHRS_ProjectNumber_Functions(Module);
                    break;

                case "FK303301": //ServiceInterruption_OccCount_Functions
                    f = new MHRS_SetServInterruptOccCount_Functions(Module);
                    break;

                case "FK303305": //X120_Functions
                    f = new MHRS_X120_Functions(Module);
                    break;

                case "FK302222": //Q1v_Functions
                    f = new MHRS_Q1v_Functions(Module);
                    break;

                case "FK302359": //X1_Med_Functions
                    f = new MHRS_X1_Med_Functions(Module);
                    break;

                case "FK302360": //X2_Med_Functions
                    f = new MHRS_X2_Med_Functions(Module);
                    break;

                case "FK303204": //ProviderNumber_Functions
                    f = new MHRS_ProviderNumber_Functions(Module);
                    break;

                // X50a to X50i use consecutive keys FK300315 to FK300323; the FK300319 comment
                // spells X50E while the class built is MHRS_ResponsiblePayment_X50e_Functions.
                case "FK300315": //ResponsiblePayment_X50a_Functions
                    f = new MHRS_ResponsiblePayment_X50a_Functions(Module);
                    break;

                case "FK300316": //ResponsiblePayment_X50b_Functions
                    f = new MHRS_ResponsiblePayment_X50b_Functions(Module);
                    break;

                case "FK300317": //ResponsiblePayment_X50c_Functions
                    f = new MHRS_ResponsiblePayment_X50c_Functions(Module);
                    break;

                case "FK300318": //ResponsiblePayment_X50d_Functions
                    f = new MHRS_ResponsiblePayment_X50d_Functions(Module);
                    break;

                case "FK300319": //ResponsiblePayment_X50E_Functions
                    f = new MHRS_ResponsiblePayment_X50e_Functions(Module);
                    break;

                case "FK300320": //ResponsiblePayment_X50f_Functions
                    f = new MHRS_ResponsiblePayment_X50f_Functions(Module);
                    break;

                case "FK300321": //ResponsiblePayment_X50g_Functions
                    f = new MHRS_ResponsiblePayment_X50g_Functions(Module);
                    break;

                case "FK300322": //ResponsiblePayment_X50h_Functions
                    f = new MHRS_ResponsiblePayment_X50h_Functions(Module);
                    break;

                case "FK300323": //ResponsiblePayment_X50i_Functions
                    f = new MHRS_ResponsiblePayment_X50i_Functions(Module);
                    break;

                // FK303009 and FK303017 get their own handlers beside the FK303001 intervention
                // count key, and their classes are not Set types.
                case "FK303009": //IntervCode_Functions
                    f = new MHRS_IntervCode_Functions(Module);
                    break;

                case "FK303017": //IntervProviderNumber_Functions
                    f = new MHRS_IntervProviderNumber_Functions(Module);
                    break;

                // The only key that yields MHRS_IARDefaultSubmissionFlag_Functions, which wraps a
                // single MHRS_IARDefaultSubmissionFlag_Function.
                case "FK303801": //IARDefaultSubmissionFlag_Functions
                    f = new MHRS_IARDefaultSubmissionFlag_Functions(Module);
                    break;
            }

            // Returned as IFunctions; a null here means the key has no handler set, and this
            // method neither logs nor throws for it.
            return f;
        }
        #endregion
    }
}
