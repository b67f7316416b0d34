/*
 * Registers validation rules for the presenting-issue entries. Each private method takes an IEdits
 * parent and calls Subscribe once per rule, passing a rule name, a lambda that wraps one method of
 * an edits object in an EditMethodDelegate, and false. Seven methods pair an entry-specific
 * valid-value rule with the shared OCAN_PresIssuesAtLeastOneIsYes rule, so that cross-entry rule
 * is subscribed under every one of those parents. PresIssuesOther instead groups the OTH
 * valid-value rule, a length rule and PresIssuesOther_Other, and leaves out the shared rule.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public partial class OCAN_EditsFactory : IEditsFactory
    {
        /// <summary>
        /// The lambda binds the delegate to the edits object it is handed rather than to parent, so
        /// each delegate is created only when the lambda runs, against whatever object is passed in
        /// at that time.
        /// </summary>
        private void PresIssues_P09(IEdits parent)
        {
            Subscribe(parent,
                "OCAN_PresIssues_P09_ValidValue",
                (edits) => new EditMethodDelegate(edits.PresIssues_P09_ValidValue),
                false
            );

            // The name and bound method here are the same in all seven entry methods, so any
            // change to this rule's name or method must be made in each of them.
            Subscribe(parent,
                "OCAN_PresIssuesAtLeastOneIsYes",
                (edits) => new EditMethodDelegate(edits.PresIssuesAtLeastOneIsYes),
                false
            );
        }
        private void PresIssues_PWSA(IEdits parent)
        {
            Subscribe(parent,
                "OCAN_PresIssues_PWSA_ValidValue",
                (edits) => new EditMethodDelegate(edits.PresIssues_PWSA_ValidValue),
                false
            );

            Subscribe(parent,
                "OCAN_PresIssuesAtLeastOneIsYes",
                (edits) => new EditMethodDelegate(edits.PresIssuesAtLeastOneIsYes),
                false
            );
        }
        private void PresIssues_SEXAB(IEdits parent)
        {
            Subscribe(parent,
                "OCAN_PresIssues_SEXAB_ValidValue",
                (edits) => new EditMethodDelegate(edits.PresIssues_SEXAB_ValidValue),
                false
            );

            Subscribe(parent,
                "OCAN_PresIssuesAtLeastOneIsYes",
                (edits) => new EditMethodDelegate(edits.PresIssuesAtLeastOneIsYes),
                false
            );
        }
        private void PresIssues_P02(IEdits parent)
        {
            Subscribe(parent,
                "OCAN_PresIssues_P02_ValidValue",
                (edits) => new EditMethodDelegate(edits.PresIssues_P02_ValidValue),
                false
            );

            Subscribe(parent,
                "OCAN_PresIssuesAtLeastOneIsYes",
                (edits) => new EditMethodDelegate(edits.PresIssuesAtLeastOneIsYes),
                false
            );
        }
        private void PresIssues_TTO(IEdits parent)
        {
            Subscribe(parent,
                "OCAN_PresIssues_TTO_ValidValue",
                (edits) => new EditMethodDelegate(edits.PresIssues_TTO_ValidValue),
                false
            );

            Subscribe(parent,
                "OCAN_PresIssuesAtLeastOneIsYes",
                (edits) => new EditMethodDelegate(edits.PresIssuesAtLeastOneIsYes),
                false
            );
        }
        private void PresIssues_TTS(IEdits parent)
        {
            Subscribe(parent,
                "OCAN_PresIssues_TTS_ValidValue",
                (edits) => new EditMethodDelegate(edits.PresIssues_TTS_ValidValue),
                false
            );

            Subscribe(parent,
                "OCAN_PresIssuesAtLeastOneIsYes",
                (edits) => new EditMethodDelegate(edits.PresIssuesAtLeastOneIsYes),
                false
            );
        }
        /// <summary>
        /// Only entry method with three rules; it adds PresIssuesOther_Other beside the usual
        /// valid-value and at-least-one rules.
        /// </summary>
        private void PresIssues_OTH(IEdits parent)
        {
            Subscribe(parent,
                "OCAN_PresIssues_OTH_ValidValue",
                (edits) => new EditMethodDelegate(edits.PresIssues_OTH_ValidValue),
                false
            );

            // PresIssuesOther_Other is also subscribed in PresIssuesOther, so this rule is
            // registered from both parents under the same name.
            Subscribe(parent,
                "OCAN_PresIssuesOther_Other",
                (edits) => new EditMethodDelegate(edits.PresIssuesOther_Other),
                false
            );

            Subscribe(parent,
                "OCAN_PresIssuesAtLeastOneIsYes",
                (edits) => new EditMethodDelegate(edits.PresIssuesAtLeastOneIsYes),
                false
            );
        }

        /// <summary>
        /// Shares OCAN_PresIssues_OTH_ValidValue and OCAN_PresIssuesOther_Other with PresIssues_OTH
        /// but does not subscribe OCAN_PresIssuesAtLeastOneIsYes; it is the only method here adding
        /// the length rule.
        /// </summary>
        private void PresIssuesOther(IEdits parent)
        {
            Subscribe(parent,
                "OCAN_PresIssues_OTH_ValidValue",
                (edits) => new EditMethodDelegate(edits.PresIssues_OTH_ValidValue),
                false
            );

            Subscribe(parent,
                "OCAN_PresIssuesOther_Length",
                (edits) => new EditMethodDelegate(edits.PresIssuesOther_Length),
                false
            );

            Subscribe(parent,
                "OCAN_PresIssuesOther_Other",
                (edits) => new EditMethodDelegate(edits.PresIssuesOther_Other),
                false
            );
        }
    }
}
