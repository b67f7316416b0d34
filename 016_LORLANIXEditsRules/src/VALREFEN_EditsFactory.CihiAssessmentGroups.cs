/*
 * Registers validation rules on an IEdits parent, one private method per assessed item. Each
 * method calls Subscribe once per rule with a string key, a getter delegate and false. The getters
 * are not run here. Each lambda waits for a VALREFEN_EditMethodsBase and, when invoked, builds a
 * new EditMethodDelegate over that instance's named method, so whoever invokes the getter decides
 * which object does the checking. None of these methods reads or writes a field directly; all of
 * their output goes to the parent through Subscribe, in the order the calls are written. Several
 * keys recur across methods, so one rule can end up attached to many parents.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;
using System;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// Maps an edits instance to one of its edit methods. Registration can therefore name the
    /// method now and bind it to whichever VALREFEN_EditMethodsBase instance is supplied later, not to a
    /// fixed object.
    /// </summary>
    public delegate EditMethodDelegate VALREFENEditMethodGetterDelegate(VALREFEN_EditMethodsBase edits);

    public partial class VALREFEN_EditsFactory : IEditsFactory
    {
        #region CIHI Group 2 Admission

        /// <summary>
        /// Registers the height rules on parent. Each entry pairs a key with a lambda that only
        /// names a method. For example, when the "40A_103000" getter later receives an instance e,
        /// it returns new EditMethodDelegate(e.Height_40A_103000), a delegate that runs that method
        /// on e and on no other instance.
        /// </summary>
        private void Height(IEdits parent)
        {
            Subscribe(parent, "40A_001990", new VALREFENEditMethodGetterDelegate(edits => new EditMethodDelegate(edits.Height_40A_001990)), false);
            Subscribe(parent, "40A_001990", new VALREFENEditMethodGetterDelegate(edits => new EditMethodDelegate(edits.Height_40A_001990)), false);
            Subscribe(parent, "40A_103000", new VALREFENEditMethodGetterDelegate(edits => new EditMethodDelegate(edits.Height_40A_103000)), false);
            Subscribe(parent, "40A_103001", new VALREFENEditMethodGetterDelegate(edits => new EditMethodDelegate(edits.Height_40A_103001)), false);
        }

        /// <summary>
        /// Registers three weight rules under the 40B prefix, in the same shape as Height. The key
        /// is a separate literal and is not built from the method name, so renumbering a rule means
        /// editing both the string and the lambda by hand.
        /// </summary>
        private void Weight(IEdits parent)
        {
            Subscribe(parent, "40B_002000", new VALREFENEditMethodGetterDelegate(edits => new EditMethodDelegate(edits.Weight_40B_002000)), false);
            Subscribe(parent, "40B_104000", new VALREFENEditMethodGetterDelegate(edits => new EditMethodDelegate(edits.Weight_40B_104000)), false);
            Subscribe(parent, "40B_104001", new VALREFENEditMethodGetterDelegate(edits => new EditMethodDelegate(edits.Weight_40B_104001)), false);
        }

        /// <summary>
        /// Registers fourteen rules on one parent, drawn from four method families:
        /// DiagnosticConditionCode, TransferDeathCondition, RehabilitationClientGroup and
        /// HealthConditionReason. Calls run top to bottom, so the parent receives them in this
        /// order.
        /// </summary>
        private void DiagCode(IEdits parent)
        {
            Subscribe(parent, "000023", new VALREFENEditMethodGetterDelegate(edits => new EditMethodDelegate(edits.DiagnosticConditionCode_000023)), false);
            // Keys and method suffixes do not always match. "80_000780" binds
            // DiagnosticConditionCode_000780, which has no 80 in its name, while "80_005000" binds
            // DiagnosticConditionCode_80_005000. To trace a rule, search for the key string rather
            // than the method name.
            Subscribe(parent, "80_000780", new VALREFENEditMethodGetterDelegate(edits => new EditMethodDelegate(edits.DiagnosticConditionCode_000780)), false);
            Subscribe(parent, "80_005000", new VALREFENEditMethodGetterDelegate(edits => new EditMethodDelegate(edits.DiagnosticConditionCode_80_005000)), false);
            Subscribe(parent, "100001", new VALREFENEditMethodGetterDelegate(edits => new EditMethodDelegate(edits.DiagnosticConditionCode_100001)), false);
            Subscribe(parent, "100002", new VALREFENEditMethodGetterDelegate(edits => new EditMethodDelegate(edits.DiagnosticConditionCode_100002)), false);
            // The three TransferDeathCondition keys all start with 83, and each binds the method
            // carrying that same suffix.
            Subscribe(parent, "83_001240", new VALREFENEditMethodGetterDelegate(edits => new EditMethodDelegate(edits.TransferDeathCondition_83_001240)), false);
            Subscribe(parent, "83_000010", new VALREFENEditMethodGetterDelegate(edits => new EditMethodDelegate(edits.TransferDeathCondition_83_000010)), false);
            Subscribe(parent, "83_001000", new VALREFENEditMethodGetterDelegate(edits => new EditMethodDelegate(edits.TransferDeathCondition_83_001000)), false);
            Subscribe(parent, "34_004000", new VALREFENEditMethodGetterDelegate(edits => new EditMethodDelegate(edits.RehabilitationClientGroup_34_004000)), false);
            Subscribe(parent, "34_010500", new VALREFENEditMethodGetterDelegate(edits => new EditMethodDelegate(edits.RehabilitationClientGroup_34_010500)), false);
            Subscribe(parent, "85_000770", new VALREFENEditMethodGetterDelegate(edits => new EditMethodDelegate(edits.HealthConditionReason_85_000770)), false);
            // These keys are words rather than numbers. "Main", "DuplicateMain" and
            // "DuplicateTransfer", along with "83_000010", "100001" and "100002", are registered
            // again in DiagType with the same methods. Editing a binding here leaves DiagType's
            // copy unchanged.
            Subscribe(parent, "Main", new VALREFENEditMethodGetterDelegate(edits => new EditMethodDelegate(edits.DiagnosticConditionCode_Main)), false);
            Subscribe(parent, "DuplicateMain", new VALREFENEditMethodGetterDelegate(edits => new EditMethodDelegate(edits.DiagnosticConditionCode_DuplicateMain)), false);
            Subscribe(parent, "DuplicateTransfer", new VALREFENEditMethodGetterDelegate(edits => new EditMethodDelegate(edits.DiagnosticConditionCode_DuplicateTransfer)), false);
        }

        /// <summary>
        /// Registers six keys, each one also registered by DiagCode with the identical method, but
        /// in a different order: "83_000010" comes first here and "100001"/"100002" come last.
        /// </summary>
        private void DiagType(IEdits parent)
        {
            Subscribe(parent, "83_000010", new VALREFENEditMethodGetterDelegate(edits => new EditMethodDelegate(edits.TransferDeathCondition_83_000010)), false);
            Subscribe(parent, "Main", new VALREFENEditMethodGetterDelegate(edits => new EditMethodDelegate(edits.DiagnosticConditionCode_Main)), false);
            Subscribe(parent, "DuplicateMain", new VALREFENEditMethodGetterDelegate(edits => new EditMethodDelegate(edits.DiagnosticConditionCode_DuplicateMain)), false);
            Subscribe(parent, "DuplicateTransfer", new VALREFENEditMethodGetterDelegate(edits => new EditMethodDelegate(edits.DiagnosticConditionCode_DuplicateTransfer)), false);
            Subscribe(parent, "100001", new VALREFENEditMethodGetterDelegate(edits => new EditMethodDelegate(edits.DiagnosticConditionCode_100001)), false);
            Subscribe(parent, "100002", new VALREFENEditMethodGetterDelegate(edits => new EditMethodDelegate(edits.DiagnosticConditionCode_100002)), false);
        }

        /// <summary>
        /// Registers three intervention rules under the 86 prefix. Each lambda binds the
        /// Intervention method whose suffix equals its key.
        /// </summary>
        private void IntervCode(IEdits parent)
        {
            Subscribe(parent, "86_001850", new VALREFENEditMethodGetterDelegate(edits => new EditMethodDelegate(edits.Intervention_86_001850)), false);
            Subscribe(parent, "86_000023", new VALREFENEditMethodGetterDelegate(edits => new EditMethodDelegate(edits.Intervention_86_000023)), false);
            Subscribe(parent, "86_001860", new VALREFENEditMethodGetterDelegate(edits => new EditMethodDelegate(edits.Intervention_86_001860)), false);
        }

        #endregion

        #region CIHI Group 4 Soiling ADL

        /// <summary>
        /// Eating sets the pattern followed by every method in this region. It registers three
        /// rules whose keys share the item prefix (41 here) and end in 000020, 000021 and 001610,
        /// each bound to the method with that same suffix.
        /// </summary>
        private void Eating(IEdits parent)
        {
            Subscribe(parent, "41_000020", new VALREFENEditMethodGetterDelegate(edits => new EditMethodDelegate(edits.Eating_41_000020)), false);
            Subscribe(parent, "41_000021", new VALREFENEditMethodGetterDelegate(edits => new EditMethodDelegate(edits.Eating_41_000021)), false);
            Subscribe(parent, "41_001610", new VALREFENEditMethodGetterDelegate(edits => new EditMethodDelegate(edits.Eating_41_001610)), false);
        }

        /// <summary>
        /// Registers the three grooming rules under prefix 42. Nothing is shared between these
        /// registrations except parent; each getter is a separate lambda.
        /// </summary>
        private void Grooming(IEdits parent)
        {
            Subscribe(parent, "42_000020", new VALREFENEditMethodGetterDelegate(edits => new EditMethodDelegate(edits.Grooming_42_000020)), false);
            Subscribe(parent, "42_000021", new VALREFENEditMethodGetterDelegate(edits => new EditMethodDelegate(edits.Grooming_42_000021)), false);
            Subscribe(parent, "42_001610", new VALREFENEditMethodGetterDelegate(edits => new EditMethodDelegate(edits.Grooming_42_001610)), false);
        }

        /// <summary>
        /// Registers the bathing rules under prefix 43. When invoked with an instance e, the
        /// "43_001610" getter yields new EditMethodDelegate(e.Bathing_43_001610).
        /// </summary>
        private void Bathing(IEdits parent)
        {
            Subscribe(parent, "43_000020", new VALREFENEditMethodGetterDelegate(edits => new EditMethodDelegate(edits.Bathing_43_000020)), false);
            Subscribe(parent, "43_000021", new VALREFENEditMethodGetterDelegate(edits => new EditMethodDelegate(edits.Bathing_43_000021)), false);
            Subscribe(parent, "43_001610", new VALREFENEditMethodGetterDelegate(edits => new EditMethodDelegate(edits.Bathing_43_001610)), false);
        }

        /// <summary>
        /// Registers rules under prefix 44. The bound methods are named DressingUpperBody_*, not
        /// DressUpper_*, so the registering method and the rule methods do not share a name.
        /// </summary>
        private void DressUpper(IEdits parent)
        {
            Subscribe(parent, "44_000020", new VALREFENEditMethodGetterDelegate(edits => new EditMethodDelegate(edits.DressingUpperBody_44_000020)), false);
            Subscribe(parent, "44_000021", new VALREFENEditMethodGetterDelegate(edits => new EditMethodDelegate(edits.DressingUpperBody_44_000021)), false);
            Subscribe(parent, "44_001610", new VALREFENEditMethodGetterDelegate(edits => new EditMethodDelegate(edits.DressingUpperBody_44_001610)), false);
        }

        /// <summary>
        /// Registers rules under prefix 45, bound to the DressingLowerBody_* methods. It follows
        /// the same three-suffix pattern as DressUpper.
        /// </summary>
        private void DressLower(IEdits parent)
        {
            Subscribe(parent, "45_000020", new VALREFENEditMethodGetterDelegate(edits => new EditMethodDelegate(edits.DressingLowerBody_45_000020)), false);
            Subscribe(parent, "45_000021", new VALREFENEditMethodGetterDelegate(edits => new EditMethodDelegate(edits.DressingLowerBody_45_000021)), false);
            Subscribe(parent, "45_001610", new VALREFENEditMethodGetterDelegate(edits => new EditMethodDelegate(edits.DressingLowerBody_45_001610)), false);
        }

        /// <summary>
        /// Registers toileting rules under prefix 46. These are separate from the toilet transfer
        /// rules under prefix 50 in ToiletTransfer.
        /// </summary>
        private void Toileting(IEdits parent)
        {
            Subscribe(parent, "46_000020", new VALREFENEditMethodGetterDelegate(edits => new EditMethodDelegate(edits.Toileting_46_000020)), false);
            Subscribe(parent, "46_000021", new VALREFENEditMethodGetterDelegate(edits => new EditMethodDelegate(edits.Toileting_46_000021)), false);
            Subscribe(parent, "46_001610", new VALREFENEditMethodGetterDelegate(edits => new EditMethodDelegate(edits.Toileting_46_001610)), false);
        }

        /// <summary>
        /// Registers rules under prefix 47, bound to the BladderManagement_* methods with matching
        /// suffixes.
        /// </summary>
        private void Bladder(IEdits parent)
        {
            Subscribe(parent, "47_000020", new VALREFENEditMethodGetterDelegate(edits => new EditMethodDelegate(edits.BladderManagement_47_000020)), false);
            Subscribe(parent, "47_000021", new VALREFENEditMethodGetterDelegate(edits => new EditMethodDelegate(edits.BladderManagement_47_000021)), false);
            Subscribe(parent, "47_001610", new VALREFENEditMethodGetterDelegate(edits => new EditMethodDelegate(edits.BladderManagement_47_001610)), false);
        }

        /// <summary>
        /// Registers rules under prefix 48, bound to the BowelManagement_* methods with matching
        /// suffixes.
        /// </summary>
        private void Bowel(IEdits parent)
        {
            Subscribe(parent, "48_000020", new VALREFENEditMethodGetterDelegate(edits => new EditMethodDelegate(edits.BowelManagement_48_000020)), false);
            Subscribe(parent, "48_000021", new VALREFENEditMethodGetterDelegate(edits => new EditMethodDelegate(edits.BowelManagement_48_000021)), false);
            Subscribe(parent, "48_001610", new VALREFENEditMethodGetterDelegate(edits => new EditMethodDelegate(edits.BowelManagement_48_001610)), false);
        }

        #endregion

        #region CIHI Group 5 Mobility

        /// <summary>
        /// Begins the mobility items, which keep the three-suffix pattern. Prefix 49 binds the
        /// BedChairWheelchairTransfers_* methods.
        /// </summary>
        private void BedTransfer(IEdits parent)
        {
            Subscribe(parent, "49_000020", new VALREFENEditMethodGetterDelegate(edits => new EditMethodDelegate(edits.BedChairWheelchairTransfers_49_000020)), false);
            Subscribe(parent, "49_000021", new VALREFENEditMethodGetterDelegate(edits => new EditMethodDelegate(edits.BedChairWheelchairTransfers_49_000021)), false);
            Subscribe(parent, "49_001610", new VALREFENEditMethodGetterDelegate(edits => new EditMethodDelegate(edits.BedChairWheelchairTransfers_49_001610)), false);
        }

        /// <summary>
        /// Registers rules under prefix 50, bound to the ToiletTransfers_* methods.
        /// </summary>
        private void ToiletTransfer(IEdits parent)
        {
            Subscribe(parent, "50_000020", new VALREFENEditMethodGetterDelegate(edits => new EditMethodDelegate(edits.ToiletTransfers_50_000020)), false);
            Subscribe(parent, "50_000021", new VALREFENEditMethodGetterDelegate(edits => new EditMethodDelegate(edits.ToiletTransfers_50_000021)), false);
            Subscribe(parent, "50_001610", new VALREFENEditMethodGetterDelegate(edits => new EditMethodDelegate(edits.ToiletTransfers_50_001610)), false);
        }

        /// <summary>
        /// Registers rules under prefix 51. The bound methods are named TubShowerTransfers_*, which
        /// differs from this method's name.
        /// </summary>
        private void ShowerTransfer(IEdits parent)
        {
            Subscribe(parent, "51_000020", new VALREFENEditMethodGetterDelegate(edits => new EditMethodDelegate(edits.TubShowerTransfers_51_000020)), false);
            Subscribe(parent, "51_000021", new VALREFENEditMethodGetterDelegate(edits => new EditMethodDelegate(edits.TubShowerTransfers_51_000021)), false);
            Subscribe(parent, "51_001610", new VALREFENEditMethodGetterDelegate(edits => new EditMethodDelegate(edits.TubShowerTransfers_51_001610)), false);
        }

        /// <summary>
        /// Registers rules under prefix 52B. WalkMode uses 52A, so the letter after the item number
        /// is the only thing separating the two sets of keys.
        /// </summary>
        private void Walk(IEdits parent)
        {
            Subscribe(parent, "52B_000020", new VALREFENEditMethodGetterDelegate(edits => new EditMethodDelegate(edits.WalkWheelchair_52B_000020)), false);
            Subscribe(parent, "52B_000021", new VALREFENEditMethodGetterDelegate(edits => new EditMethodDelegate(edits.WalkWheelchair_52B_000021)), false);
            Subscribe(parent, "52B_001610", new VALREFENEditMethodGetterDelegate(edits => new EditMethodDelegate(edits.WalkWheelchair_52B_001610)), false);
        }

        /// <summary>
        /// Departs from the usual pattern in two ways. The middle key ends in 000022 rather than
        /// 000021, and a fourth registration is added.
        /// </summary>
        private void WalkMode(IEdits parent)
        {
            Subscribe(parent, "52A_000020", new VALREFENEditMethodGetterDelegate(edits => new EditMethodDelegate(edits.WalkWheelchairMode_52A_000020)), false);
            Subscribe(parent, "52A_000022", new VALREFENEditMethodGetterDelegate(edits => new EditMethodDelegate(edits.WalkWheelchairMode_52A_000022)), false);
            Subscribe(parent, "52A_001610", new VALREFENEditMethodGetterDelegate(edits => new EditMethodDelegate(edits.WalkWheelchairMode_52A_001610)), false);
            // This key contains a letter, and it binds WalkWheelchairMode_52A, the one method in
            // this group with no numeric suffix. The key therefore cannot be read off the method
            // name.
            Subscribe(parent, "52A_00220X", new VALREFENEditMethodGetterDelegate(edits => new EditMethodDelegate(edits.WalkWheelchairMode_52A)), false);
        }

        /// <summary>
        /// Registers rules under prefix 53. This is the last mobility item and follows the
        /// three-suffix pattern.
        /// </summary>
        private void Stairs(IEdits parent)
        {
            Subscribe(parent, "53_000020", new VALREFENEditMethodGetterDelegate(edits => new EditMethodDelegate(edits.Stairs_53_000020)), false);
            Subscribe(parent, "53_000021", new VALREFENEditMethodGetterDelegate(edits => new EditMethodDelegate(edits.Stairs_53_000021)), false);
            Subscribe(parent, "53_001610", new VALREFENEditMethodGetterDelegate(edits => new EditMethodDelegate(edits.Stairs_53_001610)), false);
        }
        #endregion

        #region CIHI Group 6 Cognitive

        /// <summary>
        /// Registers the three comprehension rules under prefix 54B, then the two
        /// GlassesHearingFlag rules on the same parent.
        /// </summary>
        private void Comprehension(IEdits parent)
        {
            Subscribe(parent, "54B_000020", new VALREFENEditMethodGetterDelegate(edits => new EditMethodDelegate(edits.Comprehension_54B_000020)), false);
            Subscribe(parent, "54B_000021", new VALREFENEditMethodGetterDelegate(edits => new EditMethodDelegate(edits.Comprehension_54B_000021)), false);
            Subscribe(parent, "54B_001610", new VALREFENEditMethodGetterDelegate(edits => new EditMethodDelegate(edits.Comprehension_54B_001610)), false);
            // The two GlassesHearingFlag keys are also registered by Expression, SocialInteract,
            // ProblemSolve, Memory and GlassHear, each on its own parent. A change to either
            // binding has to be repeated in all six methods for them to stay alike.
            Subscribe(parent, "79_000010", new VALREFENEditMethodGetterDelegate(edits => new EditMethodDelegate(edits.GlassesHearingFlag_79_000010)), false);
            Subscribe(parent, "79_002010", new VALREFENEditMethodGetterDelegate(edits => new EditMethodDelegate(edits.GlassesHearingFlag_79_002010)), false);
        }

        /// <summary>
        /// Like WalkMode, this uses 000022 for the middle key. Unlike Comprehension, it registers
        /// no GlassesHearingFlag rules.
        /// </summary>
        private void ComprehensionMode(IEdits parent)
        {
            Subscribe(parent, "54A_000020", new VALREFENEditMethodGetterDelegate(edits => new EditMethodDelegate(edits.ComprehensionMode_54A_000020)), false);
            Subscribe(parent, "54A_000022", new VALREFENEditMethodGetterDelegate(edits => new EditMethodDelegate(edits.ComprehensionMode_54A_000022)), false);
            Subscribe(parent, "54A_001610", new VALREFENEditMethodGetterDelegate(edits => new EditMethodDelegate(edits.ComprehensionMode_54A_001610)), false);
        }

        /// <summary>
        /// Registers rules under prefix 55B, plus the shared GlassesHearingFlag pair, in the same
        /// layout as Comprehension.
        /// </summary>
        private void Expression(IEdits parent)
        {
            Subscribe(parent, "55B_000020", new VALREFENEditMethodGetterDelegate(edits => new EditMethodDelegate(edits.Expression_55B_000020)), false);
            Subscribe(parent, "55B_000021", new VALREFENEditMethodGetterDelegate(edits => new EditMethodDelegate(edits.Expression_55B_000021)), false);
            Subscribe(parent, "55B_001610", new VALREFENEditMethodGetterDelegate(edits => new EditMethodDelegate(edits.Expression_55B_001610)), false);
            Subscribe(parent, "79_000010", new VALREFENEditMethodGetterDelegate(edits => new EditMethodDelegate(edits.GlassesHearingFlag_79_000010)), false);
            Subscribe(parent, "79_002010", new VALREFENEditMethodGetterDelegate(edits => new EditMethodDelegate(edits.GlassesHearingFlag_79_002010)), false);
        }

        /// <summary>
        /// Registers rules under prefix 55A, with 000022 in place of 000021 and no
        /// GlassesHearingFlag rules, mirroring ComprehensionMode.
        /// </summary>
        private void ExpressionMode(IEdits parent)
        {
            Subscribe(parent, "55A_000020", new VALREFENEditMethodGetterDelegate(edits => new EditMethodDelegate(edits.ExpressionMode_55A_000020)), false);
            Subscribe(parent, "55A_000022", new VALREFENEditMethodGetterDelegate(edits => new EditMethodDelegate(edits.ExpressionMode_55A_000022)), false);
            Subscribe(parent, "55A_001610", new VALREFENEditMethodGetterDelegate(edits => new EditMethodDelegate(edits.ExpressionMode_55A_001610)), false);
        }

        /// <summary>
        /// Registers rules under prefix 56, bound to the SocialInteraction_* methods, followed by
        /// the shared GlassesHearingFlag pair.
        /// </summary>
        private void SocialInteract(IEdits parent)
        {
            Subscribe(parent, "56_000020", new VALREFENEditMethodGetterDelegate(edits => new EditMethodDelegate(edits.SocialInteraction_56_000020)), false);
            Subscribe(parent, "56_000021", new VALREFENEditMethodGetterDelegate(edits => new EditMethodDelegate(edits.SocialInteraction_56_000021)), false);
            Subscribe(parent, "56_001610", new VALREFENEditMethodGetterDelegate(edits => new EditMethodDelegate(edits.SocialInteraction_56_001610)), false);
            Subscribe(parent, "79_000010", new VALREFENEditMethodGetterDelegate(edits => new EditMethodDelegate(edits.GlassesHearingFlag_79_000010)), false);
            Subscribe(parent, "79_002010", new VALREFENEditMethodGetterDelegate(edits => new EditMethodDelegate(edits.GlassesHearingFlag_79_002010)), false);
        }

        /// <summary>
        /// Registers rules under prefix 57, bound to the ProblemSolving_* methods, followed by the
        /// shared GlassesHearingFlag pair.
        /// </summary>
        private void ProblemSolve(IEdits parent)
        {
            Subscribe(parent, "57_000020", new VALREFENEditMethodGetterDelegate(edits => new EditMethodDelegate(edits.ProblemSolving_57_000020)), false);
            Subscribe(parent, "57_000021", new VALREFENEditMethodGetterDelegate(edits => new EditMethodDelegate(edits.ProblemSolving_57_000021)), false);
            Subscribe(parent, "57_001610", new VALREFENEditMethodGetterDelegate(edits => new EditMethodDelegate(edits.ProblemSolving_57_001610)), false);
            Subscribe(parent, "79_000010", new VALREFENEditMethodGetterDelegate(edits => new EditMethodDelegate(edits.GlassesHearingFlag_79_000010)), false);
            Subscribe(parent, "79_002010", new VALREFENEditMethodGetterDelegate(edits => new EditMethodDelegate(edits.GlassesHearingFlag_79_002010)), false);
        }

        /// <summary>
        /// Registers rules under prefix 58, followed by the shared GlassesHearingFlag pair. This is
        /// the last method that adds that pair after its own three keys.
        /// </summary>
        private void Memory(IEdits parent)
        {
            Subscribe(parent, "58_000020", new VALREFENEditMethodGetterDelegate(edits => new EditMethodDelegate(edits.Memory_58_000020)), false);
            Subscribe(parent, "58_000021", new VALREFENEditMethodGetterDelegate(edits => new EditMethodDelegate(edits.Memory_58_000021)), false);
            Subscribe(parent, "58_001610", new VALREFENEditMethodGetterDelegate(edits => new EditMethodDelegate(edits.Memory_58_001610)), false);
            Subscribe(parent, "79_000010", new VALREFENEditMethodGetterDelegate(edits => new EditMethodDelegate(edits.GlassesHearingFlag_79_000010)), false);
            Subscribe(parent, "79_002010", new VALREFENEditMethodGetterDelegate(edits => new EditMethodDelegate(edits.GlassesHearingFlag_79_002010)), false);
        }

        #endregion

        #region CIHI Group 7 Pain

        /// <summary>
        /// Each of the three pain methods registers two keys: 000020 plus one other number. All of
        /// them bind ImpactOfPain_* methods, with the letter after 59 (A, B or C) telling them
        /// apart.
        /// </summary>
        private void PainPresence(IEdits parent)
        {
            Subscribe(parent, "59A_000020", new VALREFENEditMethodGetterDelegate(edits => new EditMethodDelegate(edits.ImpactOfPain_59A_000020)), false);
            Subscribe(parent, "59A_001500", new VALREFENEditMethodGetterDelegate(edits => new EditMethodDelegate(edits.ImpactOfPain_59A_001500)), false);
        }

        /// <summary>
        /// Registers the 59B pair. The second key ends in 001260 and binds ImpactOfPain_59B_001260.
        /// </summary>
        private void PainIntensity(IEdits parent)
        {
            Subscribe(parent, "59B_000020", new VALREFENEditMethodGetterDelegate(edits => new EditMethodDelegate(edits.ImpactOfPain_59B_000020)), false);
            Subscribe(parent, "59B_001260", new VALREFENEditMethodGetterDelegate(edits => new EditMethodDelegate(edits.ImpactOfPain_59B_001260)), false);
        }

        /// <summary>
        /// Registers the 59C pair. The second key ends in 001270 and binds ImpactOfPain_59C_001270.
        /// </summary>
        private void PainImpact(IEdits parent)
        {
            Subscribe(parent, "59C_000020", new VALREFENEditMethodGetterDelegate(edits => new EditMethodDelegate(edits.ImpactOfPain_59C_000020)), false);
            Subscribe(parent, "59C_001270", new VALREFENEditMethodGetterDelegate(edits => new EditMethodDelegate(edits.ImpactOfPain_59C_001270)), false);
        }

        /// <summary>
        /// Registers a single rule, keyed 60_000020.
        /// </summary>
        private void MealPreparation(IEdits parent)
        {
            Subscribe(parent, "60_000020", new VALREFENEditMethodGetterDelegate(edits => new EditMethodDelegate(edits.MealPreparation_60_000020)), false);
        }

        /// <summary>
        /// Registers a single rule, keyed 61_000020, bound to LightHousework_61_000020.
        /// </summary>
        private void HouseWorkLight(IEdits parent)
        {
            Subscribe(parent, "61_000020", new VALREFENEditMethodGetterDelegate(edits => new EditMethodDelegate(edits.LightHousework_61_000020)), false);
        }

        /// <summary>
        /// Registers a single rule, keyed 62_000020, bound to HeavyHousework_62_000020.
        /// </summary>
        private void HouseWorkHeavy(IEdits parent)
        {
            Subscribe(parent, "62_000020", new VALREFENEditMethodGetterDelegate(edits => new EditMethodDelegate(edits.HeavyHousework_62_000020)), false);
        }

        /// <summary>
        /// Registers one rule whose key ends in 001710, with no 000020 companion, bound to
        /// PresenceOfCognitiveCommunication_63_001710.
        /// </summary>
        private void ImpairmentPresence(IEdits parent)
        {
            Subscribe(parent, "63_001710", new VALREFENEditMethodGetterDelegate(edits => new EditMethodDelegate(edits.PresenceOfCognitiveCommunication_63_001710)), false);
        }

        /// <summary>
        /// GlassHear is the only method here that registers "79_000020". It does so before the
        /// shared GlassesHearingFlag pair.
        /// </summary>
        private void GlassHear(IEdits parent)
        {
            Subscribe(parent, "79_000020", new VALREFENEditMethodGetterDelegate(edits => new EditMethodDelegate(edits.GlassesHearingFlag_79_000020)), false);
            Subscribe(parent, "79_000010", new VALREFENEditMethodGetterDelegate(edits => new EditMethodDelegate(edits.GlassesHearingFlag_79_000010)), false);
            Subscribe(parent, "79_002010", new VALREFENEditMethodGetterDelegate(edits => new EditMethodDelegate(edits.GlassesHearingFlag_79_002010)), false);
        }

        /// <summary>
        /// Registers two keys, ending in 000020 and 001052, then hands the same parent to
        /// Subscribe_CIHI_CognitiveItems_001610.
        /// </summary>
        private void VerbalCom(IEdits parent)
        {
            Subscribe(parent, "64_000020", new VALREFENEditMethodGetterDelegate(edits => new EditMethodDelegate(edits.Verbal_64_000020)), false);
            Subscribe(parent, "64_001052", new VALREFENEditMethodGetterDelegate(edits => new EditMethodDelegate(edits.Verbal_64_001052)), false);
            // This call comes after the two item-specific rules, so whatever it subscribes reaches
            // parent after them.
            this.Subscribe_CIHI_CognitiveItems_001610(parent);
        }

        /// <summary>
        /// Registers rules under prefix 65, then calls the same helper, matching VerbalCom's
        /// layout.
        /// </summary>
        private void WrittenCom(IEdits parent)
        {
            Subscribe(parent, "65_000020", new VALREFENEditMethodGetterDelegate(edits => new EditMethodDelegate(edits.Written_65_000020)), false);
            Subscribe(parent, "65_001052", new VALREFENEditMethodGetterDelegate(edits => new EditMethodDelegate(edits.Written_65_001052)), false);
            this.Subscribe_CIHI_CognitiveItems_001610(parent);
        }

        /// <summary>
        /// Registers rules under prefix 66, bound to the Auditory_* methods, then calls the shared
        /// helper.
        /// </summary>
        private void AuditoryCom(IEdits parent)
        {
            Subscribe(parent, "66_000020", new VALREFENEditMethodGetterDelegate(edits => new EditMethodDelegate(edits.Auditory_66_000020)), false);
            Subscribe(parent, "66_001052", new VALREFENEditMethodGetterDelegate(edits => new EditMethodDelegate(edits.Auditory_66_001052)), false);
            this.Subscribe_CIHI_CognitiveItems_001610(parent);
        }

        /// <summary>
        /// Registers rules under prefix 67, bound to the Reading_* methods, then calls the shared
        /// helper.
        /// </summary>
        private void ReadingCom(IEdits parent)
        {
            Subscribe(parent, "67_000020", new VALREFENEditMethodGetterDelegate(edits => new EditMethodDelegate(edits.Reading_67_000020)), false);
            Subscribe(parent, "67_001052", new VALREFENEditMethodGetterDelegate(edits => new EditMethodDelegate(edits.Reading_67_001052)), false);
            this.Subscribe_CIHI_CognitiveItems_001610(parent);
        }

        /// <summary>
        /// Registers rules under prefix 68, bound to the Financial_* methods, then calls the shared
        /// helper.
        /// </summary>
        private void FinanceManage(IEdits parent)
        {
            Subscribe(parent, "68_000020", new VALREFENEditMethodGetterDelegate(edits => new EditMethodDelegate(edits.Financial_68_000020)), false);
            Subscribe(parent, "68_001052", new VALREFENEditMethodGetterDelegate(edits => new EditMethodDelegate(edits.Financial_68_001052)), false);
            this.Subscribe_CIHI_CognitiveItems_001610(parent);
        }

        /// <summary>
        /// Registers rules under prefix 69, then calls the shared helper. This is the last of the
        /// six methods that end with Subscribe_CIHI_CognitiveItems_001610.
        /// </summary>
        private void Orientation(IEdits parent)
        {
            Subscribe(parent, "69_000020", new VALREFENEditMethodGetterDelegate(edits => new EditMethodDelegate(edits.Orientation_69_000020)), false);
            Subscribe(parent, "69_001052", new VALREFENEditMethodGetterDelegate(edits => new EditMethodDelegate(edits.Orientation_69_001052)), false);
            this.Subscribe_CIHI_CognitiveItems_001610(parent);
        }

        #endregion
    }
}
