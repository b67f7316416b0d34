/*
 * Registers rule checks, under a given parent IEdits, for items named after diagnoses, falls,
 * symptoms and pain. Each private method calls EditFactoryHelpers.Subscribe once per rule, passing
 * the class's module field, the parent, a rule key string, a lambda and false. The lambda is not
 * run here: given an IRRS_LTC_EditMethodsBase instance, it returns a delegate bound to one of that
 * instance's methods. The check therefore runs against whichever instance Subscribe later
 * supplies. Most rules use the Action<IMessages, IModule> shape, but two disease code rules use
 * NewEditMethodGetterDelegate and NewEditMethodDelegate, so Subscribe must have an overload for
 * each shape.
 */
namespace LORLANIX.EditsRules
{
    using LORLANIX.ClassInterfaces;
    using System;
    public partial class Irrs_LTC_EditsFactory : IEditsFactory
    {
        /// <summary>
        /// Registers one rule: the key IRRS_0_Thru_3_iI1vvv is tied to
        /// ChronicHepatitis_il1vvv_ValidValues. The lambda reads only its edits argument and
        /// captures no local state. Each call to it builds a new Action bound to the instance it is
        /// given.
        /// </summary>
        private void ChronicHepatitis(IEdits parent)
        {
            // The trailing false is passed unchanged on every Subscribe call in this file, so
            // whatever it controls inside Subscribe is the same for all of these rules.
            EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0_Thru_3_iI1vvv", (IRRS_LTC_EditMethodsBase edits) => { return new Action<IMessages, IModule>(edits.ChronicHepatitis_il1vvv_ValidValues); }, false);
        }
        /// <summary>
        /// Same one-rule pattern as ChronicHepatitis; only the key and the bound method differ.
        /// Renaming the method on IRRS_LTC_EditMethodsBase breaks the build here until this lambda
        /// is updated.
        /// </summary>
        private void ClostridiumDifficile(IEdits parent)
        {
            EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0_Thru_3_iI1nnnn", (IRRS_LTC_EditMethodsBase edits) => { return new Action<IMessages, IModule>(edits.ClostridiumDifficile_il1nnnn_ValidValues); }, false);
        }
        private void Tuberculosis(IEdits parent)
        {
            EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0_Thru_3_iI1wwww", (IRRS_LTC_EditMethodsBase edits) => { return new Action<IMessages, IModule>(edits.Tuberculosis_il1wwww_ValidValues); }, false);
        }
        /// <summary>
        /// The key suffix xxxx and the method suffix il1xxxx are written separately, and nothing in
        /// the code checks that they match, so edit both by hand.
        /// </summary>
        private void MultidrugResistantOrganism(IEdits parent)
        {
            EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0_Thru_3_iI1xxxx", (IRRS_LTC_EditMethodsBase edits) => { return new Action<IMessages, IModule>(edits.MultidrugResistantOrganism_il1xxxx_ValidValues); }, false);
        }
        private void HIVAIDS(IEdits parent)
        {
            EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0_Thru_3_iI1yyyy", (IRRS_LTC_EditMethodsBase edits) => { return new Action<IMessages, IModule>(edits.HIVAIDS_il1yyyy_ValidValues); }, false);
        }
        /// <summary>
        /// The key segment iIhil1ddddd and the method segment cihil1ddddd differ. Each is used
        /// exactly as written, and changing one has no effect on the other.
        /// </summary>
        private void RespiratoryInfectionDuringLast90Days(IEdits parent)
        {
            EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0_Thru_3_iIhil1ddddd", (IRRS_LTC_EditMethodsBase edits) => { return new Action<IMessages, IModule>(edits.RespiratoryInfectionDuringLast90Days_cihil1ddddd_ValidValues); }, false);
        }
        /// <summary>
        /// Last of the single-rule registrations that use the IRRS_0_Thru_3_iI1 key prefix.
        /// </summary>
        private void ChronicKidneyDisease(IEdits parent)
        {
            EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0_Thru_3_iI1bbbbb", (IRRS_LTC_EditMethodsBase edits) => { return new Action<IMessages, IModule>(edits.ChronicKidneyDisease_il1bbbbb_ValidValues); }, false);
        }
        private void DiagnosisOccurrenceCount(IEdits parent)
        {
        }
        private void DiagnosisOccurrence(IEdits parent)
        {
        }
        /// <summary>
        /// Registers five rules under one parent. The first two wrap the getter in
        /// NewEditMethodGetterDelegate and return a NewEditMethodDelegate instead of an Action. The
        /// methods they bind must therefore fit NewEditMethodDelegate's signature, not
        /// Action&lt;IMessages, IModule&gt;.
        /// </summary>
        private void DiseaseCode(IEdits parent)
        {
            // The key prefix here is IRRS_1_Thru_3, unlike the 0_Thru_ prefixes used elsewhere in
            // this file.
            EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_1_Thru_3_I2aa", new NewEditMethodGetterDelegate<IRRS_LTC_EditMethodsBase>((IRRS_LTC_EditMethodsBase edits) => { return new NewEditMethodDelegate(edits.DiseaseCode_I2aa_ValidValues); }), false);
            // This key does not start with IRRS_, unlike every other key in this file; Subscribe
            // receives it exactly as written.
            EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "Invalid_DiseaseDx_ICD10CA", new NewEditMethodGetterDelegate<IRRS_LTC_EditMethodsBase>((IRRS_LTC_EditMethodsBase edits) => { return new NewEditMethodDelegate(edits.DiseaseDx_ICD10CA_i2abb_ValidValues); }), false);
            // DiseaseDx_ICD10CA also registers IRRS_0206 and IRRS_0216 with the same bound
            // methods. Each check is therefore subscribed under whichever parent each of the two
            // methods receives. A change to either key or method here should be mirrored there.
            EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0206", (IRRS_LTC_EditMethodsBase edits) => { return new Action<IMessages, IModule>(edits.DiseaseCode_I2aa_0206); }, false);
            // Binds the 0048 check. DiseaseDx_ICD10CA binds the separate 0049 check instead of
            // this one.
            EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0048", (IRRS_LTC_EditMethodsBase edits) => { return new Action<IMessages, IModule>(edits.DiseaseDx_ICD10CA_I2ab_0048); }, false);
            EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0216", (IRRS_LTC_EditMethodsBase edits) => { return new Action<IMessages, IModule>(edits.DiseaseDiagnosesICD10CA_I2ab_0216); }, false);
        }
        /// <summary>
        /// Registers three rules under its parent: the shared 0206 and 0216 checks, which
        /// DiseaseCode also subscribes, and the 0049 check, which only this method binds.
        /// </summary>
        private void DiseaseDx_ICD10CA(IEdits parent)
        {
            EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0206", (IRRS_LTC_EditMethodsBase edits) => { return new Action<IMessages, IModule>(edits.DiseaseCode_I2aa_0206); }, false);
            EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0216", (IRRS_LTC_EditMethodsBase edits) => { return new Action<IMessages, IModule>(edits.DiseaseDiagnosesICD10CA_I2ab_0216); }, false);
            EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0049", (IRRS_LTC_EditMethodsBase edits) => { return new Action<IMessages, IModule>(edits.DiseaseDx_ICD10CA_I2ab_0049); }, false);
        }
        /// <summary>
        /// First of three falls registrations, one for each time window named by the methods. All
        /// three keys share the IRRS_0_1_2 prefix and end in J1a, J1b or J1c.
        /// </summary>
        private void Falls_Last30(IEdits parent)
        {
            EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0_1_2_J1a", (IRRS_LTC_EditMethodsBase edits) => { return new Action<IMessages, IModule>(edits.Falls_Last30_J1a_ValidValues); }, false);
        }
        private void Falls_31_90(IEdits parent)
        {
            EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0_1_2_J1b", (IRRS_LTC_EditMethodsBase edits) => { return new Action<IMessages, IModule>(edits.Falls_31_90_J1b_ValidValues); }, false);
        }
        /// <summary>
        /// Last falls window. Its key and method both carry J1c, keeping the letter pairing used by
        /// the other two windows.
        /// </summary>
        private void Falls_91_180(IEdits parent)
        {
            EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0_1_2_J1c", (IRRS_LTC_EditMethodsBase edits) => { return new Action<IMessages, IModule>(edits.Falls_91_180_J1c_ValidValues); }, false);
        }
        /// <summary>
        /// The J2 registrations from here through PeripheralEdema follow one pattern: the key
        /// IRRS_0_Thru_4_J2 plus a letter from a to u, bound to the method carrying the same J2
        /// letter. Nothing in the code checks that the key letter and the method letter agree.
        /// </summary>
        private void Difficulty_Standing(IEdits parent)
        {
            EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0_Thru_4_J2a", (IRRS_LTC_EditMethodsBase edits) => { return new Action<IMessages, IModule>(edits.Difficulty_Standing_J2a_ValidValues); }, false);
        }
        private void Difficulty_TurningAround(IEdits parent)
        {
            EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0_Thru_4_J2b", (IRRS_LTC_EditMethodsBase edits) => { return new Action<IMessages, IModule>(edits.Difficulty_TurningAround_J2b_ValidValues); }, false);
        }
        /// <summary>
        /// J2c. The subscription is identical in form to its neighbours, so it can be reordered
        /// freely within the file without affecting the others.
        /// </summary>
        private void Dizziness(IEdits parent)
        {
            EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0_Thru_4_J2c", (IRRS_LTC_EditMethodsBase edits) => { return new Action<IMessages, IModule>(edits.Dizziness_J2c_ValidValues); }, false);
        }
        private void UnsteadyGait(IEdits parent)
        {
            EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0_Thru_4_J2d", (IRRS_LTC_EditMethodsBase edits) => { return new Action<IMessages, IModule>(edits.UnsteadyGait_J2d_ValidValues); }, false);
        }
        private void ChestPain(IEdits parent)
        {
            EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0_Thru_4_J2e", (IRRS_LTC_EditMethodsBase edits) => { return new Action<IMessages, IModule>(edits.ChestPain_J2e_ValidValues); }, false);
        }
        private void Difficulty_ClearingAirway(IEdits parent)
        {
            EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0_Thru_4_J2f", (IRRS_LTC_EditMethodsBase edits) => { return new Action<IMessages, IModule>(edits.Difficulty_ClearingAirway_J2f_ValidValues); }, false);
        }
        private void AbnormalThought(IEdits parent)
        {
            EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0_Thru_4_J2g", (IRRS_LTC_EditMethodsBase edits) => { return new Action<IMessages, IModule>(edits.AbnormalThought_J2g_ValidValues); }, false);
        }
        private void Delusions(IEdits parent)
        {
            EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0_Thru_4_J2h", (IRRS_LTC_EditMethodsBase edits) => { return new Action<IMessages, IModule>(edits.Delusions_J2h_ValidValues); }, false);
        }
        /// <summary>
        /// J2i. Each J2 item has its own method, so removing one registration leaves the others
        /// subscribed.
        /// </summary>
        private void Hallucinations(IEdits parent)
        {
            EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0_Thru_4_J2i", (IRRS_LTC_EditMethodsBase edits) => { return new Action<IMessages, IModule>(edits.Hallucinations_J2i_ValidValues); }, false);
        }
        private void Aphasia(IEdits parent)
        {
            EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0_Thru_4_J2j", (IRRS_LTC_EditMethodsBase edits) => { return new Action<IMessages, IModule>(edits.Aphasia_J2j_ValidValues); }, false);
        }
        private void AcidReflux(IEdits parent)
        {
            EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0_Thru_4_J2k", (IRRS_LTC_EditMethodsBase edits) => { return new Action<IMessages, IModule>(edits.AcidReflux_J2k_ValidValues); }, false);
        }
        private void Constipation(IEdits parent)
        {
            EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0_Thru_4_J2l", (IRRS_LTC_EditMethodsBase edits) => { return new Action<IMessages, IModule>(edits.Constipation_J2l_ValidValues); }, false);
        }
        private void Diarrhea(IEdits parent)
        {
            EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0_Thru_4_J2m", (IRRS_LTC_EditMethodsBase edits) => { return new Action<IMessages, IModule>(edits.Diarrhea_J2m_ValidValues); }, false);
        }
        private void Vomiting(IEdits parent)
        {
            EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0_Thru_4_J2n", (IRRS_LTC_EditMethodsBase edits) => { return new Action<IMessages, IModule>(edits.Vomiting_J2n_ValidValues); }, false);
        }
        /// <summary>
        /// J2o and J2p, the two sleep items, are registered by separate methods with distinct keys
        /// and bound methods.
        /// </summary>
        private void Difficulty_Sleep(IEdits parent)
        {
            EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0_Thru_4_J2o", (IRRS_LTC_EditMethodsBase edits) => { return new Action<IMessages, IModule>(edits.Difficulty_Sleep_J2o_ValidValues); }, false);
        }
        private void TooMuchSleep(IEdits parent)
        {
            EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0_Thru_4_J2p", (IRRS_LTC_EditMethodsBase edits) => { return new Action<IMessages, IModule>(edits.TooMuchSleep_J2p_ValidValues); }, false);
        }
        private void Aspiration(IEdits parent)
        {
            EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0_Thru_4_J2q", (IRRS_LTC_EditMethodsBase edits) => { return new Action<IMessages, IModule>(edits.Aspiration_J2q_ValidValues); }, false);
        }
        private void Fever(IEdits parent)
        {
            EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0_Thru_4_J2r", (IRRS_LTC_EditMethodsBase edits) => { return new Action<IMessages, IModule>(edits.Fever_J2r_ValidValues); }, false);
        }
        /// <summary>
        /// J2s. The method name's underscores and mixed case are used only in C# and do not appear
        /// in the key.
        /// </summary>
        private void GI_or_GU_Bleeding(IEdits parent)
        {
            EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0_Thru_4_J2s", (IRRS_LTC_EditMethodsBase edits) => { return new Action<IMessages, IModule>(edits.GI_or_GU_Bleeding_J2s_ValidValues); }, false);
        }
        private void PoorHygiene(IEdits parent)
        {
            EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0_Thru_4_J2t", (IRRS_LTC_EditMethodsBase edits) => { return new Action<IMessages, IModule>(edits.PoorHygiene_J2t_ValidValues); }, false);
        }
        /// <summary>
        /// Last of the J2 sequence, letter u.
        /// </summary>
        private void PeripheralEdema(IEdits parent)
        {
            EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0_Thru_4_J2u", (IRRS_LTC_EditMethodsBase edits) => { return new Action<IMessages, IModule>(edits.PeripheralEdema_J2u_ValidValues); }, false);
        }
        /// <summary>
        /// Unlike the J2 items, this key uses the IRRS_0_Thru_3 prefix and has no letter after J3.
        /// </summary>
        private void Dyspnea(IEdits parent)
        {
            EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0_Thru_3_J3", (IRRS_LTC_EditMethodsBase edits) => { return new Action<IMessages, IModule>(edits.Dyspnea_J3_ValidValues); }, false);
        }
        /// <summary>
        /// Returns to the IRRS_0_Thru_4 prefix, with J4 as the item code.
        /// </summary>
        private void Fatigue(IEdits parent)
        {
            EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0_Thru_4_J4", (IRRS_LTC_EditMethodsBase edits) => { return new Action<IMessages, IModule>(edits.Fatigue_J4_ValidValues); }, false);
        }
        /// <summary>
        /// Registers seven rules under one parent: the J5a item's own check, plus checks whose
        /// method names point at J5b through J5e. Those later checks are subscribed whenever this
        /// method is called with a parent.
        /// </summary>
        private void Pain_Frequency(IEdits parent)
        {
            EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0_Thru_3_J5a", (IRRS_LTC_EditMethodsBase edits) => { return new Action<IMessages, IModule>(edits.Pain_Frequency_J5a_ValidValues); }, false);
            // The two J5b checks, 0227 and 0232, use separate keys, and each is bound to its own
            // method.
            EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0227", (IRRS_LTC_EditMethodsBase edits) => { return new Action<IMessages, IModule>(edits.PainIntensity_J5b_0227); }, false);
            EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0232", (IRRS_LTC_EditMethodsBase edits) => { return new Action<IMessages, IModule>(edits.PainIntensity_J5b_0232); }, false);
            // The two J5c consistency checks, 0235 and 0236, are registered one after another,
            // each with a matching key.
            EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0235", (IRRS_LTC_EditMethodsBase edits) => { return new Action<IMessages, IModule>(edits.PainConsistency_J5c_0235); }, false);
            EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0236", (IRRS_LTC_EditMethodsBase edits) => { return new Action<IMessages, IModule>(edits.PainConsistency_J5c_0236); }, false);
            // Two distinct J5d methods are registered: PainBreakthrough_J5d_0237 here and
            // BreakthroughPain_J5d_0307 below. Their names differ in word order and their keys
            // differ, so they are subscribed independently.
            EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0237", (IRRS_LTC_EditMethodsBase edits) => { return new Action<IMessages, IModule>(edits.PainBreakthrough_J5d_0237); }, false);
            // J5e has a single check in this group, keyed IRRS_0238.
            EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0238", (IRRS_LTC_EditMethodsBase edits) => { return new Action<IMessages, IModule>(edits.PainControl_J5e_0238); }, false);
            EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0307", (IRRS_LTC_EditMethodsBase edits) => { return new Action<IMessages, IModule>(edits.BreakthroughPain_J5d_0307); }, false);
        }
    }
}
