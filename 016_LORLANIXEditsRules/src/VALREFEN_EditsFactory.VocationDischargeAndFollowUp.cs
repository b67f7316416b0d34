/*
 * Hands one parent IEdits object to Subscribe many times, each time with a string key and a lambda
 * that reads the property whose name ends in that same key. For example, "18e_000020" is paired
 * with UnpaidPart_18e_000020. Each method subscribes in the same order: first its own category
 * key, then "000550", then a chosen subset of the letter-coded keys "a_000550" to "m_000550". The
 * category key is prefixed 18 in the methods ending in D and 78 in those ending in F, and every D
 * method also closes with "18_001780". The methods keep no state of their own and return nothing,
 * and every call in this partial passes false as its third argument.
 */
namespace LORLANIX.EditsRules
{
    public partial class VALREFEN_EditsFactory : IEditsFactory
    {
        /// <summary>
        /// Subscribes the 18e category. After the shared "000550" key it takes the letter keys d,
        /// e, j and m, the same subset UnPaidPartTimeF uses, and then appends "18_001780" as every
        /// D method does.
        /// </summary>
        private void UnPaidPartTimeD(LORLANIX.ClassInterfaces.IEdits parent)
        {
            // The category key's letter, e here, is always among the letter keys subscribed below
            // it. When adding a category, keep the key string and the property suffix identical,
            // as in every pair in this file.
            Subscribe(parent, "18e_000020", (edits) => { return edits.UnpaidPart_18e_000020; }, false);

            // Every method in this partial subscribes "000550" directly after its category key.
            // The base selector is therefore always registered before any letter-coded key.
            Subscribe(parent, "000550", (edits) => { return edits.HospitalVocationalStatus_000550; }, false);
            Subscribe(parent, "d_000550", (edits) => { return edits.UnpaidFull_d_000550; }, false);
            Subscribe(parent, "e_000550", (edits) => { return edits.UnpaidPart_e_000550; }, false);
            Subscribe(parent, "j_000550", (edits) => { return edits.Unemployed_j_000550; }, false);
            Subscribe(parent, "m_000550", (edits) => { return edits.None_m_000550; }, false);
            // All nine D methods close with this key, and no F method subscribes it. Apart from
            // the 18 versus 78 prefix, it is the only difference between a D method and the F
            // method of the same base name, so edits to either letter list should be mirrored in
            // its namesake.
            Subscribe(parent, "18_001780", (edits) => { return edits.ReasonForDischarge_18_001780; }, false);
        }

        /// <summary>
        /// Subscribes the 18f category with only the letter keys f, j and m, the same set as
        /// UnPaidAdjustedF. Unlike UnPaidPartTimeD, it does not subscribe the d or e keys.
        /// </summary>
        private void UnPaidAdjustedD(LORLANIX.ClassInterfaces.IEdits parent)
        {
            Subscribe(parent, "18f_000020", (edits) => { return edits.UnpaidAdjusted_18f_000020; }, false);

            // Every method subscribes "m_000550", whatever its category.
            Subscribe(parent, "000550", (edits) => { return edits.HospitalVocationalStatus_000550; }, false);
            Subscribe(parent, "f_000550", (edits) => { return edits.UnpaidAdjusted_f_000550; }, false);
            Subscribe(parent, "j_000550", (edits) => { return edits.Unemployed_j_000550; }, false);
            Subscribe(parent, "m_000550", (edits) => { return edits.None_m_000550; }, false);
            Subscribe(parent, "18_001780", (edits) => { return edits.ReasonForDischarge_18_001780; }, false);
        }

        /// <summary>
        /// The student methods subscribe g, h and m but never j. Every non-student method here does
        /// subscribe j.
        /// </summary>
        private void StudentFullTimeD(LORLANIX.ClassInterfaces.IEdits parent)
        {
            // StudentFullTimeD and StudentPartTimeD produce identical subscription lists apart
            // from this first key.
            Subscribe(parent, "18g_000020", (edits) => { return edits.StudentFull_18g_000020; }, false);

            Subscribe(parent, "000550", (edits) => { return edits.HospitalVocationalStatus_000550; }, false);
            Subscribe(parent, "g_000550", (edits) => { return edits.StudentFull_g_000550; }, false);
            Subscribe(parent, "h_000550", (edits) => { return edits.StudentPart_h_000550; }, false);
            Subscribe(parent, "m_000550", (edits) => { return edits.None_m_000550; }, false);
            Subscribe(parent, "18_001780", (edits) => { return edits.ReasonForDischarge_18_001780; }, false);
        }

        /// <summary>
        /// Subscribes the same g, h and m set as StudentFullTimeD, giving six calls in all.
        /// </summary>
        private void StudentPartTimeD(LORLANIX.ClassInterfaces.IEdits parent)
        {
            Subscribe(parent, "18h_000020", (edits) => { return edits.StudentPart_18h_000020; }, false);

            Subscribe(parent, "000550", (edits) => { return edits.HospitalVocationalStatus_000550; }, false);
            Subscribe(parent, "g_000550", (edits) => { return edits.StudentFull_g_000550; }, false);
            Subscribe(parent, "h_000550", (edits) => { return edits.StudentPart_h_000550; }, false);
            Subscribe(parent, "m_000550", (edits) => { return edits.None_m_000550; }, false);
            Subscribe(parent, "18_001780", (edits) => { return edits.ReasonForDischarge_18_001780; }, false);
        }

        /// <summary>
        /// Subscribes only i and m among the letter keys, five calls counting the category key,
        /// "000550" and "18_001780". It is the smallest D method.
        /// </summary>
        private void StudentAdjustedD(LORLANIX.ClassInterfaces.IEdits parent)
        {
            Subscribe(parent, "18i_000020", (edits) => { return edits.StudentAdjusted_18i_000020; }, false);

            Subscribe(parent, "000550", (edits) => { return edits.HospitalVocationalStatus_000550; }, false);
            Subscribe(parent, "i_000550", (edits) => { return edits.StudentAdjusted_i_000550; }, false);
            Subscribe(parent, "m_000550", (edits) => { return edits.None_m_000550; }, false);
            Subscribe(parent, "18_001780", (edits) => { return edits.ReasonForDischarge_18_001780; }, false);
        }

        /// <summary>
        /// Subscribes every letter key from a to m except g, h and i, ten letter keys in all.
        /// Counting the category key, "000550" and "18_001780", that makes thirteen calls, the same
        /// letter set UnEmployedF uses.
        /// </summary>
        private void UnEmployedD(LORLANIX.ClassInterfaces.IEdits parent)
        {
            Subscribe(parent, "18j_000020", (edits) => { return edits.Unemployed_18j_000020; }, false);

            Subscribe(parent, "000550", (edits) => { return edits.HospitalVocationalStatus_000550; }, false);
            // The paid and unpaid keys a to f come in alphabetical order, followed by j, k, l and
            // m.
            Subscribe(parent, "a_000550", (edits) => { return edits.PaidFull_a_000550; }, false);
            Subscribe(parent, "b_000550", (edits) => { return edits.PaidPart_b_000550; }, false);
            Subscribe(parent, "c_000550", (edits) => { return edits.PaidAdjusted_c_000550; }, false);
            Subscribe(parent, "d_000550", (edits) => { return edits.UnpaidFull_d_000550; }, false);
            Subscribe(parent, "e_000550", (edits) => { return edits.UnpaidPart_e_000550; }, false);
            Subscribe(parent, "f_000550", (edits) => { return edits.UnpaidAdjusted_f_000550; }, false);
            Subscribe(parent, "j_000550", (edits) => { return edits.Unemployed_j_000550; }, false);
            Subscribe(parent, "k_000550", (edits) => { return edits.RetiredAge_k_000550; }, false);
            Subscribe(parent, "l_000550", (edits) => { return edits.RetiredDisability_l_000550; }, false);
            Subscribe(parent, "m_000550", (edits) => { return edits.None_m_000550; }, false);
            Subscribe(parent, "18_001780", (edits) => { return edits.ReasonForDischarge_18_001780; }, false);
        }

        /// <summary>
        /// RetiredAgeD and RetiredDisableD subscribe the identical letter list a, j, k, l and m.
        /// Key a is included, while b to f are left out.
        /// </summary>
        private void RetiredAgeD(LORLANIX.ClassInterfaces.IEdits parent)
        {
            Subscribe(parent, "18k_000020", (edits) => { return edits.RetiredAge_18k_000020; }, false);

            Subscribe(parent, "000550", (edits) => { return edits.HospitalVocationalStatus_000550; }, false);
            Subscribe(parent, "a_000550", (edits) => { return edits.PaidFull_a_000550; }, false);
            Subscribe(parent, "j_000550", (edits) => { return edits.Unemployed_j_000550; }, false);
            // Both retired keys, k and l, are subscribed here, not only the one matching this
            // category.
            Subscribe(parent, "k_000550", (edits) => { return edits.RetiredAge_k_000550; }, false);
            Subscribe(parent, "l_000550", (edits) => { return edits.RetiredDisability_l_000550; }, false);
            Subscribe(parent, "m_000550", (edits) => { return edits.None_m_000550; }, false);
            Subscribe(parent, "18_001780", (edits) => { return edits.ReasonForDischarge_18_001780; }, false);
        }

        /// <summary>
        /// Subscribes the same letter keys as RetiredAgeD. Only the category key 18l differs.
        /// </summary>
        private void RetiredDisableD(LORLANIX.ClassInterfaces.IEdits parent)
        {
            Subscribe(parent, "18l_000020", (edits) => { return edits.RetiredDisability_18l_000020; }, false);

            Subscribe(parent, "000550", (edits) => { return edits.HospitalVocationalStatus_000550; }, false);
            Subscribe(parent, "a_000550", (edits) => { return edits.PaidFull_a_000550; }, false);
            Subscribe(parent, "j_000550", (edits) => { return edits.Unemployed_j_000550; }, false);
            Subscribe(parent, "k_000550", (edits) => { return edits.RetiredAge_k_000550; }, false);
            Subscribe(parent, "l_000550", (edits) => { return edits.RetiredDisability_l_000550; }, false);
            Subscribe(parent, "m_000550", (edits) => { return edits.None_m_000550; }, false);
            Subscribe(parent, "18_001780", (edits) => { return edits.ReasonForDischarge_18_001780; }, false);
        }

        /// <summary>
        /// VocationNoneD is the only method here that subscribes all thirteen letter keys from a
        /// through m. With the category key, "000550" and "18_001780", that makes sixteen calls,
        /// the most in this partial.
        /// </summary>
        private void VocationNoneD(LORLANIX.ClassInterfaces.IEdits parent)
        {
            Subscribe(parent, "18m_000020", (edits) => { return edits.None_18m_000020; }, false);

            Subscribe(parent, "000550", (edits) => { return edits.HospitalVocationalStatus_000550; }, false);
            Subscribe(parent, "a_000550", (edits) => { return edits.PaidFull_a_000550; }, false);
            Subscribe(parent, "b_000550", (edits) => { return edits.PaidPart_b_000550; }, false);
            Subscribe(parent, "c_000550", (edits) => { return edits.PaidAdjusted_c_000550; }, false);
            Subscribe(parent, "d_000550", (edits) => { return edits.UnpaidFull_d_000550; }, false);
            Subscribe(parent, "e_000550", (edits) => { return edits.UnpaidPart_e_000550; }, false);
            Subscribe(parent, "f_000550", (edits) => { return edits.UnpaidAdjusted_f_000550; }, false);
            // The student keys g, h and i appear here and in the student methods, but not in the
            // unemployed or retired methods.
            Subscribe(parent, "g_000550", (edits) => { return edits.StudentFull_g_000550; }, false);
            Subscribe(parent, "h_000550", (edits) => { return edits.StudentPart_h_000550; }, false);
            Subscribe(parent, "i_000550", (edits) => { return edits.StudentAdjusted_i_000550; }, false);
            Subscribe(parent, "j_000550", (edits) => { return edits.Unemployed_j_000550; }, false);
            Subscribe(parent, "k_000550", (edits) => { return edits.RetiredAge_k_000550; }, false);
            Subscribe(parent, "l_000550", (edits) => { return edits.RetiredDisability_l_000550; }, false);
            Subscribe(parent, "m_000550", (edits) => { return edits.None_m_000550; }, false);
            Subscribe(parent, "18_001780", (edits) => { return edits.ReasonForDischarge_18_001780; }, false);
        }

        /// <summary>
        /// The F methods start with a 78-prefixed category key and never subscribe "18_001780".
        /// PaidFullTimeF takes a, b, j, k, l and m, so it includes the retired pair k and l, which
        /// PaidPartTimeF does not.
        /// </summary>
        private void PaidFullTimeF(LORLANIX.ClassInterfaces.IEdits parent)
        {
            // A 78-prefixed key is paired with a property carrying the same 78 suffix, matching
            // the 18-prefixed pairs in the D methods.
            Subscribe(parent, "78a_000020", (edits) => { return edits.PaidFull_78a_000020; }, false);

            Subscribe(parent, "000550", (edits) => { return edits.HospitalVocationalStatus_000550; }, false);
            Subscribe(parent, "a_000550", (edits) => { return edits.PaidFull_a_000550; }, false);
            Subscribe(parent, "b_000550", (edits) => { return edits.PaidPart_b_000550; }, false);
            Subscribe(parent, "j_000550", (edits) => { return edits.Unemployed_j_000550; }, false);
            Subscribe(parent, "k_000550", (edits) => { return edits.RetiredAge_k_000550; }, false);
            Subscribe(parent, "l_000550", (edits) => { return edits.RetiredDisability_l_000550; }, false);
            Subscribe(parent, "m_000550", (edits) => { return edits.None_m_000550; }, false);
        }

        /// <summary>
        /// Subscribes a, b, j and m, which is PaidFullTimeF's set without k and l.
        /// </summary>
        private void PaidPartTimeF(LORLANIX.ClassInterfaces.IEdits parent)
        {
            Subscribe(parent, "78b_000020", (edits) => { return edits.PaidPart_78b_000020; }, false);

            Subscribe(parent, "000550", (edits) => { return edits.HospitalVocationalStatus_000550; }, false);
            Subscribe(parent, "a_000550", (edits) => { return edits.PaidFull_a_000550; }, false);
            Subscribe(parent, "b_000550", (edits) => { return edits.PaidPart_b_000550; }, false);
            Subscribe(parent, "j_000550", (edits) => { return edits.Unemployed_j_000550; }, false);
            Subscribe(parent, "m_000550", (edits) => { return edits.None_m_000550; }, false);
        }

        /// <summary>
        /// Subscribes the letter keys c, j and m. Here j is registered before c, while the other
        /// methods list their letter keys alphabetically.
        /// </summary>
        private void PaidAdjustedF(LORLANIX.ClassInterfaces.IEdits parent)
        {
            Subscribe(parent, "78c_000020", (edits) => { return edits.PaidAdjusted_78c_000020; }, false);

            Subscribe(parent, "000550", (edits) => { return edits.HospitalVocationalStatus_000550; }, false);
            Subscribe(parent, "j_000550", (edits) => { return edits.Unemployed_j_000550; }, false);
            // This is the only letter key matching the category. The other paid keys, a and b, are
            // not subscribed here.
            Subscribe(parent, "c_000550", (edits) => { return edits.PaidAdjusted_c_000550; }, false);
            Subscribe(parent, "m_000550", (edits) => { return edits.None_m_000550; }, false);
        }

        /// <summary>
        /// UnPaidFullTimeF and UnPaidPartTimeF subscribe the same d, e, j and m set, which is also
        /// UnPaidPartTimeD's set without "18_001780".
        /// </summary>
        private void UnPaidFullTimeF(LORLANIX.ClassInterfaces.IEdits parent)
        {
            Subscribe(parent, "78d_000020", (edits) => { return edits.UnpaidFull_78d_000020; }, false);

            Subscribe(parent, "000550", (edits) => { return edits.HospitalVocationalStatus_000550; }, false);
            Subscribe(parent, "d_000550", (edits) => { return edits.UnpaidFull_d_000550; }, false);
            Subscribe(parent, "e_000550", (edits) => { return edits.UnpaidPart_e_000550; }, false);
            Subscribe(parent, "j_000550", (edits) => { return edits.Unemployed_j_000550; }, false);
            Subscribe(parent, "m_000550", (edits) => { return edits.None_m_000550; }, false);
        }

        /// <summary>
        /// Apart from its category key 78e, this is identical to UnPaidFullTimeF, and it mirrors
        /// UnPaidPartTimeD.
        /// </summary>
        private void UnPaidPartTimeF(LORLANIX.ClassInterfaces.IEdits parent)
        {
            Subscribe(parent, "78e_000020", (edits) => { return edits.UnpaidPart_78e_000020; }, false);

            Subscribe(parent, "000550", (edits) => { return edits.HospitalVocationalStatus_000550; }, false);
            Subscribe(parent, "d_000550", (edits) => { return edits.UnpaidFull_d_000550; }, false);
            Subscribe(parent, "e_000550", (edits) => { return edits.UnpaidPart_e_000550; }, false);
            Subscribe(parent, "j_000550", (edits) => { return edits.Unemployed_j_000550; }, false);
            Subscribe(parent, "m_000550", (edits) => { return edits.None_m_000550; }, false);
        }

        /// <summary>
        /// Subscribes f, j and m, the same as UnPaidAdjustedD but without the closing "18_001780".
        /// </summary>
        private void UnPaidAdjustedF(LORLANIX.ClassInterfaces.IEdits parent)
        {
            Subscribe(parent, "78f_000020", (edits) => { return edits.UnpaidAdjusted_78f_000020; }, false);

            Subscribe(parent, "000550", (edits) => { return edits.HospitalVocationalStatus_000550; }, false);
            Subscribe(parent, "f_000550", (edits) => { return edits.UnpaidAdjusted_f_000550; }, false);
            Subscribe(parent, "j_000550", (edits) => { return edits.Unemployed_j_000550; }, false);
            Subscribe(parent, "m_000550", (edits) => { return edits.None_m_000550; }, false);
        }

        /// <summary>
        /// Subscribes g, h and m, the same set as StudentFullTimeD. Like every student method, it
        /// leaves out j.
        /// </summary>
        private void StudentFullTimeF(LORLANIX.ClassInterfaces.IEdits parent)
        {
            Subscribe(parent, "78g_000020", (edits) => { return edits.StudentFull_78g_000020; }, false);

            Subscribe(parent, "000550", (edits) => { return edits.HospitalVocationalStatus_000550; }, false);
            Subscribe(parent, "g_000550", (edits) => { return edits.StudentFull_g_000550; }, false);
            Subscribe(parent, "h_000550", (edits) => { return edits.StudentPart_h_000550; }, false);
            Subscribe(parent, "m_000550", (edits) => { return edits.None_m_000550; }, false);
        }

        /// <summary>
        /// Matches StudentFullTimeF except for the category key, and mirrors StudentPartTimeD.
        /// </summary>
        private void StudentPartTimeF(LORLANIX.ClassInterfaces.IEdits parent)
        {
            Subscribe(parent, "78h_000020", (edits) => { return edits.StudentPart_78h_000020; }, false);

            Subscribe(parent, "000550", (edits) => { return edits.HospitalVocationalStatus_000550; }, false);
            Subscribe(parent, "g_000550", (edits) => { return edits.StudentFull_g_000550; }, false);
            Subscribe(parent, "h_000550", (edits) => { return edits.StudentPart_h_000550; }, false);
            Subscribe(parent, "m_000550", (edits) => { return edits.None_m_000550; }, false);
        }

        /// <summary>
        /// Makes four calls in total: the category key, "000550", i and m. This is the fewest of
        /// any method in this partial.
        /// </summary>
        private void StudentAdjustedF(LORLANIX.ClassInterfaces.IEdits parent)
        {
            Subscribe(parent, "78i_000020", (edits) => { return edits.StudentAdjusted_78i_000020; }, false);

            Subscribe(parent, "000550", (edits) => { return edits.HospitalVocationalStatus_000550; }, false);
            Subscribe(parent, "i_000550", (edits) => { return edits.StudentAdjusted_i_000550; }, false);
            Subscribe(parent, "m_000550", (edits) => { return edits.None_m_000550; }, false);
        }

        /// <summary>
        /// Subscribes the same ten letter keys as UnEmployedD, a to f plus j to m, and leaves out
        /// the student keys g, h and i. Without "18_001780" it makes twelve calls.
        /// </summary>
        private void UnEmployedF(LORLANIX.ClassInterfaces.IEdits parent)
        {
            Subscribe(parent, "78j_000020", (edits) => { return edits.Unemployed_78j_000020; }, false);

            Subscribe(parent, "000550", (edits) => { return edits.HospitalVocationalStatus_000550; }, false);
            Subscribe(parent, "a_000550", (edits) => { return edits.PaidFull_a_000550; }, false);
            Subscribe(parent, "b_000550", (edits) => { return edits.PaidPart_b_000550; }, false);
            Subscribe(parent, "c_000550", (edits) => { return edits.PaidAdjusted_c_000550; }, false);
            Subscribe(parent, "d_000550", (edits) => { return edits.UnpaidFull_d_000550; }, false);
            Subscribe(parent, "e_000550", (edits) => { return edits.UnpaidPart_e_000550; }, false);
            Subscribe(parent, "f_000550", (edits) => { return edits.UnpaidAdjusted_f_000550; }, false);
            Subscribe(parent, "j_000550", (edits) => { return edits.Unemployed_j_000550; }, false);
            // The retired keys k and l are subscribed in both unemployed methods, the retired
            // methods, VocationNoneD and PaidFullTimeF.
            Subscribe(parent, "k_000550", (edits) => { return edits.RetiredAge_k_000550; }, false);
            Subscribe(parent, "l_000550", (edits) => { return edits.RetiredDisability_l_000550; }, false);
            Subscribe(parent, "m_000550", (edits) => { return edits.None_m_000550; }, false);
        }
    }
}
