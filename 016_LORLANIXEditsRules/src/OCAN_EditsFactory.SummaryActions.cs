/*
 * Registers the summary-action rules. SumActPriority, SumActDomain and SumActions each subscribe
 * their own checks on the given parent, and all three also subscribe
 * OCAN_SumActPriority_Actions_Domain_Blank, so that single rule covering priority, actions and
 * domain is registered from each of the three parents.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public partial class OCAN_EditsFactory : IEditsFactory
    {
        /// <summary>
        /// Subscribes five priority rules: a sequence check, a maximum-occurrence check, the shared
        /// blank rule, a numeric check and a length check.
        /// </summary>
        private void SumActPriority(LORLANIX.ClassInterfaces.IEdits parent)
        {
            Subscribe(parent,
                "OCAN_SumActPriority_InSequence",
                (edits) => new EditMethodDelegate(edits.SumActPriority_InSequence),
                false
            );

            Subscribe(parent,
                "OCAN_SumActPriority_MaxOccurrence",
                (edits) => new EditMethodDelegate(edits.SumActPriority_MaxOccurrence),
                false
            );

            // Same name and method as in SumActDomain and SumActions; renaming it here alone would
            // leave those registrations out of step.
            Subscribe(parent,
                "OCAN_SumActPriority_Actions_Domain_Blank",
                (edits) => new EditMethodDelegate(edits.SumActPriority_Actions_Domain_Blank),
                false
            );

            Subscribe(parent,
                "OCAN_SumActPriority_IsNumeric",
                (edits) => new EditMethodDelegate(edits.SumActPriority_IsNumeric),
                false
            );

            Subscribe(parent,
                "OCAN_SumActPriority_Length",
                (edits) => new EditMethodDelegate(edits.SumActPriority_Length),
                false
            );
        }

        /// <summary>
        /// The rule name OCAN_SumActDomain has no suffix and binds a method of the same bare name.
        /// </summary>
        private void SumActDomain(LORLANIX.ClassInterfaces.IEdits parent)
        {
            Subscribe(parent,
                "OCAN_SumActDomain",
                (edits) => new EditMethodDelegate(edits.SumActDomain),
                false
            );

            Subscribe(parent,
                "OCAN_SumActPriority_Actions_Domain_Blank",
                (edits) => new EditMethodDelegate(edits.SumActPriority_Actions_Domain_Blank),
                false
            );
        }

        /// <summary>
        /// Only the length rule is specific to actions; the second call repeats the shared blank
        /// rule.
        /// </summary>
        private void SumActions(LORLANIX.ClassInterfaces.IEdits parent)
        {
            Subscribe(parent,
                "OCAN_SumActions_Length",
                (edits) => new EditMethodDelegate(edits.SumActions_Length),
                false
            );

            Subscribe(parent,
                "OCAN_SumActPriority_Actions_Domain_Blank",
                (edits) => new EditMethodDelegate(edits.SumActPriority_Actions_Domain_Blank),
                false
            );
        }
    }
}
