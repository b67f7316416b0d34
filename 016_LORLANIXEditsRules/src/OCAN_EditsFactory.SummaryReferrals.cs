/*
 * Registers one rule per summary-referral item: each of the six methods subscribes exactly one
 * rule on the given parent. Rule names here drop the bound method's suffix, so
 * OCAN_OptimalReferral maps to OptimalReferral_ValidValue and OCAN_OptimalSpecify to
 * OptimalSpecify_Length.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public partial class OCAN_EditsFactory : IEditsFactory
    {
        private void SumRefOptimalReferral(LORLANIX.ClassInterfaces.IEdits parent)
        {
            Subscribe(parent,
                "OCAN_OptimalReferral",
                (edits) => new EditMethodDelegate(edits.OptimalReferral_ValidValue),
                false
            );
        }

        /// <summary>
        /// The two specify methods bind length checks, while the referral, reason and status
        /// methods bind valid-value checks.
        /// </summary>
        private void SumRefOptimalSpecify(LORLANIX.ClassInterfaces.IEdits parent)
        {
            Subscribe(parent,
                "OCAN_OptimalSpecify",
                (edits) => new EditMethodDelegate(edits.OptimalSpecify_Length),
                false
            );
        }

        private void SumRefActualReferral(LORLANIX.ClassInterfaces.IEdits parent)
        {
            Subscribe(parent,
                "OCAN_ActualReferral",
                (edits) => new EditMethodDelegate(edits.ActualReferral_ValidValue),
                false
            );
        }

        private void SumRefActualSpecify(LORLANIX.ClassInterfaces.IEdits parent)
        {
            Subscribe(parent,
                "OCAN_ActualSpecify",
                (edits) => new EditMethodDelegate(edits.ActualSpecify_Length),
                false
            );
        }

        /// <summary>
        /// Names the parent type through the imported namespace, the same IEdits the methods above
        /// write out in full.
        /// </summary>
        private void SumRefReasonDiff(IEdits parent)
        {
            Subscribe(parent,
                "OCAN_ReasonDiff",
                (edits) => new EditMethodDelegate(edits.ReasonDiff_ValidValue),
                false
            );
        }

        /// <summary>
        /// The name OCAN_ReferralStatus and the method ReferralStatus_ValidValue are matched only
        /// by this call, so both must change together.
        /// </summary>
        private void SumReferralStatus(IEdits parent)
        {
            Subscribe(parent,
                "OCAN_ReferralStatus",
                (edits) => new EditMethodDelegate(edits.ReferralStatus_ValidValue),
                false
            );
        }
    }
}
