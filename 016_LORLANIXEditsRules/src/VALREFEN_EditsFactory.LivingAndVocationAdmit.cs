/*
 * Holds private setup helpers that each register a fixed list of entries on a given parent IEdits
 * by calling Subscribe once per entry. Each call pairs a string key with a lambda that picks the
 * member of the edits object carrying the same code suffix, and always passes false. The
 * living-arrangement helpers work on the 000520 codes; the vocational helpers work on the 000550
 * codes, with admission variants (suffix A, keys starting 17) and discharge variants (suffix D,
 * keys starting 18). Every helper registers one 000020 key first, then the bare group key, then a
 * subset of that group's lettered keys.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public partial class VALREFEN_EditsFactory : IEditsFactory
    {
        #region LivingSetSetup

        /// <summary>
        /// Registers the alone item 76e_000020, then the 000520 group key and all six lettered
        /// 000520 keys, 76a through 76f, seven 000520 entries in all.
        /// </summary>
        private void LivingAloneF(IEdits parent)
        {
            // Throughout this file each key string matches the suffix of the member its lambda
            // selects, such as "76e_000020" and Alone_76e_000020; a new line should keep that
            // pairing.
            Subscribe(parent, "76e_000020", (edits) => edits.Alone_76e_000020,  false);
            // The bare group key "000520" maps to HospitalLivingArrangements_000520, which has no
            // letter prefix, unlike the lettered keys that follow.
            Subscribe(parent, "000520", (edits) => edits.HospitalLivingArrangements_000520, false);
            Subscribe(parent, "76a_000520", (edits) => edits.Spouse_76a_000520,false);
            Subscribe(parent, "76b_000520", (edits) => edits.Family_76b_000520,false);
            Subscribe(parent, "76c_000520", (edits) => edits.NonFamily_76c_000520,false);
            Subscribe(parent, "76d_000520", (edits) => edits.Paid_76d_000520,false);
            Subscribe(parent, "76e_000520", (edits) => edits.Alone_76e_000520,false);
            Subscribe(parent, "76f_000520", (edits) => edits.Facility_76f_000520,false);
        }

        /// <summary>
        /// Starts from the facility item 76f_000020 and registers the 000520 group key with 76b
        /// through 76f, leaving out 76a Spouse, which LivingAloneF includes.
        /// </summary>
        private void LivingHospitalF(IEdits parent)
        {
            Subscribe(parent, "76f_000020", (edits) => edits.Facility_76f_000020, false);
            Subscribe(parent, "000520", (edits) => edits.HospitalLivingArrangements_000520, false);
            Subscribe(parent, "76b_000520", (edits) => edits.Family_76b_000520, false);
            Subscribe(parent, "76c_000520", (edits) => edits.NonFamily_76c_000520, false);
            Subscribe(parent, "76d_000520", (edits) => edits.Paid_76d_000520, false);
            Subscribe(parent, "76e_000520", (edits) => edits.Alone_76e_000520, false);
            Subscribe(parent, "76f_000520", (edits) => edits.Facility_76f_000520, false);
            // Only this helper registers a 000530 key, so its set is eight entries against seven
            // for LivingAloneF.
            Subscribe(parent, "77_000530", (edits) => edits.LivingSetting_77_000530, false);
        }

        /// <summary>
        /// The shortest living set: the other item 76g_000020 and the bare 000520 group key, with
        /// no lettered 000520 keys.
        /// </summary>
        private void LivingOtherF(IEdits parent)
        {
            Subscribe(parent, "76g_000020", (edits) => edits.Other_76g_000020,  false);
            Subscribe(parent, "000520", (edits) => edits.HospitalLivingArrangements_000520, false); 
        }

        #endregion

        #region LivingSetup
        /// <summary>
        /// Registers paid full time 17a_000020, the 000550 group key, and the letters a, b, j, k, l
        /// and m, eight calls in all.
        /// </summary>
        private void PaidFullTimeA(IEdits parent)
        {
            Subscribe(parent, "17a_000020", (edits)  => edits.PaidFull_17a_000020, false);
            // Every vocational helper, admission and discharge, registers this same "000550" group
            // key second, right after its 000020 key.
            Subscribe(parent, "000550", (edits)  => edits.HospitalVocationalStatus_000550, false);
            Subscribe(parent, "a_000550", (edits) => edits.PaidFull_a_000550, false);
            Subscribe(parent, "b_000550", (edits) => edits.PaidPart_b_000550, false);
            Subscribe(parent, "j_000550", (edits) => edits.Unemployed_j_000550, false);
            Subscribe(parent, "k_000550", (edits) => edits.RetiredAge_k_000550, false);
            Subscribe(parent, "l_000550", (edits) => edits.RetiredDisability_l_000550, false);
            Subscribe(parent, "m_000550", (edits) => edits.None_m_000550, false);
        }

        /// <summary>
        /// Same as PaidFullTimeA except the retired letters k and l are left out, giving a, b, j
        /// and m after the group key.
        /// </summary>
        private void PaidPartTimeA(IEdits parent)
        {
            Subscribe(parent, "17b_000020", (edits) => edits.PaidPart_17b_000020, false);
            Subscribe(parent, "000550", (edits) => edits.HospitalVocationalStatus_000550, false);
            Subscribe(parent, "a_000550", (edits) => edits.PaidFull_a_000550, false);
            Subscribe(parent, "b_000550", (edits) => edits.PaidPart_b_000550, false);
            Subscribe(parent, "j_000550", (edits) => edits.Unemployed_j_000550, false);
            Subscribe(parent, "m_000550", (edits) => edits.None_m_000550, false);
        }

        /// <summary>
        /// The adjusted paid set registers only its own letter c plus j and m, and neither
        /// full-time letter a nor part-time letter b.
        /// </summary>
        private void PaidAdjustedA(IEdits parent)
        {
            Subscribe(parent, "17c_000020", (edits) => edits.PaidAdjusted_17c_000020, false);
            Subscribe(parent, "000550", (edits) => edits.HospitalVocationalStatus_000550, false);
            Subscribe(parent, "c_000550", (edits) => edits.PaidAdjusted_c_000550, false);
            Subscribe(parent, "j_000550", (edits) => edits.Unemployed_j_000550, false);
            Subscribe(parent, "m_000550", (edits) => edits.None_m_000550, false);
        }

        /// <summary>
        /// Registers letters d, e, j and m; UnPaidPartTimeA registers the same four letters, so the
        /// two differ only in their 000020 key.
        /// </summary>
        private void UnPaidFullTimeA(IEdits parent)
        {
            Subscribe(parent, "17d_000020", (edits) => edits.UnpaidFull_17d_000020, false);
            Subscribe(parent, "000550", (edits) => edits.HospitalVocationalStatus_000550, false);
            Subscribe(parent, "d_000550", (edits) => edits.UnpaidFull_d_000550, false);
            Subscribe(parent, "e_000550", (edits) => edits.UnpaidPart_e_000550, false);
            Subscribe(parent, "j_000550", (edits) => edits.Unemployed_j_000550, false);
            Subscribe(parent, "m_000550", (edits) => edits.None_m_000550, false);
        }

        /// <summary>
        /// Same 000550 letters as UnPaidFullTimeA (d, e, j, m); only the first key, 17e_000020,
        /// differs.
        /// </summary>
        private void UnPaidPartTimeA(IEdits parent)
        {
            Subscribe(parent, "17e_000020", (edits) => edits.UnpaidPart_17e_000020, false);
            Subscribe(parent, "000550", (edits) => edits.HospitalVocationalStatus_000550, false);
            Subscribe(parent, "d_000550", (edits) => edits.UnpaidFull_d_000550, false);
            Subscribe(parent, "e_000550", (edits) => edits.UnpaidPart_e_000550, false);
            Subscribe(parent, "j_000550", (edits) => edits.Unemployed_j_000550, false);
            Subscribe(parent, "m_000550", (edits) => edits.None_m_000550, false);
        }

        /// <summary>
        /// Like PaidAdjustedA, the adjusted unpaid set registers its own letter f with j and m and
        /// no other paid or unpaid letters.
        /// </summary>
        private void UnPaidAdjustedA(IEdits parent)
        {
            Subscribe(parent, "17f_000020", (edits) => edits.UnpaidAdjusted_17f_000020, false);
            Subscribe(parent, "000550", (edits) => edits.HospitalVocationalStatus_000550, false);
            Subscribe(parent, "f_000550", (edits) => edits.UnpaidAdjusted_f_000550, false);
            Subscribe(parent, "j_000550", (edits) => edits.Unemployed_j_000550, false);
            Subscribe(parent, "m_000550", (edits) => edits.None_m_000550, false);
        }

        /// <summary>
        /// Student sets register g, h and m but not unemployed letter j, unlike the paid and unpaid
        /// sets.
        /// </summary>
        private void StudentFullTimeA(IEdits parent)
        {
            Subscribe(parent, "17g_000020", (edits) => edits.StudentFull_17g_000020, false);
            Subscribe(parent, "000550", (edits) => edits.HospitalVocationalStatus_000550, false);
            Subscribe(parent, "g_000550", (edits) => edits.StudentFull_g_000550, false);
            Subscribe(parent, "h_000550", (edits) => edits.StudentPart_h_000550, false);
            Subscribe(parent, "m_000550", (edits) => edits.None_m_000550, false);
        }

        /// <summary>
        /// Identical letters to StudentFullTimeA (g, h, m); the sets differ only in the leading
        /// 17h_000020 key.
        /// </summary>
        private void StudentPartTimeA(IEdits parent)
        {
            Subscribe(parent, "17h_000020", (edits) => edits.StudentPart_17h_000020, false);
            Subscribe(parent, "000550", (edits) => edits.HospitalVocationalStatus_000550, false);
            Subscribe(parent, "g_000550", (edits) => edits.StudentFull_g_000550, false);
            Subscribe(parent, "h_000550", (edits) => edits.StudentPart_h_000550, false);
            Subscribe(parent, "m_000550", (edits) => edits.None_m_000550, false);
        }

        /// <summary>
        /// The smallest vocational set: its own letter i and m after the group key, four calls in
        /// all.
        /// </summary>
        private void StudentAdjustedA(IEdits parent)
        {
            Subscribe(parent, "17i_000020", (edits) => edits.StudentAdjusted_17i_000020, false);
            Subscribe(parent, "000550", (edits) => edits.HospitalVocationalStatus_000550, false);
            Subscribe(parent, "i_000550", (edits) => edits.StudentAdjusted_i_000550, false);
            Subscribe(parent, "m_000550", (edits) => edits.None_m_000550, false);
        }

        /// <summary>
        /// Registers every 000550 letter except the student letters g, h and i, so a through f and
        /// j through m, twelve calls in all.
        /// </summary>
        private void UnEmployedA(IEdits parent)
        {
            Subscribe(parent, "17j_000020", (edits) => edits.Unemployed_17j_000020, false);
            Subscribe(parent, "000550", (edits) => edits.HospitalVocationalStatus_000550, false);
            Subscribe(parent, "a_000550", (edits) => edits.PaidFull_a_000550, false);
            Subscribe(parent, "b_000550", (edits) => edits.PaidPart_b_000550, false);
            Subscribe(parent, "c_000550", (edits) => edits.PaidAdjusted_c_000550, false);
            Subscribe(parent, "d_000550", (edits) => edits.UnpaidFull_d_000550, false);
            Subscribe(parent, "e_000550", (edits) => edits.UnpaidPart_e_000550, false);
            Subscribe(parent, "f_000550", (edits) => edits.UnpaidAdjusted_f_000550, false);
            Subscribe(parent, "j_000550", (edits) => edits.Unemployed_j_000550, false);
            Subscribe(parent, "k_000550", (edits) => edits.RetiredAge_k_000550, false);
            Subscribe(parent, "l_000550", (edits) => edits.RetiredDisability_l_000550, false);
            Subscribe(parent, "m_000550", (edits) => edits.None_m_000550, false);
        }

        /// <summary>
        /// Registers a, j, k, l and m; RetiredDisableA registers the same five letters, so only the
        /// first key separates them.
        /// </summary>
        private void RetiredAgeA(IEdits parent)
        {
            Subscribe(parent, "17k_000020", (edits) => edits.RetiredAge_17k_000020, false);
            Subscribe(parent, "000550", (edits) => edits.HospitalVocationalStatus_000550, false);
            Subscribe(parent, "a_000550", (edits) => edits.PaidFull_a_000550, false);
            Subscribe(parent, "j_000550", (edits) => edits.Unemployed_j_000550, false);
            Subscribe(parent, "k_000550", (edits) => edits.RetiredAge_k_000550, false);
            Subscribe(parent, "l_000550", (edits) => edits.RetiredDisability_l_000550, false);
            Subscribe(parent, "m_000550", (edits) => edits.None_m_000550, false);
        }

        /// <summary>
        /// Same letters as RetiredAgeA; the leading key is 17l_000020 with
        /// RetiredDisability_17l_000020.
        /// </summary>
        private void RetiredDisableA(IEdits parent)
        {
            Subscribe(parent, "17l_000020", (edits) => edits.RetiredDisability_17l_000020, false);
            Subscribe(parent, "000550", (edits) => edits.HospitalVocationalStatus_000550, false);
            Subscribe(parent, "a_000550", (edits) => edits.PaidFull_a_000550, false);
            Subscribe(parent, "j_000550", (edits) => edits.Unemployed_j_000550, false);
            Subscribe(parent, "k_000550", (edits) => edits.RetiredAge_k_000550, false);
            Subscribe(parent, "l_000550", (edits) => edits.RetiredDisability_l_000550, false);
            Subscribe(parent, "m_000550", (edits) => edits.None_m_000550, false);
        }

        /// <summary>
        /// The widest set: all thirteen 000550 letters a through m after the group key, fifteen
        /// calls counting the 17m_000020 key.
        /// </summary>
        private void VocationNoneA(IEdits parent)
        {
            Subscribe(parent, "17m_000020", (edits) => edits.None_17m_000020, false);
            Subscribe(parent, "000550", (edits) => edits.HospitalVocationalStatus_000550, false);
            Subscribe(parent, "a_000550", (edits) => edits.PaidFull_a_000550, false);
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

        // ******************** Discharge Start
        private void PaidFullTimeD(IEdits parent)
        {
            // Each discharge helper mirrors the admission helper of the same base name, using an
            // 18-prefixed 000020 key instead of the 17-prefixed one and the same 000550 letters.
            Subscribe(parent, "18a_000020", (edits) => edits.PaidFull_18a_000020, false);
            Subscribe(parent, "000550", (edits) => edits.HospitalVocationalStatus_000550, false);
            Subscribe(parent, "a_000550", (edits) => edits.PaidFull_a_000550, false);
            Subscribe(parent, "b_000550", (edits) => edits.PaidPart_b_000550, false);
            Subscribe(parent, "j_000550", (edits) => edits.Unemployed_j_000550, false);
            Subscribe(parent, "k_000550", (edits) => edits.RetiredAge_k_000550, false);
            Subscribe(parent, "l_000550", (edits) => edits.RetiredDisability_l_000550, false);
            Subscribe(parent, "m_000550", (edits) => edits.None_m_000550, false);
            // Only discharge helpers register 18_001780, and each of them adds it as their final
            // call, after the 000550 letters.
            Subscribe(parent, "18_001780", (edits) => edits.ReasonForDischarge_18_001780, false);
        }

        /// <summary>
        /// Mirrors PaidPartTimeA: letters a, b, j and m, then the discharge reason key.
        /// </summary>
        private void PaidPartTimeD(IEdits parent)
        {
            Subscribe(parent, "18b_000020", (edits) => edits.PaidPart_18b_000020, false);
            Subscribe(parent, "000550", (edits) => edits.HospitalVocationalStatus_000550, false);
            Subscribe(parent, "a_000550", (edits) => edits.PaidFull_a_000550, false);
            Subscribe(parent, "b_000550", (edits) => edits.PaidPart_b_000550, false);
            Subscribe(parent, "j_000550", (edits) => edits.Unemployed_j_000550, false);
            Subscribe(parent, "m_000550", (edits) => edits.None_m_000550, false);
            // Same closing 18_001780 entry as the other discharge helpers.
            Subscribe(parent, "18_001780", (edits) => edits.ReasonForDischarge_18_001780, false);
        }

        /// <summary>
        /// Mirrors PaidAdjustedA with letters c, j and m, then the discharge reason key.
        /// </summary>
        private void PaidAdjustedD(IEdits parent)
        {
            Subscribe(parent, "18c_000020", (edits) => edits.PaidAdjusted_18c_000020, false);
            Subscribe(parent, "000550", (edits) => edits.HospitalVocationalStatus_000550, false);
            Subscribe(parent, "c_000550", (edits) => edits.PaidAdjusted_c_000550, false);
            Subscribe(parent, "j_000550", (edits) => edits.Unemployed_j_000550, false);
            Subscribe(parent, "m_000550", (edits) => edits.None_m_000550, false);
            Subscribe(parent, "18_001780", (edits) => edits.ReasonForDischarge_18_001780, false);
        }

        /// <summary>
        /// Mirrors UnPaidFullTimeA with letters d, e, j and m, then the discharge reason key.
        /// </summary>
        private void UnPaidFullTimeD(IEdits parent)
        {
            Subscribe(parent, "18d_000020", (edits) => edits.UnpaidFull_18d_000020, false);
            Subscribe(parent, "000550", (edits) => edits.HospitalVocationalStatus_000550, false);
            Subscribe(parent, "d_000550", (edits) => edits.UnpaidFull_d_000550, false);
            Subscribe(parent, "e_000550", (edits) => edits.UnpaidPart_e_000550, false);
            Subscribe(parent, "j_000550", (edits) => edits.Unemployed_j_000550, false);
            Subscribe(parent, "m_000550", (edits) => edits.None_m_000550, false);
            // Last entry for this set; as in the other discharge helpers it follows all the 000550
            // letters.
            Subscribe(parent, "18_001780", (edits) => edits.ReasonForDischarge_18_001780, false);
        }
        #endregion
    }
}
