/*
 * Registers edit checks on an IEdits parent, with one private method per item name from Q1g to Q5.
 * Every registration is a Subscribe call that takes the parent, a string key and a lambda that
 * reads one member from an MHRS_EditMethodsBase instance, and every call passes raiseEditAlways as
 * false. In every call, the key text equals the trailing part of the member name it maps to; for
 * example, "Q1g_002800" maps to DSM5_ProvisionalDiagnosticCategory_Q1g_002800. Q1g through Q1u
 * share one six-call shape, Q1v extends it, and Q3 and Q4 register nothing. These methods keep no
 * state of their own, so any effect of calling order or of repeated calls comes from Subscribe and
 * from the caller.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public partial class Mhrs_EditsFactory : IEditsFactory
    {

        /// <summary>
        /// Registers three keys for Q1g itself (suffixes 002800, 002810 and 002820), followed by
        /// three keys whose item names are not Q1g. The sibling methods through Q1u register those
        /// same three keys with the same members.
        /// </summary>
        private void Q1g(IEdits parent)
        {
            // The lambda reads nothing at subscription time, because no MHRS_EditMethodsBase
            // exists yet. The member is read from whatever instance is later passed in. The
            // compiler checks the member name, but nothing checks that the key string matches it,
            // so the two must be kept in step by hand.
            Subscribe(parent, "Q1g_002800", (MHRS_EditMethodsBase edits) => edits.DSM5_ProvisionalDiagnosticCategory_Q1g_002800, raiseEditAlways: false);
            Subscribe(parent, "Q1g_002810", (MHRS_EditMethodsBase edits) => edits.DSM5_ProvisionalDiagnosticCategory_Q1g_002810, raiseEditAlways: false);
            Subscribe(parent, "Q1g_002820", (MHRS_EditMethodsBase edits) => edits.DSM5_ProvisionalDiagnosticCategory_Q1g_002820, raiseEditAlways: false);
            // The key names item Q1v even though this method is for Q1g. Each method from Q1g to
            // Q1v repeats this exact key and member pair, so running several of them on one parent
            // hands the same pair to Subscribe more than once; how repeats are handled is decided
            // inside Subscribe.
            Subscribe(parent, "Q1v_002830", (MHRS_EditMethodsBase edits) => edits.DSM5_ProvisionalDiagnosticCategory_Q1v_002830, raiseEditAlways: false);
            // This pair is registered by each method from Q1g through Q1u, but Q1v does not
            // register it.
            Subscribe(parent, "Q1x_002840", (MHRS_EditMethodsBase edits) => edits.DSM5_ProvisionalDiagnosticCategory_Q1x_002840, raiseEditAlways: false);
            // This key joins two item names, Q1a and Q1v. All sixteen methods from Q1g to Q1v
            // register it with the same member, so it is the only pair shared by every Q1 method
            // here.
            Subscribe(parent, "Q1a_Q1v_002870", (MHRS_EditMethodsBase edits) => edits.DSM5_ProvisionalDiagnosticCategory_Q1a_Q1v_002870, raiseEditAlways: false);
        }

        /// <summary>
        /// Q1h has the same shape as Q1g, with only the letter in the first three keys and members
        /// changed. To add another item in this range, copy this shape, change only those three key
        /// and member pairs, and keep the last three lines as they are.
        /// </summary>
        private void Q1h(IEdits parent)
        {
            Subscribe(parent, "Q1h_002800", (MHRS_EditMethodsBase edits) => edits.DSM5_ProvisionalDiagnosticCategory_Q1h_002800, raiseEditAlways: false);
            Subscribe(parent, "Q1h_002810", (MHRS_EditMethodsBase edits) => edits.DSM5_ProvisionalDiagnosticCategory_Q1h_002810, raiseEditAlways: false);
            Subscribe(parent, "Q1h_002820", (MHRS_EditMethodsBase edits) => edits.DSM5_ProvisionalDiagnosticCategory_Q1h_002820, raiseEditAlways: false);
            Subscribe(parent, "Q1v_002830", (MHRS_EditMethodsBase edits) => edits.DSM5_ProvisionalDiagnosticCategory_Q1v_002830, raiseEditAlways: false);
            Subscribe(parent, "Q1x_002840", (MHRS_EditMethodsBase edits) => edits.DSM5_ProvisionalDiagnosticCategory_Q1x_002840, raiseEditAlways: false);
            Subscribe(parent, "Q1a_Q1v_002870", (MHRS_EditMethodsBase edits) => edits.DSM5_ProvisionalDiagnosticCategory_Q1a_Q1v_002870, raiseEditAlways: false);
        }

        /// <summary>
        /// Q1i follows the same six-call pattern: its own 002800, 002810 and 002820 keys, then the
        /// three shared keys.
        /// </summary>
        private void Q1i(IEdits parent)
        {
            Subscribe(parent, "Q1i_002800", (MHRS_EditMethodsBase edits) => edits.DSM5_ProvisionalDiagnosticCategory_Q1i_002800, raiseEditAlways: false);
            Subscribe(parent, "Q1i_002810", (MHRS_EditMethodsBase edits) => edits.DSM5_ProvisionalDiagnosticCategory_Q1i_002810, raiseEditAlways: false);
            Subscribe(parent, "Q1i_002820", (MHRS_EditMethodsBase edits) => edits.DSM5_ProvisionalDiagnosticCategory_Q1i_002820, raiseEditAlways: false);
            Subscribe(parent, "Q1v_002830", (MHRS_EditMethodsBase edits) => edits.DSM5_ProvisionalDiagnosticCategory_Q1v_002830, raiseEditAlways: false);
            Subscribe(parent, "Q1x_002840", (MHRS_EditMethodsBase edits) => edits.DSM5_ProvisionalDiagnosticCategory_Q1x_002840, raiseEditAlways: false);
            Subscribe(parent, "Q1a_Q1v_002870", (MHRS_EditMethodsBase edits) => edits.DSM5_ProvisionalDiagnosticCategory_Q1a_Q1v_002870, raiseEditAlways: false);
        }

        /// <summary>
        /// Q1j follows the same pattern, so the shared keys at the end point to members that are
        /// identical across methods, not specific to Q1j.
        /// </summary>
        private void Q1j(IEdits parent)
        {
            Subscribe(parent, "Q1j_002800", (MHRS_EditMethodsBase edits) => edits.DSM5_ProvisionalDiagnosticCategory_Q1j_002800, raiseEditAlways: false);
            Subscribe(parent, "Q1j_002810", (MHRS_EditMethodsBase edits) => edits.DSM5_ProvisionalDiagnosticCategory_Q1j_002810, raiseEditAlways: false);
            Subscribe(parent, "Q1j_002820", (MHRS_EditMethodsBase edits) => edits.DSM5_ProvisionalDiagnosticCategory_Q1j_002820, raiseEditAlways: false);
            Subscribe(parent, "Q1v_002830", (MHRS_EditMethodsBase edits) => edits.DSM5_ProvisionalDiagnosticCategory_Q1v_002830, raiseEditAlways: false);
            Subscribe(parent, "Q1x_002840", (MHRS_EditMethodsBase edits) => edits.DSM5_ProvisionalDiagnosticCategory_Q1x_002840, raiseEditAlways: false);
            Subscribe(parent, "Q1a_Q1v_002870", (MHRS_EditMethodsBase edits) => edits.DSM5_ProvisionalDiagnosticCategory_Q1a_Q1v_002870, raiseEditAlways: false);
        }
        /// <summary>
        /// Q1k follows the same six-call pattern. Of its six keys, only the first three depend on
        /// the item letter.
        /// </summary>
        private void Q1k(IEdits parent)
        {
            Subscribe(parent, "Q1k_002800", (MHRS_EditMethodsBase edits) => edits.DSM5_ProvisionalDiagnosticCategory_Q1k_002800, raiseEditAlways: false);
            Subscribe(parent, "Q1k_002810", (MHRS_EditMethodsBase edits) => edits.DSM5_ProvisionalDiagnosticCategory_Q1k_002810, raiseEditAlways: false);
            Subscribe(parent, "Q1k_002820", (MHRS_EditMethodsBase edits) => edits.DSM5_ProvisionalDiagnosticCategory_Q1k_002820, raiseEditAlways: false);
            Subscribe(parent, "Q1v_002830", (MHRS_EditMethodsBase edits) => edits.DSM5_ProvisionalDiagnosticCategory_Q1v_002830, raiseEditAlways: false);
            Subscribe(parent, "Q1x_002840", (MHRS_EditMethodsBase edits) => edits.DSM5_ProvisionalDiagnosticCategory_Q1x_002840, raiseEditAlways: false);
            Subscribe(parent, "Q1a_Q1v_002870", (MHRS_EditMethodsBase edits) => edits.DSM5_ProvisionalDiagnosticCategory_Q1a_Q1v_002870, raiseEditAlways: false);
        }

        /// <summary>
        /// Q1l has the same structure. A letter left unchanged in a copied key such as "Q1l_002810"
        /// would still compile, so it should be checked against the member name on the same line.
        /// </summary>
        private void Q1l(IEdits parent)
        {
            Subscribe(parent, "Q1l_002800", (MHRS_EditMethodsBase edits) => edits.DSM5_ProvisionalDiagnosticCategory_Q1l_002800, raiseEditAlways: false);
            Subscribe(parent, "Q1l_002810", (MHRS_EditMethodsBase edits) => edits.DSM5_ProvisionalDiagnosticCategory_Q1l_002810, raiseEditAlways: false);
            Subscribe(parent, "Q1l_002820", (MHRS_EditMethodsBase edits) => edits.DSM5_ProvisionalDiagnosticCategory_Q1l_002820, raiseEditAlways: false);
            Subscribe(parent, "Q1v_002830", (MHRS_EditMethodsBase edits) => edits.DSM5_ProvisionalDiagnosticCategory_Q1v_002830, raiseEditAlways: false);
            Subscribe(parent, "Q1x_002840", (MHRS_EditMethodsBase edits) => edits.DSM5_ProvisionalDiagnosticCategory_Q1x_002840, raiseEditAlways: false);
            Subscribe(parent, "Q1a_Q1v_002870", (MHRS_EditMethodsBase edits) => edits.DSM5_ProvisionalDiagnosticCategory_Q1a_Q1v_002870, raiseEditAlways: false);
        }

        /// <summary>
        /// Q1m registers its three item keys and then the shared trio Q1v_002830, Q1x_002840 and
        /// Q1a_Q1v_002870.
        /// </summary>
        private void Q1m(IEdits parent)
        {
            Subscribe(parent, "Q1m_002800", (MHRS_EditMethodsBase edits) => edits.DSM5_ProvisionalDiagnosticCategory_Q1m_002800, raiseEditAlways: false);
            Subscribe(parent, "Q1m_002810", (MHRS_EditMethodsBase edits) => edits.DSM5_ProvisionalDiagnosticCategory_Q1m_002810, raiseEditAlways: false);
            Subscribe(parent, "Q1m_002820", (MHRS_EditMethodsBase edits) => edits.DSM5_ProvisionalDiagnosticCategory_Q1m_002820, raiseEditAlways: false);
            Subscribe(parent, "Q1v_002830", (MHRS_EditMethodsBase edits) => edits.DSM5_ProvisionalDiagnosticCategory_Q1v_002830, raiseEditAlways: false);
            Subscribe(parent, "Q1x_002840", (MHRS_EditMethodsBase edits) => edits.DSM5_ProvisionalDiagnosticCategory_Q1x_002840, raiseEditAlways: false);
            Subscribe(parent, "Q1a_Q1v_002870", (MHRS_EditMethodsBase edits) => edits.DSM5_ProvisionalDiagnosticCategory_Q1a_Q1v_002870, raiseEditAlways: false);
        }

        /// <summary>
        /// Q1n follows the same pattern, with the same three shared pairs at the end.
        /// </summary>
        private void Q1n(IEdits parent)
        {
            Subscribe(parent, "Q1n_002800", (MHRS_EditMethodsBase edits) => edits.DSM5_ProvisionalDiagnosticCategory_Q1n_002800, raiseEditAlways: false);
            Subscribe(parent, "Q1n_002810", (MHRS_EditMethodsBase edits) => edits.DSM5_ProvisionalDiagnosticCategory_Q1n_002810, raiseEditAlways: false);
            Subscribe(parent, "Q1n_002820", (MHRS_EditMethodsBase edits) => edits.DSM5_ProvisionalDiagnosticCategory_Q1n_002820, raiseEditAlways: false);
            Subscribe(parent, "Q1v_002830", (MHRS_EditMethodsBase edits) => edits.DSM5_ProvisionalDiagnosticCategory_Q1v_002830, raiseEditAlways: false);
            Subscribe(parent, "Q1x_002840", (MHRS_EditMethodsBase edits) => edits.DSM5_ProvisionalDiagnosticCategory_Q1x_002840, raiseEditAlways: false);
            Subscribe(parent, "Q1a_Q1v_002870", (MHRS_EditMethodsBase edits) => edits.DSM5_ProvisionalDiagnosticCategory_Q1a_Q1v_002870, raiseEditAlways: false);
        }

        /// <summary>
        /// Q1o follows the same pattern. Removing one of its shared lines would not remove that
        /// pair while any sibling method still registers it on the same parent.
        /// </summary>
        private void Q1o(IEdits parent)
        {
            Subscribe(parent, "Q1o_002800", (MHRS_EditMethodsBase edits) => edits.DSM5_ProvisionalDiagnosticCategory_Q1o_002800, raiseEditAlways: false);
            Subscribe(parent, "Q1o_002810", (MHRS_EditMethodsBase edits) => edits.DSM5_ProvisionalDiagnosticCategory_Q1o_002810, raiseEditAlways: false);
            Subscribe(parent, "Q1o_002820", (MHRS_EditMethodsBase edits) => edits.DSM5_ProvisionalDiagnosticCategory_Q1o_002820, raiseEditAlways: false);
            Subscribe(parent, "Q1v_002830", (MHRS_EditMethodsBase edits) => edits.DSM5_ProvisionalDiagnosticCategory_Q1v_002830, raiseEditAlways: false);
            Subscribe(parent, "Q1x_002840", (MHRS_EditMethodsBase edits) => edits.DSM5_ProvisionalDiagnosticCategory_Q1x_002840, raiseEditAlways: false);
            Subscribe(parent, "Q1a_Q1v_002870", (MHRS_EditMethodsBase edits) => edits.DSM5_ProvisionalDiagnosticCategory_Q1a_Q1v_002870, raiseEditAlways: false);
        }

        /// <summary>
        /// Q1p follows the same six-call pattern as Q1g.
        /// </summary>
        private void Q1p(IEdits parent)
        {
            Subscribe(parent, "Q1p_002800", (MHRS_EditMethodsBase edits) => edits.DSM5_ProvisionalDiagnosticCategory_Q1p_002800, raiseEditAlways: false);
            Subscribe(parent, "Q1p_002810", (MHRS_EditMethodsBase edits) => edits.DSM5_ProvisionalDiagnosticCategory_Q1p_002810, raiseEditAlways: false);
            Subscribe(parent, "Q1p_002820", (MHRS_EditMethodsBase edits) => edits.DSM5_ProvisionalDiagnosticCategory_Q1p_002820, raiseEditAlways: false);
            Subscribe(parent, "Q1v_002830", (MHRS_EditMethodsBase edits) => edits.DSM5_ProvisionalDiagnosticCategory_Q1v_002830, raiseEditAlways: false);
            Subscribe(parent, "Q1x_002840", (MHRS_EditMethodsBase edits) => edits.DSM5_ProvisionalDiagnosticCategory_Q1x_002840, raiseEditAlways: false);
            Subscribe(parent, "Q1a_Q1v_002870", (MHRS_EditMethodsBase edits) => edits.DSM5_ProvisionalDiagnosticCategory_Q1a_Q1v_002870, raiseEditAlways: false);
        }
        /// <summary>
        /// Q1q follows the same pattern, with its own three keys first and the shared three last.
        /// </summary>
        private void Q1q(IEdits parent)
        {
            Subscribe(parent, "Q1q_002800", (MHRS_EditMethodsBase edits) => edits.DSM5_ProvisionalDiagnosticCategory_Q1q_002800, raiseEditAlways: false);
            Subscribe(parent, "Q1q_002810", (MHRS_EditMethodsBase edits) => edits.DSM5_ProvisionalDiagnosticCategory_Q1q_002810, raiseEditAlways: false);
            Subscribe(parent, "Q1q_002820", (MHRS_EditMethodsBase edits) => edits.DSM5_ProvisionalDiagnosticCategory_Q1q_002820, raiseEditAlways: false);
            Subscribe(parent, "Q1v_002830", (MHRS_EditMethodsBase edits) => edits.DSM5_ProvisionalDiagnosticCategory_Q1v_002830, raiseEditAlways: false);
            Subscribe(parent, "Q1x_002840", (MHRS_EditMethodsBase edits) => edits.DSM5_ProvisionalDiagnosticCategory_Q1x_002840, raiseEditAlways: false);
            Subscribe(parent, "Q1a_Q1v_002870", (MHRS_EditMethodsBase edits) => edits.DSM5_ProvisionalDiagnosticCategory_Q1a_Q1v_002870, raiseEditAlways: false);
        }
        /// <summary>
        /// Q1r follows the same pattern.
        /// </summary>
        private void Q1r(IEdits parent)
        {
            Subscribe(parent, "Q1r_002800", (MHRS_EditMethodsBase edits) => edits.DSM5_ProvisionalDiagnosticCategory_Q1r_002800, raiseEditAlways: false);
            Subscribe(parent, "Q1r_002810", (MHRS_EditMethodsBase edits) => edits.DSM5_ProvisionalDiagnosticCategory_Q1r_002810, raiseEditAlways: false);
            Subscribe(parent, "Q1r_002820", (MHRS_EditMethodsBase edits) => edits.DSM5_ProvisionalDiagnosticCategory_Q1r_002820, raiseEditAlways: false);
            Subscribe(parent, "Q1v_002830", (MHRS_EditMethodsBase edits) => edits.DSM5_ProvisionalDiagnosticCategory_Q1v_002830, raiseEditAlways: false);
            Subscribe(parent, "Q1x_002840", (MHRS_EditMethodsBase edits) => edits.DSM5_ProvisionalDiagnosticCategory_Q1x_002840, raiseEditAlways: false);
            Subscribe(parent, "Q1a_Q1v_002870", (MHRS_EditMethodsBase edits) => edits.DSM5_ProvisionalDiagnosticCategory_Q1a_Q1v_002870, raiseEditAlways: false);
        }
        /// <summary>
        /// Q1s follows the same pattern.
        /// </summary>
        private void Q1s(IEdits parent)
        {
            Subscribe(parent, "Q1s_002800", (MHRS_EditMethodsBase edits) => edits.DSM5_ProvisionalDiagnosticCategory_Q1s_002800, raiseEditAlways: false);
            Subscribe(parent, "Q1s_002810", (MHRS_EditMethodsBase edits) => edits.DSM5_ProvisionalDiagnosticCategory_Q1s_002810, raiseEditAlways: false);
            Subscribe(parent, "Q1s_002820", (MHRS_EditMethodsBase edits) => edits.DSM5_ProvisionalDiagnosticCategory_Q1s_002820, raiseEditAlways: false);
            Subscribe(parent, "Q1v_002830", (MHRS_EditMethodsBase edits) => edits.DSM5_ProvisionalDiagnosticCategory_Q1v_002830, raiseEditAlways: false);
            Subscribe(parent, "Q1x_002840", (MHRS_EditMethodsBase edits) => edits.DSM5_ProvisionalDiagnosticCategory_Q1x_002840, raiseEditAlways: false);
            Subscribe(parent, "Q1a_Q1v_002870", (MHRS_EditMethodsBase edits) => edits.DSM5_ProvisionalDiagnosticCategory_Q1a_Q1v_002870, raiseEditAlways: false);
        }
        /// <summary>
        /// Q1t follows the same pattern.
        /// </summary>
        private void Q1t(IEdits parent)
        {
            Subscribe(parent, "Q1t_002800", (MHRS_EditMethodsBase edits) => edits.DSM5_ProvisionalDiagnosticCategory_Q1t_002800, raiseEditAlways: false);
            Subscribe(parent, "Q1t_002810", (MHRS_EditMethodsBase edits) => edits.DSM5_ProvisionalDiagnosticCategory_Q1t_002810, raiseEditAlways: false);
            Subscribe(parent, "Q1t_002820", (MHRS_EditMethodsBase edits) => edits.DSM5_ProvisionalDiagnosticCategory_Q1t_002820, raiseEditAlways: false);
            Subscribe(parent, "Q1v_002830", (MHRS_EditMethodsBase edits) => edits.DSM5_ProvisionalDiagnosticCategory_Q1v_002830, raiseEditAlways: false);
            Subscribe(parent, "Q1x_002840", (MHRS_EditMethodsBase edits) => edits.DSM5_ProvisionalDiagnosticCategory_Q1x_002840, raiseEditAlways: false);
            Subscribe(parent, "Q1a_Q1v_002870", (MHRS_EditMethodsBase edits) => edits.DSM5_ProvisionalDiagnosticCategory_Q1a_Q1v_002870, raiseEditAlways: false);
        }
        /// <summary>
        /// Q1u is the last method with the six-call shape. The next method, Q1v, is the item that
        /// the shared key Q1v_002830 is named after.
        /// </summary>
        private void Q1u(IEdits parent)
        {
            Subscribe(parent, "Q1u_002800", (MHRS_EditMethodsBase edits) => edits.DSM5_ProvisionalDiagnosticCategory_Q1u_002800, raiseEditAlways: false);
            Subscribe(parent, "Q1u_002810", (MHRS_EditMethodsBase edits) => edits.DSM5_ProvisionalDiagnosticCategory_Q1u_002810, raiseEditAlways: false);
            Subscribe(parent, "Q1u_002820", (MHRS_EditMethodsBase edits) => edits.DSM5_ProvisionalDiagnosticCategory_Q1u_002820, raiseEditAlways: false);
            Subscribe(parent, "Q1v_002830", (MHRS_EditMethodsBase edits) => edits.DSM5_ProvisionalDiagnosticCategory_Q1v_002830, raiseEditAlways: false);
            Subscribe(parent, "Q1x_002840", (MHRS_EditMethodsBase edits) => edits.DSM5_ProvisionalDiagnosticCategory_Q1x_002840, raiseEditAlways: false);
            Subscribe(parent, "Q1a_Q1v_002870", (MHRS_EditMethodsBase edits) => edits.DSM5_ProvisionalDiagnosticCategory_Q1a_Q1v_002870, raiseEditAlways: false);
        }
        /// <summary>
        /// Q1v makes nine registrations. It has its own 002800, 002810 and 002820 keys, then 002830
        /// and 002870, which match the pairs the other Q1 methods register, then the keys 002880,
        /// 002890, 002900 and 002861, which appear only here. Unlike Q1g to Q1u, it does not
        /// register Q1x_002840.
        /// </summary>
        private void Q1v(IEdits parent)
        {
            Subscribe(parent, "Q1v_002800", (MHRS_EditMethodsBase edits) => edits.DSM5_ProvisionalDiagnosticCategory_Q1v_002800, raiseEditAlways: false);
            Subscribe(parent, "Q1v_002810", (MHRS_EditMethodsBase edits) => edits.DSM5_ProvisionalDiagnosticCategory_Q1v_002810, raiseEditAlways: false);
            Subscribe(parent, "Q1v_002820", (MHRS_EditMethodsBase edits) => edits.DSM5_ProvisionalDiagnosticCategory_Q1v_002820, raiseEditAlways: false);
            // Inside Q1v, this key belongs to the method's own item. It is still the same key and
            // member pair that Q1g through Q1u register, so it is not a separate check.
            Subscribe(parent, "Q1v_002830", (MHRS_EditMethodsBase edits) => edits.DSM5_ProvisionalDiagnosticCategory_Q1v_002830, raiseEditAlways: false);
            Subscribe(parent, "Q1a_Q1v_002870", (MHRS_EditMethodsBase edits) => edits.DSM5_ProvisionalDiagnosticCategory_Q1a_Q1v_002870, raiseEditAlways: false);
            // The suffixes 002880, 002890 and 002900 appear only in this method, so these three
            // checks are registered only when Q1v runs.
            Subscribe(parent, "Q1v_002880", (MHRS_EditMethodsBase edits) => edits.DSM5_ProvisionalDiagnosticCategory_Q1v_002880, raiseEditAlways: false);
            Subscribe(parent, "Q1v_002890", (MHRS_EditMethodsBase edits) => edits.DSM5_ProvisionalDiagnosticCategory_Q1v_002890, raiseEditAlways: false);
            Subscribe(parent, "Q1v_002900", (MHRS_EditMethodsBase edits) => edits.DSM5_ProvisionalDiagnosticCategory_Q1v_002900, raiseEditAlways: false);
            // This is the only member in Q1v without the DSM5_ProvisionalDiagnosticCategory
            // prefix. It is registered last, even though its suffix 002861 falls numerically
            // between 002830 and 002870, so the list is not in key order.
            Subscribe(parent, "Q1v_002861", (MHRS_EditMethodsBase edits) => edits.DSM_Not_Applicable_Q1v_002861, raiseEditAlways: false);
        }

        /// <summary>
        /// Q2 registers three keys whose leading parts differ: Q2a, Q2 and DSM5. This shows the
        /// first part of a key is not always the method's own item name.
        /// </summary>
        private void Q2(IEdits parent)
        {
            // The key "Q2a_000401" maps to DSM5_CodeA_Q2a_000401. It is the only key here that
            // names the sub-item Q2a rather than Q2.
            Subscribe(parent, "Q2a_000401", (MHRS_EditMethodsBase edits) => edits.DSM5_CodeA_Q2a_000401, raiseEditAlways: false);
            // The key "Q2_002911" maps to DSM_Codes_MustBeUnique_Q2_002911, which is one of the
            // members in this file named with DSM rather than DSM5.
            Subscribe(parent, "Q2_002911", (MHRS_EditMethodsBase edits) => edits.DSM_Codes_MustBeUnique_Q2_002911, raiseEditAlways: false);
            // This key begins with DSM5 instead of an item name, but it follows the same rule: the
            // key text equals the end of the member name Code_MustBeValid_DSM5_002660.
            Subscribe(parent, "DSM5_002660", (MHRS_EditMethodsBase edits) => edits.Code_MustBeValid_DSM5_002660, raiseEditAlways: false);
        }

        /// <summary>
        /// Q3 has an empty body, so calling it registers nothing on the parent. To add checks for
        /// Q3, use the same Subscribe pattern as the other methods.
        /// </summary>
        private void Q3(IEdits parent)
        {
        }

        /// <summary>
        /// Q4 is also empty and registers nothing. Calling it has no effect on the parent.
        /// </summary>
        private void Q4(IEdits parent)
        {
        }

        /// <summary>
        /// Q5 registers four keys. Three of them carry other item names (CC2f, A3b and A5aA5b), and
        /// only the last key begins with Q5.
        /// </summary>
        private void Q5(IEdits parent)
        {
            // The key "CC2f_001561" maps to ReasonAdmit_CC2f_001561. The key keeps the CC2f item
            // name even though it is registered from Q5.
            Subscribe(parent, "CC2f_001561", (MHRS_EditMethodsBase edits) => edits.ReasonAdmit_CC2f_001561, raiseEditAlways: false);
            // The key "A3b_001600" maps to AssessmentStatus_A3b_001600, again using an item name
            // other than Q5 inside this method.
            Subscribe(parent, "A3b_001600", (MHRS_EditMethodsBase edits) => edits.AssessmentStatus_A3b_001600, raiseEditAlways: false);
            // Like Q1a_Q1v, this key joins two item names, A5a and A5b, into one key that is tied
            // to a single member.
            Subscribe(parent, "A5aA5b_001640", (MHRS_EditMethodsBase edits) => edits.PoliceIntervention_A5aA5b_001640, raiseEditAlways: false);
            // This is the only key in Q5 that starts with Q5. Its member, PatientType_Q5_001651,
            // ends with the same text as the key, like every other pairing in this file.
            Subscribe(parent, "Q5_001651", (MHRS_EditMethodsBase edits) => edits.PatientType_Q5_001651, raiseEditAlways: false);

        }
    }
}
