/*
 * Builds a family of rule sets, each a class derived from cStates whose constructor passes the
 * given IModule into a new rule object for every Include call, always with false as the second
 * argument. Each class is named after one of the rules it includes, and in every class except the
 * walk set that rule carries an S marker. Several sets name each other's rules, such as discharge
 * reason and referred-to, client group and ASIA scale, or diagnostic code and type, while other
 * links run one way only. The functional-assessment sets repeat one long ordered list and differ
 * mainly in where the marker sits. A change to that list has to be copied into every set that
 * carries it. The classes hold no fields of their own, so everything they contribute passes
 * through Include.
 */
using System.Windows.Forms;
using LORLANIX.ClassInterfaces;
using System.Data.SqlTypes;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// The widest set here. Besides the discharge-reason rule it gathers the Living rules, support
    /// and provider type, referral, the Paid, UnPaid and Student rules, the RP_ rules, the
    /// ready-for-discharge date, housework, communication, finance, orientation, health status,
    /// height, weight and pain.
    /// </summary>
    public class VALREFEN_DischReason_States : cStates
    {
        /// <summary>
        /// Takes the module once and hands the same module to every rule it builds, so all of this
        /// set's rules are tied to one module instance.
        /// </summary>
        public VALREFEN_DischReason_States(IModule module)
        {
            //DischargeStates
            Include(new VALREFEN_DischReason(module, false)); //S
            // Nine Living rules run from spouse to acute, and the setting rule then closes that
            // run.
            Include(new VALREFEN_LivingSpouse(module, false));
            Include(new VALREFEN_LivingFamily(module, false));
            Include(new VALREFEN_LivingUnPaid(module, false));
            Include(new VALREFEN_LivingPaid(module, false));
            Include(new VALREFEN_LivingAlone(module, false));
            Include(new VALREFEN_LivingHospital(module, false));
            Include(new VALREFEN_LivingOther(module, false));
            Include(new VALREFEN_LivingTemp(module, false));
            Include(new VALREFEN_LivingAcute(module, false));
            Include(new VALREFEN_LivingSetting(module, false));//A&T
            Include(new VALREFEN_InformalSupport(module, false));//family
            Include(new VALREFEN_ProviderType(module, false));//Independent
            // VALREFEN_ReferredTo_States includes the discharge-reason rule in turn. A change to either
            // field therefore re-checks the other.
            Include(new VALREFEN_ReferredTo(module, false));
            // Paid, UnPaid and Student each appear as a FullTime, PartTime, Adjusted triple in
            // that order: 3 × 3 = 9 rules. UnEmployed, the two Retired rules and VocationNone
            // follow, 13 in all.
            Include(new VALREFEN_PaidFullTime(module, false));
            Include(new VALREFEN_PaidPartTime(module, false));
            Include(new VALREFEN_PaidAdjusted(module, false));
            Include(new VALREFEN_UnPaidFullTime(module, false));
            Include(new VALREFEN_UnPaidPartTime(module, false));
            Include(new VALREFEN_UnPaidAdjusted(module, false));
            Include(new VALREFEN_StudentFullTime(module, false));
            Include(new VALREFEN_StudentPartTime(module, false));
            Include(new VALREFEN_StudentAdjusted(module, false));
            Include(new VALREFEN_UnEmployed(module, false));
            Include(new VALREFEN_RetiredAge(module, false));
            Include(new VALREFEN_RetiredDisable(module, false));
            Include(new VALREFEN_VocationNone(module, false));//Employment
            // The RP_ rules, ten in all: ProvincePlan, PELRARO_WSIB and OtherProvince, three Fed_
            // rules, two Canada rules, OtherSelf, and ProvinceDefinition last.
            Include(new VALREFEN_RP_ProvincePlan(module, false));
            Include(new VALREFEN_RP_PELRARO_WSIB(module, false));
            Include(new VALREFEN_RP_OtherProvince(module, false));
            Include(new VALREFEN_RP_Fed_DVA(module, false));
            Include(new VALREFEN_RP_Fed_FNIHB(module, false));
            Include(new VALREFEN_RP_Fed_Other(module, false));
            Include(new VALREFEN_RP_CanadaSelf(module, false));
            Include(new VALREFEN_RP_CanadaInsure(module, false));
            Include(new VALREFEN_RP_OtherSelf(module, false));
            Include(new VALREFEN_RP_ProvinceDefinition(module, false));//RubOut
            Include(new VALREFEN_ProviderType(module, false));
            Include(new VALREFEN_DateReadyDischarge(module, false)); //ZERO_ZERO
            // Instrumental-activity rules come first. The communication, finance and orientation
            // rules after them form a block that also appears in VALREFEN_ClientGroup_States and in the
            // comprehension, expression, social, problem-solving and memory sets. A rule added to
            // that block has to be added to every set that lists it.
            Include(new VALREFEN_MealPreparation(module, false));
            Include(new VALREFEN_HouseWorkLight(module, false));
            Include(new VALREFEN_HouseWorkHeavy(module, false));//IADLs
            // These four Com rules, with finance and orientation after them, make up the six-rule
            // block. It keeps this exact order in every set that carries it.
            Include(new VALREFEN_VerbalCom(module, false));
            Include(new VALREFEN_WrittenCom(module, false));
            Include(new VALREFEN_AuditoryCom(module, false));
            Include(new VALREFEN_ReadingCom(module, false));
            Include(new VALREFEN_FinanceManage(module, false));//Performance
            Include(new VALREFEN_Orientation(module, false));//Cognition
            // Health status follows the block here. Unlike the client-group set and most
            // comprehension-type sets, this set carries no GlassHear rule after the block.
            Include(new VALREFEN_HealthStatRespondent(module, false));
            Include(new VALREFEN_HealthStatus(module, false));//IHS
            // Height and Weight are included in this set only.
            Include(new VALREFEN_Height(module, false));
            Include(new VALREFEN_Weight(module, false));//Measures
            // All three pain rules, in the same order used by VALREFEN_PainImpact_States and
            // VALREFEN_PainIntensity_States.
            Include(new VALREFEN_PainPresence(module, false));
            Include(new VALREFEN_PainIntensity(module, false));
            Include(new VALREFEN_PainImpact(module, false));
        }
    }
    /// <summary>
    /// Four rules: referred-to, discharge reason, referred-to province and facility number. Apart
    /// from the discharge-reason set itself, this is the only set that lists the discharge-reason
    /// rule.
    /// </summary>
    public class VALREFEN_ReferredTo_States : cStates
    {
        /// <summary>
        /// Of the three referral sets, only this one reaches the discharge-reason rule. The
        /// province and facility-number sets stop at the referred-to rule.
        /// </summary>
        public VALREFEN_ReferredTo_States(IModule module)
        {
            Include(new VALREFEN_ReferredTo(module, false)); //S
            Include(new VALREFEN_DischReason(module, false));
            Include(new VALREFEN_ReferredToProvince(module, false));
            Include(new VALREFEN_ReferredToFacilityNumber(module, false));
        }
    }
    /// <summary>
    /// Lists both referred-to and facility number, so all three referral rules appear together
    /// here. The facility-number set lists only itself and referred-to.
    /// </summary>
    public class VALREFEN_ReferredProvince_States : cStates
    {
        public VALREFEN_ReferredProvince_States(IModule module)
        {
            // Marked rule first, then the other two referral rules in the order the referred-to
            // set uses.
            Include(new VALREFEN_ReferredToProvince(module, false)); //S
            Include(new VALREFEN_ReferredTo(module, false));
            Include(new VALREFEN_ReferredToFacilityNumber(module, false));
        }
    }
    /// <summary>
    /// Holds two rules, the marked facility-number rule and referred-to. The province rule is
    /// absent, though the province set lists facility number.
    /// </summary>
    public class VALREFEN_ReferredToFacilityNumber_States : cStates
    {
        public VALREFEN_ReferredToFacilityNumber_States(IModule module)
        {
            Include(new VALREFEN_ReferredToFacilityNumber(module, false)); //S
            Include(new VALREFEN_ReferredTo(module, false));
        }
    }
    /// <summary>
    /// Fifteen rules: 1 client group + 1 ASIA scale + 6 in the communication, finance and
    /// orientation block + 1 GlassHear + 6 TherapyTime = 15.
    /// </summary>
    public class VALREFEN_ClientGroup_States : cStates
    {
        public VALREFEN_ClientGroup_States(IModule module)
        {
            Include(new VALREFEN_ClientGroup(module, false)); //S

            // VALREFEN_ASIAScale_States lists the client-group rule, so the scale and the client group
            // re-check each other.
            Include(new VALREFEN_ASIAScale(module, false));

            // Same six-rule block, in the same order, as in the discharge-reason and
            // comprehension-type sets.
            Include(new VALREFEN_VerbalCom(module, false));
            Include(new VALREFEN_WrittenCom(module, false));
            Include(new VALREFEN_AuditoryCom(module, false));
            Include(new VALREFEN_ReadingCom(module, false));
            Include(new VALREFEN_FinanceManage(module, false));
            Include(new VALREFEN_Orientation(module, false));

            // GlassHear follows the block here, as it does in most comprehension-type sets.
            Include(new VALREFEN_GlassHear(module, false));

            // The six TherapyTime rules, OT, PT, SLP, OTA, PTA and CDA, appear in no other set
            // here.
            Include(new VALREFEN_TherapyTimeOT(module, false));
            Include(new VALREFEN_TherapyTimePT(module, false));
            Include(new VALREFEN_TherapyTimeSLP(module, false));
            Include(new VALREFEN_TherapyTimeOTA(module, false));
            Include(new VALREFEN_TherapyTimePTA(module, false));
            Include(new VALREFEN_TherapyTimeCDA(module, false));
        }
    }
    /// <summary>
    /// Two rules. The client-group rule is listed before the marked ASIA scale rule, so here the
    /// named rule is not first.
    /// </summary>
    public class VALREFEN_ASIAScale_States : cStates
    {
        public VALREFEN_ASIAScale_States(IModule module)
        {
            Include(new VALREFEN_ClientGroup(module, false));

            Include(new VALREFEN_ASIAScale(module, false)); //S
        }
    }
    /// <summary>
    /// Code, type and client group. The client-group set does not list the code rule, so as far as
    /// these lists go this link runs from code to client group only.
    /// </summary>
    public class VALREFEN_DiagnosticCode_States : cStates
    {
        public VALREFEN_DiagnosticCode_States(IModule module)
        {
            // The type rule comes right after the marked code rule, and the type set lists the
            // code rule in return.
            Include(new VALREFEN_DiagnosticCode(module, false)); //S
            Include(new VALREFEN_DiagnosticType(module, false));
            Include(new VALREFEN_ClientGroup(module, false));
        }
    }

    /// <summary>
    /// Lists the code rule, which makes code and type mutual. It leaves out client group and
    /// condition code.
    /// </summary>
    public class VALREFEN_DiagnosticType_States : cStates
    {
        public VALREFEN_DiagnosticType_States(IModule module)
        {
            Include(new VALREFEN_DiagnosticType(module, false)); //S
            Include(new VALREFEN_DiagnosticCode(module, false));
        }
    }

    /// <summary>
    /// A condition-code change re-checks the diagnostic type. VALREFEN_DiagnosticType_States does not
    /// list the condition-code rule, so the link runs only from condition code to type.
    /// </summary>
    public class VALREFEN_DiagnosticConditionCode_States : cStates
    {
        public VALREFEN_DiagnosticConditionCode_States(IModule module)
        {
            // Built like the code set without client group: the marked rule first, then the type
            // rule.
            Include(new VALREFEN_DiagnosticConditionCode(module, false)); //S
            Include(new VALREFEN_DiagnosticType(module, false));
        }
    }

    /// <summary>
    /// Twenty-one rules in two runs: fourteen from eating to stairs, then seven from comprehension
    /// mode to memory, 14 + 7 = 21. The same ordered list recurs in the grooming to bed-transfer
    /// sets and in the walk-mode and stairs sets, eleven sets in all, with only the marker moved.
    /// </summary>
    public class VALREFEN_Eating_States : cStates
    {
        public VALREFEN_Eating_States(IModule module)
        {
            // Here the marked rule is also first in the list. In the sibling sets the marker sits
            // at that rule's own position, and the order stays the same.
            Include(new VALREFEN_Eating(module, false)); //S
            Include(new VALREFEN_Grooming(module, false));
            Include(new VALREFEN_Bathing(module, false));
            Include(new VALREFEN_DressUpper(module, false));
            Include(new VALREFEN_DressLower(module, false));
            Include(new VALREFEN_Toileting(module, false));
            Include(new VALREFEN_Bladder(module, false));
            Include(new VALREFEN_Bowel(module, false));
            Include(new VALREFEN_BedTransfer(module, false));
            Include(new VALREFEN_ToiletTransfer(module, false));
            Include(new VALREFEN_ShowerTransfer(module, false));
            Include(new VALREFEN_WalkMode(module, false));
            Include(new VALREFEN_Walk(module, false));
            Include(new VALREFEN_Stairs(module, false));

            // In the second run each mode rule sits directly before its partner: comprehension
            // mode before comprehension, expression mode before expression.
            Include(new VALREFEN_ComprehensionMode(module, false));
            Include(new VALREFEN_Comprehension(module, false));
            Include(new VALREFEN_ExpressionMode(module, false));
            Include(new VALREFEN_Expression(module, false));
            Include(new VALREFEN_SocialInteract(module, false));
            Include(new VALREFEN_ProblemSolve(module, false));
            // The list ends at memory. The communication block and GlassHear are not part of this
            // list, unlike the comprehension-type sets, which add them after memory.
            Include(new VALREFEN_Memory(module, false));

        }
    }

    /// <summary>
    /// Same 21 rules as VALREFEN_Eating_States. Only the //S marker moves, here to the grooming rule.
    /// </summary>
    public class VALREFEN_Grooming_States : cStates
    {
        /// <summary>
        /// Each Include creates its own instances, so this set shares no rule objects with the
        /// eating set even though types and order match.
        /// </summary>
        public VALREFEN_Grooming_States(IModule module)
        {
            Include(new VALREFEN_Eating(module, false));
            Include(new VALREFEN_Grooming(module, false)); //S
            Include(new VALREFEN_Bathing(module, false));
            Include(new VALREFEN_DressUpper(module, false));
            Include(new VALREFEN_DressLower(module, false));
            Include(new VALREFEN_Toileting(module, false));
            Include(new VALREFEN_Bladder(module, false));
            Include(new VALREFEN_Bowel(module, false));
            Include(new VALREFEN_BedTransfer(module, false));
            Include(new VALREFEN_ToiletTransfer(module, false));
            Include(new VALREFEN_ShowerTransfer(module, false));
            Include(new VALREFEN_WalkMode(module, false));
            Include(new VALREFEN_Walk(module, false));
            Include(new VALREFEN_Stairs(module, false));

            Include(new VALREFEN_ComprehensionMode(module, false));
            Include(new VALREFEN_Comprehension(module, false));
            Include(new VALREFEN_ExpressionMode(module, false));
            Include(new VALREFEN_Expression(module, false));
            Include(new VALREFEN_SocialInteract(module, false));
            Include(new VALREFEN_ProblemSolve(module, false));
            Include(new VALREFEN_Memory(module, false));
        }
    }


    /// <summary>
    /// One of eleven sets holding the identical twenty-one-rule list. A rule added to that list has
    /// to go into each of them to keep them equal. The marker sits on the third entry.
    /// </summary>
    public class VALREFEN_Bathing_States : cStates
    {
        public VALREFEN_Bathing_States(IModule module)
        {
            Include(new VALREFEN_Eating(module, false));
            Include(new VALREFEN_Grooming(module, false));
            Include(new VALREFEN_Bathing(module, false)); //S
            Include(new VALREFEN_DressUpper(module, false));
            Include(new VALREFEN_DressLower(module, false));
            Include(new VALREFEN_Toileting(module, false));
            Include(new VALREFEN_Bladder(module, false));
            Include(new VALREFEN_Bowel(module, false));
            Include(new VALREFEN_BedTransfer(module, false));
            Include(new VALREFEN_ToiletTransfer(module, false));
            Include(new VALREFEN_ShowerTransfer(module, false));
            Include(new VALREFEN_WalkMode(module, false));
            Include(new VALREFEN_Walk(module, false));
            Include(new VALREFEN_Stairs(module, false));

            Include(new VALREFEN_ComprehensionMode(module, false));
            Include(new VALREFEN_Comprehension(module, false));
            Include(new VALREFEN_ExpressionMode(module, false));
            Include(new VALREFEN_Expression(module, false));
            Include(new VALREFEN_SocialInteract(module, false));
            Include(new VALREFEN_ProblemSolve(module, false));
            Include(new VALREFEN_Memory(module, false));
        }
    }

    /// <summary>
    /// Upper and lower dressing stay next to each other, upper first, in every list that includes
    /// them. Here the marker is on the fourth entry.
    /// </summary>
    public class VALREFEN_DressUpper_States : cStates
    {
        public VALREFEN_DressUpper_States(IModule module)
        {
            Include(new VALREFEN_Eating(module, false));
            Include(new VALREFEN_Grooming(module, false));
            Include(new VALREFEN_Bathing(module, false));
            Include(new VALREFEN_DressUpper(module, false));  //S
            Include(new VALREFEN_DressLower(module, false));
            Include(new VALREFEN_Toileting(module, false));
            Include(new VALREFEN_Bladder(module, false));
            Include(new VALREFEN_Bowel(module, false));
            Include(new VALREFEN_BedTransfer(module, false));
            Include(new VALREFEN_ToiletTransfer(module, false));
            Include(new VALREFEN_ShowerTransfer(module, false));
            Include(new VALREFEN_WalkMode(module, false));
            Include(new VALREFEN_Walk(module, false));
            Include(new VALREFEN_Stairs(module, false));

            Include(new VALREFEN_ComprehensionMode(module, false));
            Include(new VALREFEN_Comprehension(module, false));
            Include(new VALREFEN_ExpressionMode(module, false));
            Include(new VALREFEN_Expression(module, false));
            Include(new VALREFEN_SocialInteract(module, false));
            Include(new VALREFEN_ProblemSolve(module, false));
            Include(new VALREFEN_Memory(module, false));
        }
    }

    /// <summary>
    /// Marker on the fifth entry. The other twenty entries match the eating set entry for entry.
    /// </summary>
    public class VALREFEN_DressLower_States : cStates
    {
        public VALREFEN_DressLower_States(IModule module)
        {
            Include(new VALREFEN_Eating(module, false));
            Include(new VALREFEN_Grooming(module, false));
            Include(new VALREFEN_Bathing(module, false));
            Include(new VALREFEN_DressUpper(module, false));
            Include(new VALREFEN_DressLower(module, false)); //S
            Include(new VALREFEN_Toileting(module, false));
            Include(new VALREFEN_Bladder(module, false));
            Include(new VALREFEN_Bowel(module, false));
            Include(new VALREFEN_BedTransfer(module, false));
            Include(new VALREFEN_ToiletTransfer(module, false));
            Include(new VALREFEN_ShowerTransfer(module, false));
            Include(new VALREFEN_WalkMode(module, false));
            Include(new VALREFEN_Walk(module, false));
            Include(new VALREFEN_Stairs(module, false));

            Include(new VALREFEN_ComprehensionMode(module, false));
            Include(new VALREFEN_Comprehension(module, false));
            Include(new VALREFEN_ExpressionMode(module, false));
            Include(new VALREFEN_Expression(module, false));
            Include(new VALREFEN_SocialInteract(module, false));
            Include(new VALREFEN_ProblemSolve(module, false));
            Include(new VALREFEN_Memory(module, false));
        }
    }


    /// <summary>
    /// Toileting precedes the bladder and bowel rules in every list. In this set the marker sits on
    /// it, sixth of twenty-one.
    /// </summary>
    public class VALREFEN_Toileting_States : cStates
    {
        public VALREFEN_Toileting_States(IModule module)
        {
            Include(new VALREFEN_Eating(module, false));
            Include(new VALREFEN_Grooming(module, false));
            Include(new VALREFEN_Bathing(module, false));
            Include(new VALREFEN_DressUpper(module, false));
            Include(new VALREFEN_DressLower(module, false));
            Include(new VALREFEN_Toileting(module, false)); //S
            Include(new VALREFEN_Bladder(module, false));
            Include(new VALREFEN_Bowel(module, false));
            Include(new VALREFEN_BedTransfer(module, false));
            Include(new VALREFEN_ToiletTransfer(module, false));
            Include(new VALREFEN_ShowerTransfer(module, false));
            Include(new VALREFEN_WalkMode(module, false));
            Include(new VALREFEN_Walk(module, false));
            Include(new VALREFEN_Stairs(module, false));

            Include(new VALREFEN_ComprehensionMode(module, false));
            Include(new VALREFEN_Comprehension(module, false));
            Include(new VALREFEN_ExpressionMode(module, false));
            Include(new VALREFEN_Expression(module, false));
            Include(new VALREFEN_SocialInteract(module, false));
            Include(new VALREFEN_ProblemSolve(module, false));
            Include(new VALREFEN_Memory(module, false));
        }
    }
    /// <summary>
    /// Marker on bladder, seventh of twenty-one. The order is otherwise the eating set's.
    /// </summary>
    public class VALREFEN_Bladder_States : cStates
    {
        public VALREFEN_Bladder_States(IModule module)
        {
            Include(new VALREFEN_Eating(module, false));
            Include(new VALREFEN_Grooming(module, false));
            Include(new VALREFEN_Bathing(module, false));
            Include(new VALREFEN_DressUpper(module, false));
            Include(new VALREFEN_DressLower(module, false));
            Include(new VALREFEN_Toileting(module, false));
            Include(new VALREFEN_Bladder(module, false)); //S
            Include(new VALREFEN_Bowel(module, false));
            Include(new VALREFEN_BedTransfer(module, false));
            Include(new VALREFEN_ToiletTransfer(module, false));
            Include(new VALREFEN_ShowerTransfer(module, false));
            Include(new VALREFEN_WalkMode(module, false));
            Include(new VALREFEN_Walk(module, false));
            Include(new VALREFEN_Stairs(module, false));

            Include(new VALREFEN_ComprehensionMode(module, false));
            Include(new VALREFEN_Comprehension(module, false));
            Include(new VALREFEN_ExpressionMode(module, false));
            Include(new VALREFEN_Expression(module, false));
            Include(new VALREFEN_SocialInteract(module, false));
            Include(new VALREFEN_ProblemSolve(module, false));
            Include(new VALREFEN_Memory(module, false));
        }
    }
    /// <summary>
    /// Marker on bowel, eighth of twenty-one, just before the transfer rules begin.
    /// </summary>
    public class VALREFEN_Bowel_States : cStates
    {
        public VALREFEN_Bowel_States(IModule module)
        {
            Include(new VALREFEN_Eating(module, false));
            Include(new VALREFEN_Grooming(module, false));
            Include(new VALREFEN_Bathing(module, false));
            Include(new VALREFEN_DressUpper(module, false));
            Include(new VALREFEN_DressLower(module, false));
            Include(new VALREFEN_Toileting(module, false));
            Include(new VALREFEN_Bladder(module, false));
            Include(new VALREFEN_Bowel(module, false)); //S
            Include(new VALREFEN_BedTransfer(module, false));
            Include(new VALREFEN_ToiletTransfer(module, false));
            Include(new VALREFEN_ShowerTransfer(module, false));
            Include(new VALREFEN_WalkMode(module, false));
            Include(new VALREFEN_Walk(module, false));
            Include(new VALREFEN_Stairs(module, false));

            Include(new VALREFEN_ComprehensionMode(module, false));
            Include(new VALREFEN_Comprehension(module, false));
            Include(new VALREFEN_ExpressionMode(module, false));
            Include(new VALREFEN_Expression(module, false));
            Include(new VALREFEN_SocialInteract(module, false));
            Include(new VALREFEN_ProblemSolve(module, false));
            Include(new VALREFEN_Memory(module, false));
        }
    }
    /// <summary>
    /// Bed transfer is the ninth and last entry before the point where the toilet-transfer and
    /// shower-transfer lists begin. Those two sets leave out this rule and the eight above it.
    /// </summary>
    public class VALREFEN_BedTransfer_States : cStates
    {
        public VALREFEN_BedTransfer_States(IModule module)
        {
            Include(new VALREFEN_Eating(module, false));
            Include(new VALREFEN_Grooming(module, false));
            Include(new VALREFEN_Bathing(module, false));
            Include(new VALREFEN_DressUpper(module, false));
            Include(new VALREFEN_DressLower(module, false));
            Include(new VALREFEN_Toileting(module, false));
            Include(new VALREFEN_Bladder(module, false));
            Include(new VALREFEN_Bowel(module, false));
            Include(new VALREFEN_BedTransfer(module, false)); //S
            Include(new VALREFEN_ToiletTransfer(module, false));
            Include(new VALREFEN_ShowerTransfer(module, false));
            Include(new VALREFEN_WalkMode(module, false));
            Include(new VALREFEN_Walk(module, false));
            Include(new VALREFEN_Stairs(module, false));

            Include(new VALREFEN_ComprehensionMode(module, false));
            Include(new VALREFEN_Comprehension(module, false));
            Include(new VALREFEN_ExpressionMode(module, false));
            Include(new VALREFEN_Expression(module, false));
            Include(new VALREFEN_SocialInteract(module, false));
            Include(new VALREFEN_ProblemSolve(module, false));
            Include(new VALREFEN_Memory(module, false));
        }
    }
    /// <summary>
    /// Twelve rules: the tail of the twenty-one-rule list from toilet transfer onward, 21 − 9 = 12.
    /// Eating through bed transfer are not listed.
    /// </summary>
    public class VALREFEN_ToiletTransfer_States : cStates
    {
        public VALREFEN_ToiletTransfer_States(IModule module)
        {
            // The marked rule is both the first entry and the start of the shortened list.
            Include(new VALREFEN_ToiletTransfer(module, false)); //S
            Include(new VALREFEN_ShowerTransfer(module, false));
            Include(new VALREFEN_WalkMode(module, false));
            Include(new VALREFEN_Walk(module, false));
            Include(new VALREFEN_Stairs(module, false));

            // The second run is the same seven rules, in the same order, as in the full list.
            Include(new VALREFEN_ComprehensionMode(module, false));
            Include(new VALREFEN_Comprehension(module, false));
            Include(new VALREFEN_ExpressionMode(module, false));
            Include(new VALREFEN_Expression(module, false));
            Include(new VALREFEN_SocialInteract(module, false));
            Include(new VALREFEN_ProblemSolve(module, false));
            Include(new VALREFEN_Memory(module, false));
        }
    }
    /// <summary>
    /// Same 12 rules as VALREFEN_ToiletTransfer_States, beginning at the toilet-transfer rule. The
    /// marker sits on shower transfer.
    /// </summary>
    public class VALREFEN_ShowerTransfer_States : cStates
    {
        public VALREFEN_ShowerTransfer_States(IModule module)
        {
            // Toilet transfer stays ahead of the marked shower-transfer rule, keeping the order of
            // the longer lists.
            Include(new VALREFEN_ToiletTransfer(module, false));
            Include(new VALREFEN_ShowerTransfer(module, false)); //S
            Include(new VALREFEN_WalkMode(module, false));
            Include(new VALREFEN_Walk(module, false));
            Include(new VALREFEN_Stairs(module, false));

            Include(new VALREFEN_ComprehensionMode(module, false));
            Include(new VALREFEN_Comprehension(module, false));
            Include(new VALREFEN_ExpressionMode(module, false));
            Include(new VALREFEN_Expression(module, false));
            Include(new VALREFEN_SocialInteract(module, false));
            Include(new VALREFEN_ProblemSolve(module, false));
            Include(new VALREFEN_Memory(module, false));
        }
    }
    /// <summary>
    /// The full twenty-one-rule list with the marker on walk mode, the twelfth entry.
    /// </summary>
    public class VALREFEN_WalkMode_States : cStates
    {
        public VALREFEN_WalkMode_States(IModule module)
        {
            Include(new VALREFEN_Eating(module, false));
            Include(new VALREFEN_Grooming(module, false));
            Include(new VALREFEN_Bathing(module, false));
            Include(new VALREFEN_DressUpper(module, false));
            Include(new VALREFEN_DressLower(module, false));
            Include(new VALREFEN_Toileting(module, false));
            Include(new VALREFEN_Bladder(module, false));
            Include(new VALREFEN_Bowel(module, false));
            Include(new VALREFEN_BedTransfer(module, false));
            Include(new VALREFEN_ToiletTransfer(module, false));
            Include(new VALREFEN_ShowerTransfer(module, false));
            Include(new VALREFEN_WalkMode(module, false)); //S
            Include(new VALREFEN_Walk(module, false));
            Include(new VALREFEN_Stairs(module, false));

            Include(new VALREFEN_ComprehensionMode(module, false));
            Include(new VALREFEN_Comprehension(module, false));
            Include(new VALREFEN_ExpressionMode(module, false));
            Include(new VALREFEN_Expression(module, false));
            Include(new VALREFEN_SocialInteract(module, false));
            Include(new VALREFEN_ProblemSolve(module, false));
            Include(new VALREFEN_Memory(module, false));
        }
    }
    /// <summary>
    /// Only two rules, walk then walk mode, and no S marker. The walk-mode set lists all twenty-one
    /// rules, walk among them.
    /// </summary>
    public class VALREFEN_Walk_States : cStates
    {
        public VALREFEN_Walk_States(IModule module)
        {
            // Walk comes first here, while every longer list puts walk mode before walk.
            Include(new VALREFEN_Walk(module, false));
            Include(new VALREFEN_WalkMode(module, false));
        }
    }
    /// <summary>
    /// Marker on stairs, the last entry of the first run and fourteenth of twenty-one.
    /// </summary>
    public class VALREFEN_Stairs_States : cStates
    {
        public VALREFEN_Stairs_States(IModule module)
        {
            Include(new VALREFEN_Eating(module, false));
            Include(new VALREFEN_Grooming(module, false));
            Include(new VALREFEN_Bathing(module, false));
            Include(new VALREFEN_DressUpper(module, false));
            Include(new VALREFEN_DressLower(module, false));
            Include(new VALREFEN_Toileting(module, false));
            Include(new VALREFEN_Bladder(module, false));
            Include(new VALREFEN_Bowel(module, false));
            Include(new VALREFEN_BedTransfer(module, false));
            Include(new VALREFEN_ToiletTransfer(module, false));
            Include(new VALREFEN_ShowerTransfer(module, false));
            Include(new VALREFEN_WalkMode(module, false));
            Include(new VALREFEN_Walk(module, false));
            Include(new VALREFEN_Stairs(module, false)); //S

            Include(new VALREFEN_ComprehensionMode(module, false));
            Include(new VALREFEN_Comprehension(module, false));
            Include(new VALREFEN_ExpressionMode(module, false));
            Include(new VALREFEN_Expression(module, false));
            Include(new VALREFEN_SocialInteract(module, false));
            Include(new VALREFEN_ProblemSolve(module, false));
            Include(new VALREFEN_Memory(module, false));
        }
    }
    /// <summary>
    /// Twenty-eight rules: the twenty-one-rule list, then the six-rule communication, finance and
    /// orientation block, then GlassHear, 21 + 6 + 1 = 28.
    /// </summary>
    public class VALREFEN_ComprehensionMode_States : cStates
    {
        public VALREFEN_ComprehensionMode_States(IModule module)
        {
            Include(new VALREFEN_Eating(module, false));
            Include(new VALREFEN_Grooming(module, false));
            Include(new VALREFEN_Bathing(module, false));
            Include(new VALREFEN_DressUpper(module, false));
            Include(new VALREFEN_DressLower(module, false));
            Include(new VALREFEN_Toileting(module, false));
            Include(new VALREFEN_Bladder(module, false));
            Include(new VALREFEN_Bowel(module, false));
            Include(new VALREFEN_BedTransfer(module, false));
            Include(new VALREFEN_ToiletTransfer(module, false));
            Include(new VALREFEN_ShowerTransfer(module, false));
            Include(new VALREFEN_WalkMode(module, false));
            Include(new VALREFEN_Walk(module, false));
            Include(new VALREFEN_Stairs(module, false));

            // Marked at fifteenth place, the first entry of the second run.
            Include(new VALREFEN_ComprehensionMode(module, false));  //S
            Include(new VALREFEN_Comprehension(module, false));
            Include(new VALREFEN_ExpressionMode(module, false));
            Include(new VALREFEN_Expression(module, false));
            Include(new VALREFEN_SocialInteract(module, false));
            Include(new VALREFEN_ProblemSolve(module, false));
            Include(new VALREFEN_Memory(module, false));

            // The six-rule block follows memory, in the order used by every other set that carries
            // it.
            Include(new VALREFEN_VerbalCom(module, false));
            Include(new VALREFEN_WrittenCom(module, false));
            Include(new VALREFEN_AuditoryCom(module, false));
            Include(new VALREFEN_ReadingCom(module, false));
            Include(new VALREFEN_FinanceManage(module, false));
            Include(new VALREFEN_Orientation(module, false));

            // GlassHear closes the list, after the block, as in the client-group set.
            Include(new VALREFEN_GlassHear(module, false));
        }
    }
    /// <summary>
    /// Same 28 rules as VALREFEN_ComprehensionMode_States. The marker sits on comprehension.
    /// </summary>
    public class VALREFEN_Comprehension_States : cStates
    {
        public VALREFEN_Comprehension_States(IModule module)
        {
            Include(new VALREFEN_Eating(module, false));
            Include(new VALREFEN_Grooming(module, false));
            Include(new VALREFEN_Bathing(module, false));
            Include(new VALREFEN_DressUpper(module, false));
            Include(new VALREFEN_DressLower(module, false));
            Include(new VALREFEN_Toileting(module, false));
            Include(new VALREFEN_Bladder(module, false));
            Include(new VALREFEN_Bowel(module, false));
            Include(new VALREFEN_BedTransfer(module, false));
            Include(new VALREFEN_ToiletTransfer(module, false));
            Include(new VALREFEN_ShowerTransfer(module, false));
            Include(new VALREFEN_WalkMode(module, false));
            Include(new VALREFEN_Walk(module, false));
            Include(new VALREFEN_Stairs(module, false));

            Include(new VALREFEN_ComprehensionMode(module, false));
            // The marked rule is sixteenth of twenty-eight, directly after its mode rule.
            Include(new VALREFEN_Comprehension(module, false));  //S
            Include(new VALREFEN_ExpressionMode(module, false));
            Include(new VALREFEN_Expression(module, false));
            Include(new VALREFEN_SocialInteract(module, false));
            Include(new VALREFEN_ProblemSolve(module, false));
            Include(new VALREFEN_Memory(module, false));

            Include(new VALREFEN_VerbalCom(module, false));
            Include(new VALREFEN_WrittenCom(module, false));
            Include(new VALREFEN_AuditoryCom(module, false));
            Include(new VALREFEN_ReadingCom(module, false));
            Include(new VALREFEN_FinanceManage(module, false));
            Include(new VALREFEN_Orientation(module, false));
            Include(new VALREFEN_GlassHear(module, false));
        }
    }
    /// <summary>
    /// Twenty-seven rules: the same list as the comprehension-type sets but without GlassHear after
    /// the block, 21 + 6 = 27.
    /// </summary>
    public class VALREFEN_ExpressionMode_States : cStates
    {
        public VALREFEN_ExpressionMode_States(IModule module)
        {
            Include(new VALREFEN_Eating(module, false));
            Include(new VALREFEN_Grooming(module, false));
            Include(new VALREFEN_Bathing(module, false));
            Include(new VALREFEN_DressUpper(module, false));
            Include(new VALREFEN_DressLower(module, false));
            Include(new VALREFEN_Toileting(module, false));
            Include(new VALREFEN_Bladder(module, false));
            Include(new VALREFEN_Bowel(module, false));
            Include(new VALREFEN_BedTransfer(module, false));
            Include(new VALREFEN_ToiletTransfer(module, false));
            Include(new VALREFEN_ShowerTransfer(module, false));
            Include(new VALREFEN_WalkMode(module, false));
            Include(new VALREFEN_Walk(module, false));
            Include(new VALREFEN_Stairs(module, false));

            Include(new VALREFEN_ComprehensionMode(module, false));
            Include(new VALREFEN_Comprehension(module, false));
            // Marker on expression mode, seventeenth entry.
            Include(new VALREFEN_ExpressionMode(module, false));  //S
            Include(new VALREFEN_Expression(module, false));
            Include(new VALREFEN_SocialInteract(module, false));
            Include(new VALREFEN_ProblemSolve(module, false));
            Include(new VALREFEN_Memory(module, false));

            Include(new VALREFEN_VerbalCom(module, false));
            Include(new VALREFEN_WrittenCom(module, false));
            Include(new VALREFEN_AuditoryCom(module, false));
            Include(new VALREFEN_ReadingCom(module, false));
            Include(new VALREFEN_FinanceManage(module, false));
            // The list ends with orientation, the last rule of the block.
            Include(new VALREFEN_Orientation(module, false));
        }
    }
    /// <summary>
    /// Back to twenty-eight with GlassHear. It differs from the expression-mode set only by that
    /// entry and by the marker, which sits on expression, eighteenth.
    /// </summary>
    public class VALREFEN_Expression_States : cStates
    {
        public VALREFEN_Expression_States(IModule module)
        {
            Include(new VALREFEN_Eating(module, false));
            Include(new VALREFEN_Grooming(module, false));
            Include(new VALREFEN_Bathing(module, false));
            Include(new VALREFEN_DressUpper(module, false));
            Include(new VALREFEN_DressLower(module, false));
            Include(new VALREFEN_Toileting(module, false));
            Include(new VALREFEN_Bladder(module, false));
            Include(new VALREFEN_Bowel(module, false));
            Include(new VALREFEN_BedTransfer(module, false));
            Include(new VALREFEN_ToiletTransfer(module, false));
            Include(new VALREFEN_ShowerTransfer(module, false));
            Include(new VALREFEN_WalkMode(module, false));
            Include(new VALREFEN_Walk(module, false));
            Include(new VALREFEN_Stairs(module, false));

            Include(new VALREFEN_ComprehensionMode(module, false));
            Include(new VALREFEN_Comprehension(module, false));
            Include(new VALREFEN_ExpressionMode(module, false));
            Include(new VALREFEN_Expression(module, false));//S
            Include(new VALREFEN_SocialInteract(module, false));
            Include(new VALREFEN_ProblemSolve(module, false));
            Include(new VALREFEN_Memory(module, false));

            Include(new VALREFEN_VerbalCom(module, false));
            Include(new VALREFEN_WrittenCom(module, false));
            Include(new VALREFEN_AuditoryCom(module, false));
            Include(new VALREFEN_ReadingCom(module, false));
            Include(new VALREFEN_FinanceManage(module, false));
            Include(new VALREFEN_Orientation(module, false));
            Include(new VALREFEN_GlassHear(module, false));
        }
    }
    /// <summary>
    /// One of six sets holding the same twenty-eight rules in the same order: comprehension mode,
    /// comprehension, expression, social interaction, problem solving and memory. Marker on the
    /// nineteenth entry.
    /// </summary>
    public class VALREFEN_SocialInteract_States : cStates
    {
        public VALREFEN_SocialInteract_States(IModule module)
        {
            Include(new VALREFEN_Eating(module, false));
            Include(new VALREFEN_Grooming(module, false));
            Include(new VALREFEN_Bathing(module, false));
            Include(new VALREFEN_DressUpper(module, false));
            Include(new VALREFEN_DressLower(module, false));
            Include(new VALREFEN_Toileting(module, false));
            Include(new VALREFEN_Bladder(module, false));
            Include(new VALREFEN_Bowel(module, false));
            Include(new VALREFEN_BedTransfer(module, false));
            Include(new VALREFEN_ToiletTransfer(module, false));
            Include(new VALREFEN_ShowerTransfer(module, false));
            Include(new VALREFEN_WalkMode(module, false));
            Include(new VALREFEN_Walk(module, false));
            Include(new VALREFEN_Stairs(module, false));

            Include(new VALREFEN_ComprehensionMode(module, false));
            Include(new VALREFEN_Comprehension(module, false));
            Include(new VALREFEN_ExpressionMode(module, false));
            Include(new VALREFEN_Expression(module, false));
            Include(new VALREFEN_SocialInteract(module, false));//S
            Include(new VALREFEN_ProblemSolve(module, false));
            Include(new VALREFEN_Memory(module, false));

            Include(new VALREFEN_VerbalCom(module, false));
            Include(new VALREFEN_WrittenCom(module, false));
            Include(new VALREFEN_AuditoryCom(module, false));
            Include(new VALREFEN_ReadingCom(module, false));
            Include(new VALREFEN_FinanceManage(module, false));
            Include(new VALREFEN_Orientation(module, false));
            Include(new VALREFEN_GlassHear(module, false));
        }
    }
    /// <summary>
    /// Marker on problem solving, twentieth of twenty-eight. The rest matches the
    /// social-interaction set.
    /// </summary>
    public class VALREFEN_ProblemSolve_States : cStates
    {
        public VALREFEN_ProblemSolve_States(IModule module)
        {
            Include(new VALREFEN_Eating(module, false));
            Include(new VALREFEN_Grooming(module, false));
            Include(new VALREFEN_Bathing(module, false));
            Include(new VALREFEN_DressUpper(module, false));
            Include(new VALREFEN_DressLower(module, false));
            Include(new VALREFEN_Toileting(module, false));
            Include(new VALREFEN_Bladder(module, false));
            Include(new VALREFEN_Bowel(module, false));
            Include(new VALREFEN_BedTransfer(module, false));
            Include(new VALREFEN_ToiletTransfer(module, false));
            Include(new VALREFEN_ShowerTransfer(module, false));
            Include(new VALREFEN_WalkMode(module, false));
            Include(new VALREFEN_Walk(module, false));
            Include(new VALREFEN_Stairs(module, false));

            Include(new VALREFEN_ComprehensionMode(module, false));
            Include(new VALREFEN_Comprehension(module, false));
            Include(new VALREFEN_ExpressionMode(module, false));
            Include(new VALREFEN_Expression(module, false));
            Include(new VALREFEN_SocialInteract(module, false));
            Include(new VALREFEN_ProblemSolve(module, false));//S
            Include(new VALREFEN_Memory(module, false));

            Include(new VALREFEN_VerbalCom(module, false));
            Include(new VALREFEN_WrittenCom(module, false));
            Include(new VALREFEN_AuditoryCom(module, false));
            Include(new VALREFEN_ReadingCom(module, false));
            Include(new VALREFEN_FinanceManage(module, false));
            Include(new VALREFEN_Orientation(module, false));
            Include(new VALREFEN_GlassHear(module, false));
        }
    }
    /// <summary>
    /// Memory is the last entry of the second run and carries the marker, twenty-first of
    /// twenty-eight. The block and GlassHear follow as in its five siblings.
    /// </summary>
    public class VALREFEN_Memory_States : cStates
    {
        public VALREFEN_Memory_States(IModule module)
        {
            Include(new VALREFEN_Eating(module, false));
            Include(new VALREFEN_Grooming(module, false));
            Include(new VALREFEN_Bathing(module, false));
            Include(new VALREFEN_DressUpper(module, false));
            Include(new VALREFEN_DressLower(module, false));
            Include(new VALREFEN_Toileting(module, false));
            Include(new VALREFEN_Bladder(module, false));
            Include(new VALREFEN_Bowel(module, false));
            Include(new VALREFEN_BedTransfer(module, false));
            Include(new VALREFEN_ToiletTransfer(module, false));
            Include(new VALREFEN_ShowerTransfer(module, false));
            Include(new VALREFEN_WalkMode(module, false));
            Include(new VALREFEN_Walk(module, false));
            Include(new VALREFEN_Stairs(module, false));

            Include(new VALREFEN_ComprehensionMode(module, false));
            Include(new VALREFEN_Comprehension(module, false));
            Include(new VALREFEN_ExpressionMode(module, false));
            Include(new VALREFEN_Expression(module, false));
            Include(new VALREFEN_SocialInteract(module, false));
            Include(new VALREFEN_ProblemSolve(module, false));
            Include(new VALREFEN_Memory(module, false));//S

            Include(new VALREFEN_VerbalCom(module, false));
            Include(new VALREFEN_WrittenCom(module, false));
            Include(new VALREFEN_AuditoryCom(module, false));
            Include(new VALREFEN_ReadingCom(module, false));
            Include(new VALREFEN_FinanceManage(module, false));
            Include(new VALREFEN_Orientation(module, false));
            Include(new VALREFEN_GlassHear(module, false));
        }
    }
    /// <summary>
    /// The three pain rules in order presence, intensity and impact, with the marker on the last.
    /// </summary>
    public class VALREFEN_PainImpact_States : cStates
    {
        public VALREFEN_PainImpact_States(IModule module)
        {
            Include(new VALREFEN_PainPresence(module, false));
            Include(new VALREFEN_PainIntensity(module, false));
            Include(new VALREFEN_PainImpact(module, false));//S
        }
    }
    /// <summary>
    /// Same three rules in the same order as VALREFEN_PainImpact_States. Only the marker differs.
    /// </summary>
    public class VALREFEN_PainIntensity_States : cStates
    {
        public VALREFEN_PainIntensity_States(IModule module)
        {
            // Presence stays first here as well, ahead of the marked intensity rule.
            Include(new VALREFEN_PainPresence(module, false));
            Include(new VALREFEN_PainIntensity(module, false));//S
            Include(new VALREFEN_PainImpact(module, false));
        }
    }
}
