/*
 * Groups rule subscriptions by form field: each private method takes the parent IEdits and calls
 * Subscribe once per rule, passing a string key, a lambda that picks the matching rule member from
 * an edits object, and false as the last argument in every call shown. The key mostly copies the
 * code suffix of the member name, as "k_000550" with RetiredAge_k_000550. Many keys recur across
 * methods, such as "000550" in four of them and the six height and weight keys in three, so one
 * rule can be reached from several fields. AdmitDate also hands its parent to four helper methods
 * for further batches.
 */
using LORLANIX.ClassInterfaces;
using System.Data.Common;

namespace LORLANIX.EditsRules
{
    public partial class VALREFEN_EditsFactory : IEditsFactory
    {
        /// <summary>
        /// Subscribes "78k_000020", the unlettered "000550" key and five lettered 000550 variants
        /// (a, j, k, l, m); the list matches RetiredDisableF except for the first key.
        /// </summary>
        private void RetiredAgeF(IEdits parent)
        {

            // The lambda is handed to Subscribe unevaluated, so the member it names is read only
            // when that lambda is later invoked with an edits object.
            Subscribe(parent, "78k_000020", (edits) => edits.RetiredAge_78k_000020, false);
            Subscribe(parent, "000550", (edits) => edits.HospitalVocationalStatus_000550, false);
            Subscribe(parent, "a_000550", (edits) => edits.PaidFull_a_000550, false);
            Subscribe(parent, "j_000550", (edits) => edits.Unemployed_j_000550, false);
            Subscribe(parent, "k_000550", (edits) => edits.RetiredAge_k_000550, false);
            Subscribe(parent, "l_000550", (edits) => edits.RetiredDisability_l_000550, false);
            Subscribe(parent, "m_000550", (edits) => edits.None_m_000550, false);
        }




        /// <summary>
        /// Same as RetiredAgeF apart from the first subscription, which uses "78l_000020"; a change
        /// to the shared 000550 keys has to be made in both methods to keep them alike.
        /// </summary>
        private void RetiredDisableF(IEdits parent)
        {

            Subscribe(parent, "78l_000020", (edits) => edits.RetiredDisability_78l_000020, false);
            Subscribe(parent, "000550", (edits) => edits.HospitalVocationalStatus_000550, false);
            Subscribe(parent, "a_000550", (edits) => edits.PaidFull_a_000550, false);
            Subscribe(parent, "j_000550", (edits) => edits.Unemployed_j_000550, false);
            Subscribe(parent, "k_000550", (edits) => edits.RetiredAge_k_000550, false);
            Subscribe(parent, "l_000550", (edits) => edits.RetiredDisability_l_000550, false);
            Subscribe(parent, "m_000550", (edits) => edits.None_m_000550, false);
        }




        /// <summary>
        /// Unlike the two retired methods, subscribes every lettered 000550 variant from a through
        /// m, thirteen in all, plus the unlettered key and "78m_000020".
        /// </summary>
        private void VocationNoneF(IEdits parent)
        {

            Subscribe(parent, "78m_000020", (edits) => edits.None_78m_000020, false);
            Subscribe(parent, "000550", (edits) => edits.HospitalVocationalStatus_000550, false);
            Subscribe(parent, "a_000550", (edits) => edits.PaidFull_a_000550, false);
            // Keys b through i appear in this method only, so they are reached from no other field
            // group in this class part.
            Subscribe(parent, "b_000550", (edits) => edits.PaidPart_b_000550, false);
            Subscribe(parent, "c_000550", (edits) => edits.PaidAdjusted_c_000550, false);
            Subscribe(parent, "d_000550", (edits) => edits.UnpaidFull_d_000550, false);
            Subscribe(parent, "e_000550", (edits) => edits.UnpaidPart_e_000550, false);
            Subscribe(parent, "f_000550", (edits) => edits.UnpaidAdjusted_f_000550, false);
            Subscribe(parent, "g_000550", (edits) => edits.StudentFull_g_000550, false);
            Subscribe(parent, "h_000550", (edits) => edits.StudentPart_h_000550, false);
            Subscribe(parent, "i_000550", (edits) => edits.StudentAdjusted_i_000550, false);
            Subscribe(parent, "j_000550", (edits) => edits.Unemployed_j_000550, false);
            Subscribe(parent, "k_000550", (edits) => edits.RetiredAge_k_000550, false);
            Subscribe(parent, "l_000550", (edits) => edits.RetiredDisability_l_000550, false);
            Subscribe(parent, "m_000550", (edits) => edits.None_m_000550, false);
        }




        /// <summary>
        /// Largest group here, 22 calls, mixing keys that other methods also use: readmission,
        /// referral source, discharge date, height and weight.
        /// </summary>
        private void AdmitClass(IEdits parent)
        {

            Subscribe(parent, "000520", (edits) => edits.HospitalLivingArrangements_000520, false);
            Subscribe(parent, "000550", (edits) => edits.HospitalVocationalStatus_000550, false);
            // The key is spelled "19a_000560" with a lowercase letter while the member name uses
            // 19A; the string is passed exactly as written.
            Subscribe(parent, "19a_000560", (edits) => edits.AdmissionClass_19A_000560, false);
            Subscribe(parent, "19A_000580", (edits) => edits.AdmissionClass_19A_000580, false);
            Subscribe(parent, "19A_000570", (edits) => edits.AdmissionClass_19A_000570, false);
            Subscribe(parent, "19B_000600", (edits) => edits.Readmission_19B_000600, false);
            Subscribe(parent, "19C_000020", (edits) => edits.ReadmissionPlanned_19C_000020, false);
            Subscribe(parent, "19C_000610", (edits) => edits.ReadmissionPlanned_19C_000610, false);
            Subscribe(parent, "22_000650", (edits) => edits.ReferralSource_22_000650, false);
            Subscribe(parent, "30_000510", (edits) => edits.DishchargeDate_30_000510, false);
            Subscribe(parent, "30_000590", (edits) => edits.DishchargeDate_30_000590, false);
            Subscribe(parent, "24aj_000700", (edits) => edits.RP_ResponsibilityForPayment_24aj_000700, false);
            // These six weight and height subscriptions are repeated unchanged in DischargeDate
            // and AdmitDate, so an edit to the block belongs in all three.
            Subscribe(parent, "40B_002000", (edits) => edits.Weight_40B_002000, false);
            Subscribe(parent, "40B_104000", (edits) => edits.Weight_40B_104000, false);
            Subscribe(parent, "40B_104001", (edits) => edits.Weight_40B_104001, false);
            Subscribe(parent, "40A_001990", (edits) => edits.Height_40A_001990, false);
            Subscribe(parent, "40A_103000", (edits) => edits.Height_40A_103000, false);
            Subscribe(parent, "40A_103001", (edits) => edits.Height_40A_103001, false);
            // These two keys carry no numeric code; each is the part of the member name after
            // DiagnosticConditionCode_.
            Subscribe(parent, "DuplicateMain", (edits) => edits.DiagnosticConditionCode_DuplicateMain, false);
            Subscribe(parent, "DuplicateTransfer", (edits) => edits.DiagnosticConditionCode_DuplicateTransfer, false);
            // Here the key stops at "19A_002100" while the member adds _Admission, and the next
            // key likewise omits _Discharge, so key and member name differ in these two.
            Subscribe(parent, "19A_002100", (edits) => edits.AdmissionClass_19A_002100_Admission, false);
            Subscribe(parent, "19A_000640", (edits) => edits.AdmissionClass_19A_000640_Discharge, false);
        }


        /// <summary>
        /// Subscribes both 19B keys and both 19C keys; the 19C pair is exactly what PlanReAdmit
        /// subscribes, and 19B_000600 and the 19C pair also appear in AdmitClass.
        /// </summary>
        private void ReAdmit(IEdits parent)
        {

            Subscribe(parent, "19B_000020", (edits) => edits.Readmission_19B_000020, false);
            Subscribe(parent, "19B_000600", (edits) => edits.Readmission_19B_000600, false);
            Subscribe(parent, "19C_000020", (edits) => edits.ReadmissionPlanned_19C_000020, false);
            Subscribe(parent, "19C_000610", (edits) => edits.ReadmissionPlanned_19C_000610, false);
        }

        /// <summary>
        /// Subset of ReAdmit holding only the two 19C keys.
        /// </summary>
        private void PlanReAdmit(IEdits parent)
        {

            Subscribe(parent, "19C_000020", (edits) => edits.ReadmissionPlanned_19C_000020, false);
            Subscribe(parent, "19C_000610", (edits) => edits.ReadmissionPlanned_19C_000610, false);
        }
        /// <summary>
        /// Subscribes admission-class, service-interruption, ready-for-discharge, discharge-date
        /// and waiting-reason rules, then the shared height and weight block.
        /// </summary>
        private void DischargeDate(IEdits parent)
        {
            Subscribe(parent, "19A_000580", (edits) => edits.AdmissionClass_19A_000580, false);
            Subscribe(parent, "19A_000570", (edits) => edits.AdmissionClass_19A_000570, false);


            // The 25A and 25B keys here end in 000720 and 000750, while DateReadyDischarge uses
            // 000721 and 000751, so the two methods reach different members.
            Subscribe(parent, "25A_000720", (edits) => edits.ServiceInterruption_25A_000720, false);
            Subscribe(parent, "25B_000750", (edits) => edits.ServiceInterruptionReturnDate_25B_000750, false);
            Subscribe(parent, "29_000880", (edits) => edits.DateReadyForDishcharge_29_000880, false);
            Subscribe(parent, "30_000040", (edits) => edits.DishchargeDate_30_000040, false);
            Subscribe(parent, "30_000510", (edits) => edits.DishchargeDate_30_000510, false);
            Subscribe(parent, "30_000540", (edits) => edits.DishchargeDateValid_30_000540, false);
            Subscribe(parent, "30_000590", (edits) => edits.DishchargeDate_30_000590, false);
            Subscribe(parent, "30_000890", (edits) => edits.DishchargeDate_30_000890, false);
            // Also subscribed by DateReadyDischarge and PrimaryReasonWaiting.
            Subscribe(parent, "90A_003000", (edits) => edits.PrimaryReasonWaiting_90A_003000, false);


            Subscribe(parent, "40B_002000", (edits) => edits.Weight_40B_002000, false);
            Subscribe(parent, "40B_104000", (edits) => edits.Weight_40B_104000, false);
            Subscribe(parent, "40B_104001", (edits) => edits.Weight_40B_104001, false);
            Subscribe(parent, "40A_001990", (edits) => edits.Height_40A_001990, false);
            Subscribe(parent, "40A_103000", (edits) => edits.Height_40A_103000, false);
            Subscribe(parent, "40A_103001", (edits) => edits.Height_40A_103001, false);
        }

        /// <summary>
        /// Two keys; "20B_000620" is shared with ReadyAdmitDate.
        /// </summary>
        private void ReadyAdmitKnown(IEdits parent)
        {

            Subscribe(parent, "20A_000020", (edits) => edits.DateReadyAdmissionKnown_20A_000020, false);
            Subscribe(parent, "20B_000620", (edits) => edits.DateReadyAdmission_20B_000620, false);
        }
        /// <summary>
        /// Pairs ready-for-admission date rules with date-of-onset rules; "20B_000630" is also
        /// subscribed by AdmitDate.
        /// </summary>
        private void ReadyAdmitDate(IEdits parent)
        {

            Subscribe(parent, "20B_000620", (edits) => edits.DateReadyAdmission_20B_000620, false);
            Subscribe(parent, "20B_000040", (edits) => edits.DateReadyInvalid_20B_000040, false);
            Subscribe(parent, "20B_000630", (edits) => edits.DateReadyInvalid_20B_000630, false);
            Subscribe(parent, "39_001020", (edits) => edits.DateOfOnset_39_001020, false);
            Subscribe(parent, "39_001030", (edits) => edits.DateOfOnset_39_001030, false);
        }
        /// <summary>
        /// Mixes direct subscriptions with four helper calls that take the same parent, so their
        /// subscriptions attach to the same parent as the direct ones.
        /// </summary>
        private void AdmitDate(IEdits parent)
        {

            Subscribe(parent, "8_000460", (edits) => edits.BirthDate_8_000460, false);
            Subscribe(parent, "8_000470", (edits) => edits.BirthDate_8_000470, false);
            Subscribe(parent, "16_001590", (edits) => edits.InformalSupport_16_001590, false);
            Subscribe(parent, "19A_000580", (edits) => edits.AdmissionClass_19A_000580, false);
            Subscribe(parent, "19A_000570", (edits) => edits.AdmissionClass_19A_000570, false);
            Subscribe(parent, "20B_000630", (edits) => edits.DateReadyInvalid_20B_000630, false);
            Subscribe(parent, "21_000510", (edits) => edits.AdmissionDate_21_000510, false);
            Subscribe(parent, "25A_000710", (edits) => edits.ServiceInterruption_25A_000710, false);
            Subscribe(parent, "29_000870", (edits) => edits.DateReadyForDishcharge_29_000870, false);
            Subscribe(parent, "39_000040", (edits) => edits.DateOfOnset_39_000040, false);

            // These three helpers run after the direct date and interruption keys above and before
            // the 70A key below, in the order written.
            SubscribeFIM_1610(parent);
            Subscribe_CIHI_CognitiveItems_001610(parent);
            Subscribe_CIHI_CognitiveItems_001052(parent);


            Subscribe(parent, "70A_001421", (edits) => edits.GeneralHealthStatusA_70A_001421, false);

            // Called between the 70A key and the height and weight block, with the same parent.
            Subscribe_75a_75k_001589(parent);


            Subscribe(parent, "40B_002000", (edits) => edits.Weight_40B_002000, false);
            Subscribe(parent, "40B_104000", (edits) => edits.Weight_40B_104000, false);
            Subscribe(parent, "40B_104001", (edits) => edits.Weight_40B_104001, false);
            Subscribe(parent, "40A_001990", (edits) => edits.Height_40A_001990, false);
            Subscribe(parent, "40A_103000", (edits) => edits.Height_40A_103000, false);
            Subscribe(parent, "40A_103001", (edits) => edits.Height_40A_103001, false);
        }
        /// <summary>
        /// "22_000650" is also in AdmitClass, and "23B_000680" is also in InstitutionFrom.
        /// </summary>
        private void ReferredFrom(IEdits parent)
        {
            Subscribe(parent, "22_000020", (edits) => edits.ReferralSource_22_000020, false);
            Subscribe(parent, "22_000650", (edits) => edits.ReferralSource_22_000650, false);
            Subscribe(parent, "23B_000680", (edits) => edits.ReferralSourceFacilityNumber_23B_000680, false);
        }


        /// <summary>
        /// "23B_000690" is also subscribed by InstitutionFrom, giving province and institution a
        /// shared facility-number rule.
        /// </summary>
        private void ReferralProvince(IEdits parent)
        {
            Subscribe(parent, "23A_000020", (edits) => edits.ReferralProvince_23A_000020, false);
            Subscribe(parent, "23A_000023", (edits) => edits.ReferralProvince_23A_000023, false);
            Subscribe(parent, "23B_000690", (edits) => edits.ReferralSourceFacilityNumber_23B_000690, false);
        }


        /// <summary>
        /// Subscribes four 23B facility-number keys; the 000680 and 000690 keys also appear in
        /// ReferredFrom and ReferralProvince.
        /// </summary>
        private void InstitutionFrom(IEdits parent)
        {
            Subscribe(parent, "23B_000023", (edits) => edits.ReferralSourceFacilityNumber_23B_000023, false);
            Subscribe(parent, "23B_000680", (edits) => edits.ReferralSourceFacilityNumber_23B_000680, false);
            Subscribe(parent, "23B_000690", (edits) => edits.ReferralSourceFacilityNumber_23B_000690, false);
            // "23B_000690_PROV" is a separate key from "23B_000690" above and selects its own
            // member.
            Subscribe(parent, "23B_000690_PROV", (edits) => edits.ReferralSourceFacilityNumber_23B_000690_PROV, false);
        }


        /// <summary>
        /// "29_000870" is shared with AdmitDate, "29_000880" with DischargeDate, and "90A_003000"
        /// with DischargeDate and PrimaryReasonWaiting.
        /// </summary>
        private void DateReadyDischarge(IEdits parent)
        {

            Subscribe(parent, "25A_000721", (edits) => edits.ServiceInterruption_25A_000721, false);
            Subscribe(parent, "25B_000751", (edits) => edits.ServiceInterruptionReturnDate_25B_000751, false);
            Subscribe(parent, "29_000040", (edits) => edits.DateReadyForDishcharge_29_000040, false);
            Subscribe(parent, "29_000870", (edits) => edits.DateReadyForDishcharge_29_000870, false);
            Subscribe(parent, "29_000880", (edits) => edits.DateReadyForDishcharge_29_000880, false);
            Subscribe(parent, "90A_003000", (edits) => edits.PrimaryReasonWaiting_90A_003000, false);
        }


        /// <summary>
        /// Besides its own 90A keys, subscribes the three 90B keys that SecondaryReasonWaiting also
        /// subscribes.
        /// </summary>
        private void PrimaryReasonWaiting(IEdits parent)
        {

            Subscribe(parent, "90A_000020", (edits) => edits.PrimaryReasonWaiting_90A_000020, false);
            Subscribe(parent, "90A_003000", (edits) => edits.PrimaryReasonWaiting_90A_003000, false);

            Subscribe(parent, "90B_003010", (edits) => edits.SecondaryReasonWaiting_90B_003010, false);
            Subscribe(parent, "90B_003020", (edits) => edits.SecondaryReasonWaiting_90B_003020, false);
            Subscribe(parent, "90B_003030", (edits) => edits.SecondaryReasonWaiting_90B_003030, false);
        }

        /// <summary>
        /// Repeats the three 90B keys from PrimaryReasonWaiting and adds "90B_000020", which only
        /// this method subscribes.
        /// </summary>
        private void SecondaryReasonWaiting(IEdits parent)
        {

            Subscribe(parent, "90B_003010", (edits) => edits.SecondaryReasonWaiting_90B_003010, false);
            Subscribe(parent, "90B_003020", (edits) => edits.SecondaryReasonWaiting_90B_003020, false);
            Subscribe(parent, "90B_003030", (edits) => edits.SecondaryReasonWaiting_90B_003030, false);

            // Unlike most groups here, this method places its field's _000020 key last rather than
            // first.
            Subscribe(parent, "90B_000020", (edits) => edits.SecondaryReasonWaiting_90B_000020, false);
        }
    }
}
