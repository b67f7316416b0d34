/*
 * Attaches edit rules to assessment items by pairing string rule keys with members of
 * IRRS_LTC_EditMethodsBase through EditFactoryHelpers.Subscribe, with one private method per item
 * in this part of Irrs_LTC_EditsFactory. Every method takes the item's parent IEdits and passes
 * it, with the class-level module field, into every Subscribe call it makes. The lambdas only
 * select a member of the edits object that Subscribe supplies, so when a rule is evaluated, and on
 * which instance, is left to Subscribe. All twelve methods whose own key carries an F item code
 * also add IRRS_0320 and IRRS_0321. The G1 methods mostly add a single key.
 */
using LORLANIX.ClassInterfaces;
using System;

namespace LORLANIX.EditsRules
{
    public partial class Irrs_LTC_EditsFactory : IEditsFactory
    {
        /// <summary>
        /// Registers the F2e valid-values rule under IRRS_0_Thru_3_F2e, then the shared pair
        /// IRRS_0320 and IRRS_0321, all under the same parent passed in by the caller.
        /// </summary>
        private void InitiatesInteractionsWithOthers(IEdits parent)
        {
            // The two type arguments fix the edit type and the methods type the selector reads
            // from. The lambda names the member without invoking it with arguments, so nothing is
            // checked at this point.
            EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0_Thru_3_F2e", edits =>                //F2e
                edits.InitiatesInteractionsWithOthers_F2e_ValidValues);
            // The members selected under IRRS_0320 and IRRS_0321 carry C1 in their names rather
            // than F2e, so this parent also gets these decision-making rules.
            EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0320", edits =>               //C1_0320
                edits.DailyDecisionMaking_C1_0320);
            EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0321", edits =>          //C1_0321
                edits.DailyDecisionMaking_C1_0321);
        }

        /// <summary>
        /// Same three-call shape as the F2e method: the F2f valid-values rule, then the IRRS_0320
        /// and IRRS_0321 pair under this parent.
        /// </summary>
        private void PositiveInteractionsInitiatedByOthers(IEdits parent)
        {
            EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0_Thru_3_F2f", edits =>
                edits.PositiveInteractionsInitiatedByOthers_F2f_ValidValues);
            EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0320", edits =>               //C1_0320
                edits.DailyDecisionMaking_C1_0320);
            EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0321", edits =>          //C1_0321
                edits.DailyDecisionMaking_C1_0321);
        }

        /// <summary>
        /// Registers the F2g valid-values rule under IRRS_0_Thru_3_F2g, followed by the shared
        /// IRRS_0320 and IRRS_0321 pair.
        /// </summary>
        private void AdjustsEasilyChangeInRoutine(IEdits parent)
        {
            EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0_Thru_3_F2g", edits =>
                edits.AdjustsEasilyChangeInRoutine_F2g_ValidValues);
            EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0320", edits =>               //C1_0320
                edits.DailyDecisionMaking_C1_0320);
            EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0321", edits =>          //C1_0321
                edits.DailyDecisionMaking_C1_0321);
        }

        /// <summary>
        /// From here the item keys switch to the IRRS_0_1 prefix. The F3a valid-values rule is
        /// followed by the same IRRS_0320 and IRRS_0321 pair.
        /// </summary>
        private void Conflict_OtherRecipients(IEdits parent)
        {
            EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0_1_F3a", edits =>
                edits.Conflict_OtherRecipients_F3a_ValidValues);
            EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0320", edits =>               //C1_0320
                edits.DailyDecisionMaking_C1_0320);
            EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0321", edits =>          //C1_0321
                edits.DailyDecisionMaking_C1_0321);
        }

        /// <summary>
        /// Registers the F3b valid-values rule under IRRS_0_1_F3b, then the shared IRRS_0320 and
        /// IRRS_0321 pair.
        /// </summary>
        private void Conflict_WithStaff(IEdits parent)
        {
            EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0_1_F3b", edits =>
                edits.Conflict_WithStaff_F3b_ValidValues);
            EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0320", edits =>               //C1_0320
                edits.DailyDecisionMaking_C1_0320);
            EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0321", edits =>          //C1_0321
                edits.DailyDecisionMaking_C1_0321);
        }

        /// <summary>
        /// Registers the F3c valid-values rule under IRRS_0_1_F3c, then the shared IRRS_0320 and
        /// IRRS_0321 pair.
        /// </summary>
        private void StaffFrustration(IEdits parent)
        {
            EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0_1_F3c", edits =>
                edits.StaffFrustration_F3c_ValidValues);
            EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0320", edits =>               //C1_0320
                edits.DailyDecisionMaking_C1_0320);
            EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0321", edits =>          //C1_0321
                edits.DailyDecisionMaking_C1_0321);
        }

        /// <summary>
        /// Registers the FamilyOrFriendsOverwhelmed_F3d member under key IRRS_0_1_F3d, then the
        /// shared IRRS_0320 and IRRS_0321 pair.
        /// </summary>
        private void FamilyOrFriendsOverwhelmed(IEdits parent)
        {
            EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0_1_F3d", edits =>
                edits.FamilyOrFriendsOverwhelmed_F3d_ValidValues);
            EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0320", edits =>               //C1_0320
                edits.DailyDecisionMaking_C1_0320);
            EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0321", edits =>          //C1_0321
                edits.DailyDecisionMaking_C1_0321);
        }

        /// <summary>
        /// Subscribes the Lonely_F3d member under the key string IRRS_0_1_F3d, then adds the shared
        /// IRRS_0320 and IRRS_0321 pair.
        /// </summary>
        private void Lonely(IEdits parent)
        {
            EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0_1_F3d", edits =>
                edits.Lonely_F3d_ValidValues);
            EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0320", edits =>               //C1_0320
                edits.DailyDecisionMaking_C1_0320);
            EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0321", edits =>          //C1_0321
                edits.DailyDecisionMaking_C1_0321);
        }

        /// <summary>
        /// Registers the F4 valid-values rule under IRRS_0_1_F4, then the shared IRRS_0320 and
        /// IRRS_0321 pair.
        /// </summary>
        private void MajorLifeStressors(IEdits parent)
        {
            EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0_1_F4", edits =>
                edits.MajorLifeStressors_F4_ValidValues);
            EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0320", edits =>               //C1_0320
                edits.DailyDecisionMaking_C1_0320);
            EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0321", edits =>          //C1_0321
                edits.DailyDecisionMaking_C1_0321);
        }

        /// <summary>
        /// Registers the F5a valid-values rule under IRRS_0_1_F5a, then the shared IRRS_0320 and
        /// IRRS_0321 pair.
        /// </summary>
        private void PositiveOutlook(IEdits parent)
        {
            EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0_1_F5a", edits =>
                edits.PositiveOutlook_F5a_ValidValues);
            EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0320", edits =>               //C1_0320
                edits.DailyDecisionMaking_C1_0320);
            EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0321", edits =>          //C1_0321
                edits.DailyDecisionMaking_C1_0321);
        }

        /// <summary>
        /// Registers the F5b valid-values rule under IRRS_0_1_F5b, then the shared IRRS_0320 and
        /// IRRS_0321 pair.
        /// </summary>
        private void FindsMeaningInDailyLife(IEdits parent)
        {
            EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0_1_F5b", edits =>
                edits.FindsMeaningInDailyLife_F5b_ValidValues);
            EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0320", edits =>               //C1_0320
                edits.DailyDecisionMaking_C1_0320);
            EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0321", edits =>          //C1_0321
                edits.DailyDecisionMaking_C1_0321);
        }

        /// <summary>
        /// Last of the F-item methods: the F5c valid-values rule, then the same IRRS_0320 and
        /// IRRS_0321 pair as the others.
        /// </summary>
        private void SupportiveFamilyRel(IEdits parent)
        {
            EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0_1_F5c", edits =>
                edits.SupportiveFamilyRel_F5c_ValidValues);
            EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0320", edits =>               //C1_0320
                edits.DailyDecisionMaking_C1_0320);
            EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0321", edits =>          //C1_0321
                edits.DailyDecisionMaking_C1_0321);
        }

        /// <summary>
        /// Subscribes one rule and no shared keys. The G1 methods down to Eating use this
        /// single-key shape, except Walking and Locomotion, which add a locomotion-mode key.
        /// </summary>
        private void Bathing(IEdits parent)
        {
            EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0_thru_6_8_G1a", edits =>
                edits.Bathing_G1a_ValidValues);
        }

        /// <summary>
        /// Registers only the G1b valid-values rule under IRRS_0_thru_6_8_G1b.
        /// </summary>
        private void PersonalHygiene(IEdits parent)
        {
            EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0_thru_6_8_G1b", edits =>
                edits.PersonalHygiene_G1b_ValidValues);
        }

        /// <summary>
        /// Registers only the G1c valid-values rule under IRRS_0_thru_6_8_G1c.
        /// </summary>
        private void DressingUpperBody(IEdits parent)
        {
            EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0_thru_6_8_G1c", edits =>
                edits.DressingUpperBody_G1c_ValidValues);
        }

        /// <summary>
        /// Registers only the G1d valid-values rule under IRRS_0_thru_6_8_G1d.
        /// </summary>
        private void DressingLowerBody(IEdits parent)
        {
            EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0_thru_6_8_G1d", edits =>
                edits.DressingLowerBody_G1d_ValidValues);
        }

        /// <summary>
        /// Besides its own G1e rule, it adds IRRS_0240. PrimaryLocomotionMode subscribes the same
        /// key and member, so a change to that pairing must be made in both methods.
        /// </summary>
        private void Walking(IEdits parent)
        {
            EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0_thru_6_8_G1e", edits =>
                edits.Walking_G1e_ValidValues);

            // This G2a member is subscribed here under the G1e parent, not only under the G2a
            // item, so Walking's parent carries it as well.
            EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0240", edits =>                //G2a
                edits.PrimaryModeOfLocomotion_G2a_0240);

        }

        /// <summary>
        /// Besides its own G1f rule, it adds IRRS_0241, the second locomotion-mode key.
        /// PrimaryLocomotionMode subscribes the same key and member too.
        /// </summary>
        private void Locomotion(IEdits parent)
        {
            EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0_thru_6_8_G1f", edits =>
                edits.Locomotion_G1f_ValidValues);

            // Only the 0241 variant is attached here; the 0240 variant goes to Walking instead.
            EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0241", edits =>              //G2a
                edits.PrimaryModeOfLocomotion_G2a_0241);

        }

        /// <summary>
        /// Registers only the G1g valid-values rule under IRRS_0_thru_6_8_G1g.
        /// </summary>
        private void TransferToilet(IEdits parent)
        {
            EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0_thru_6_8_G1g", edits =>
                edits.TransferToilet_G1g_ValidValues);
        }

        /// <summary>
        /// Registers only the G1h valid-values rule under IRRS_0_thru_6_8_G1h.
        /// </summary>
        private void ToiletUse(IEdits parent)
        {
            EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0_thru_6_8_G1h", edits =>
                edits.ToiletUse_G1h_ValidValues);
        }

        /// <summary>
        /// Registers only the G1i valid-values rule under IRRS_0_thru_6_8_G1i.
        /// </summary>
        private void BedMobility(IEdits parent)
        {
            EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0_thru_6_8_G1i", edits =>
                edits.BedMobility_G1i_ValidValues);
        }

        /// <summary>
        /// Registers only the G1j valid-values rule under IRRS_0_thru_6_8_G1j. This ends the
        /// single-key G1 run.
        /// </summary>
        private void Eating(IEdits parent)
        {
            EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0_thru_6_8_G1j", edits =>
                edits.Eating_G1j_ValidValues);
        }

        /// <summary>
        /// The one method in this file that subscribes both IRRS_0240 and IRRS_0241, after its own
        /// valid-values key IRRS_0_Thru_3_G2a. Each of those two rules is also registered from
        /// either Walking or Locomotion.
        /// </summary>
        private void PrimaryLocomotionMode(IEdits parent)
        {
            EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0_Thru_3_G2a", edits =>
                edits.PrimaryLocomotionMode_G2a_ValidValues);

            EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0240", edits =>              //G2a
                edits.PrimaryModeOfLocomotion_G2a_0240);

            EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0241", edits =>             //G2a
                edits.PrimaryModeOfLocomotion_G2a_0241);

        }

        /// <summary>
        /// Unlike every other method here, its only subscription uses a numbered key, IRRS_0295,
        /// and it registers no valid-values rule for G2b.
        /// </summary>
        private void TimedWalk(IEdits parent)
        {
            EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0295", edits =>               //G2b
                edits.TimedWalk_G2b_0295);
        }
    }
}
