/*
 * Registers validation edits for communication, vision and mood fields. Each private method takes
 * a parent IEdits and makes three EditFactoryHelpers.Subscribe calls, each pairing an edit code
 * string with a lambda that picks a member of IRRS_LTC_EditMethodsBase. The first call in each
 * method ties that field's own valid-values member to a field-specific code. The next two attach
 * the same DailyDecisionMaking_C1 members under "IRRS_0320" and "IRRS_0321". Every call also
 * passes the class's module field unchanged, and because the methods are private, only code in
 * this class can choose which parent each one receives.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public partial class Irrs_LTC_EditsFactory : IEditsFactory
    {
        /// <summary>
        /// Registers the C5 valid-values member under "IRRS_0_1_2_8_C5" on parent, followed by the
        /// two C1 members that every method in this file also registers.
        /// </summary>
        private void ChangeInDecisionMaking(IEdits parent)
        {
            // The lambda only names which member of the edits object to use and is not invoked in
            // this method; Subscribe receives it together with module, parent and the code.
            EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0_1_2_8_C5", (edits) => edits.ChangeInDecisionMaking_C5_ValidValues);
            // The codes "IRRS_0320" and "IRRS_0321" recur with the same two selectors in every
            // method below, so renaming either code or member means changing it in each method to
            // keep them in step.
            EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0320", (edits) => edits.DailyDecisionMaking_C1_0320);
            EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0321", (edits) => edits.DailyDecisionMaking_C1_0321);
        }

        /// <summary>
        /// Follows the same three-call shape as ChangeInDecisionMaking; only the first code and its
        /// D1 selector differ.
        /// </summary>
        private void MakingSelfUnderstood(IEdits parent)
        {
            // The code string and the selected member are passed as a pair, so they must be
            // changed together if the D1 check is renamed.
            EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0_Thru_4_D1", (edits) => edits.MakingSelfUnderstood_D1_ValidValues);
            EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0320", (edits) => edits.DailyDecisionMaking_C1_0320);
            EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0321", (edits) => edits.DailyDecisionMaking_C1_0321);
        }

        /// <summary>
        /// Attaches the D2 valid-values member to parent, then the shared C1 pair.
        /// </summary>
        private void AbilityToUnderstandOthers(IEdits parent)
        {
            // The type arguments Irrs_LTC_Edit and IRRS_LTC_EditMethodsBase are the same in every
            // call, which is what lets the lambda reach the members of IRRS_LTC_EditMethodsBase.
            EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0_Thru_4_D2", (edits) => edits.AbilityToUnderstandOthers_D2_ValidValues);
            EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0320", (edits) => edits.DailyDecisionMaking_C1_0320);
            EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0321", (edits) => edits.DailyDecisionMaking_C1_0321);
        }

        /// <summary>
        /// Registers the D3a valid-values member followed by the two shared C1 members.
        /// </summary>
        private void Hearing(IEdits parent)
        {
            EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0_Thru_4_D3a", (edits) => edits.Hearing_D3a_ValidValues);
            EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0320", (edits) => edits.DailyDecisionMaking_C1_0320);
            EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0321", (edits) => edits.DailyDecisionMaking_C1_0321);
        }

        /// <summary>
        /// Registers the D3b member, whose code prefix "IRRS_0_1" differs from the "IRRS_0_Thru_4"
        /// prefix used by the other D-field methods.
        /// </summary>
        private void HearingAidUsed(IEdits parent)
        {
            // Only this line is specific to HearingAidUsed; the two calls after it are identical
            // to those in every other method here.
            EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0_1_D3b", (edits) => edits.HearingAidUsed_D3b_ValidValues);
            EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0320", (edits) => edits.DailyDecisionMaking_C1_0320);
            EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0321", (edits) => edits.DailyDecisionMaking_C1_0321);
        }

        /// <summary>
        /// Registers the D4a valid-values member on parent, then the C1 pair.
        /// </summary>
        private void Vision_AdequateLight(IEdits parent)
        {
            EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0_Thru_4_D4a", (edits) => edits.Vision_AdequateLight_D4a_ValidValues);
            EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0320", (edits) => edits.DailyDecisionMaking_C1_0320);
            EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0321", (edits) => edits.DailyDecisionMaking_C1_0321);
        }

        /// <summary>
        /// Registers the D4b valid-values member on parent, then the C1 pair.
        /// </summary>
        private void Vision_ApplianceUsed(IEdits parent)
        {
            EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0_Thru_4_D4b", (edits) => edits.Vision_ApplianceUsed_D4b_ValidValues);
            EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0320", (edits) => edits.DailyDecisionMaking_C1_0320);
            EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0321", (edits) => edits.DailyDecisionMaking_C1_0321);
        }

        /// <summary>
        /// Begins the E1 group: the methods from here to the end differ only in the letter suffix
        /// of the code and in the E1 member each one selects.
        /// </summary>
        private void MadeNegativeStatements(IEdits parent)
        {
            // Uses the "IRRS_0_Thru_3" code prefix, which all E1 methods in this file share.
            EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0_Thru_3_E1a", (edits) => edits.MadeNegativeStatements_E1a_ValidValues);
            EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0320", (edits) => edits.DailyDecisionMaking_C1_0320);
            EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0321", (edits) => edits.DailyDecisionMaking_C1_0321);
        }

        /// <summary>
        /// Registers the E1b valid-values member, then the shared C1 pair.
        /// </summary>
        private void PersistentAngerSelfOrOthers(IEdits parent)
        {
            EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0_Thru_3_E1b", (edits) => edits.PersistentAngerSelfOrOthers_E1b_ValidValues);
            EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0320", (edits) => edits.DailyDecisionMaking_C1_0320);
            EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0321", (edits) => edits.DailyDecisionMaking_C1_0321);
        }

        /// <summary>
        /// Registers the E1c valid-values member, then the shared C1 pair.
        /// </summary>
        private void UnrealisticFears(IEdits parent)
        {
            EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0_Thru_3_E1c", (edits) => edits.UnrealisticFears_E1c_ValidValues);
            EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0320", (edits) => edits.DailyDecisionMaking_C1_0320);
            EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0321", (edits) => edits.DailyDecisionMaking_C1_0321);
        }

        /// <summary>
        /// Registers the E1d valid-values member, then the shared C1 pair.
        /// </summary>
        private void RepetitiveHealthComplaints(IEdits parent)
        {
            EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0_Thru_3_E1d", (edits) => edits.RepetitiveHealthComplaints_E1d_ValidValues);
            EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0320", (edits) => edits.DailyDecisionMaking_C1_0320);
            EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0321", (edits) => edits.DailyDecisionMaking_C1_0321);
        }

        /// <summary>
        /// Registers the E1e valid-values member, then the shared C1 pair.
        /// </summary>
        private void RepetitiveAnxiousComplaints(IEdits parent)
        {
            EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0_Thru_3_E1e", (edits) => edits.RepetitiveAnxiousComplaints_E1e_ValidValues);
            EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0320", (edits) => edits.DailyDecisionMaking_C1_0320);
            EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0321", (edits) => edits.DailyDecisionMaking_C1_0321);
        }

        /// <summary>
        /// Registers the E1f valid-values member; the selector name keeps its shortened
        /// "FacialExpr" form.
        /// </summary>
        private void SadPainedOrWorriedFacialExpr(IEdits parent)
        {
            EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0_Thru_3_E1f", (edits) => edits.SadPainedOrWorriedFacialExpr_E1f_ValidValues);
            EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0320", (edits) => edits.DailyDecisionMaking_C1_0320);
            EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0321", (edits) => edits.DailyDecisionMaking_C1_0321);
        }

        /// <summary>
        /// Registers the E1g valid-values member, then the shared C1 pair.
        /// </summary>
        private void CryingTearfulness(IEdits parent)
        {
            EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0_Thru_3_E1g", (edits) => edits.CryingTearfulness_E1g_ValidValues);
            EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0320", (edits) => edits.DailyDecisionMaking_C1_0320);
            EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0321", (edits) => edits.DailyDecisionMaking_C1_0321);
        }

        /// <summary>
        /// Registers the E1h valid-values member, then the shared C1 pair.
        /// </summary>
        private void RecurrentStatementsTerrible(IEdits parent)
        {
            EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0_Thru_3_E1h", (edits) => edits.RecurrentStatementsTerrible_E1h_ValidValues);
            EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0320", (edits) => edits.DailyDecisionMaking_C1_0320);
            EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0321", (edits) => edits.DailyDecisionMaking_C1_0321);
        }

        /// <summary>
        /// Registers the E1i valid-values member, then the shared C1 pair.
        /// </summary>
        private void WithdrawalFromActivities(IEdits parent)
        {
            EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0_Thru_3_E1i", (edits) => edits.WithdrawalFromActivities_E1i_ValidValues);
            EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0320", (edits) => edits.DailyDecisionMaking_C1_0320);
            EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0321", (edits) => edits.DailyDecisionMaking_C1_0321);
        }

        /// <summary>
        /// The last E1 method registers the E1j member; a new field method can be added by copying
        /// one of these methods and changing only the first call's code and selector.
        /// </summary>
        private void ReducedSocialInteractions(IEdits parent)
        {
            EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0_Thru_3_E1j", (edits) => edits.ReducedSocialInteractions_E1j_ValidValues);
            EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0320", (edits) => edits.DailyDecisionMaking_C1_0320);
            EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0321", (edits) => edits.DailyDecisionMaking_C1_0321);
        }
    }
}
