/*
 * Builds cStates groups, one class per field, whose constructors create a fixed list of VALREFEN_
 * rule objects for the supplied module and pass each one to Include in the order written. Each
 * group creates its own fresh instances, so no rule object is shared between groups, even when the
 * same rule class appears in many of them. Every rule gets the same module. Only the
 * service-interruption rules receive true as their second argument, which the cState constructors
 * take as externalOccurrence; every other rule receives false. Several groups are built from
 * identical or overlapping lists, as noted at each class, so changing one list leaves the others
 * as they were.
 */
using System.Windows.Forms;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// The constructor body is empty, so nothing is passed to Include for this group and the module
    /// argument is never read.
    /// </summary>
    public class VALREFEN_HospitalID_States : cStates
    {
        public VALREFEN_HospitalID_States(LORLANIX.ClassInterfaces.IModule module)
        {
			
        }
    }

    /// <summary>
    /// Joins the institution-number rule with three others. ResidenceCode is also built by
    /// HCNProvince_States. ReferralSourceFacilityNumber is also built by AdmissionClass_States,
    /// ReferredFrom_States, ReferralProvince_States and its own group. ReferredToFacilityNumber
    /// appears in no other group.
    /// </summary>
    public class VALREFEN_InstitutionNumber_States : cStates
    {
        public VALREFEN_InstitutionNumber_States(LORLANIX.ClassInterfaces.IModule module)
        {
            Include(new VALREFEN_InstitutionNumber(module, false));
            Include(new VALREFEN_ResidenceCode(module, false));
            Include(new VALREFEN_ReferralSourceFacilityNumber(module, false));
            Include(new VALREFEN_ReferredToFacilityNumber(module, false));
        }
    }

    /// <summary>
    /// Four rules built with false come first, then the four service-interruption rules built with
    /// true. Only this group, DischargeDate_States, AdmissionDate_States and
    /// DateReadyDischarge_States pass true anywhere in this file.
    /// </summary>
    public class VALREFEN_AssessmentType_States : cStates
    {
        public VALREFEN_AssessmentType_States(LORLANIX.ClassInterfaces.IModule module)
        {
            Include(new VALREFEN_AssessmentType(module, false));
            Include(new VALREFEN_MealPreparation(module, false));
            Include(new VALREFEN_HouseWorkLight(module, false));
            Include(new VALREFEN_HouseWorkHeavy(module, false));
            // From here on the second argument is true. ServiceInterruptionReasonICD10 and
            // ServiceInterruptionTransferStatus are built in no other group, so removing them here
            // drops them entirely.
            Include(new VALREFEN_ServiceInterruptionReasonICD10(module, true));
            Include(new VALREFEN_ServiceInterruptionTransferStatus(module, true));
            Include(new VALREFEN_ServiceInterruptionStart(module, true));
            Include(new VALREFEN_ServiceInterruptionReturn(module, true));
        }
    }

    /// <summary>
    /// Holds only the rule of the same name.
    /// </summary>
    public class VALREFEN_ProgramType_States : cStates
    {
        public VALREFEN_ProgramType_States(LORLANIX.ClassInterfaces.IModule module)
        {
            Include(new VALREFEN_ProgramType(module, false));
        }
    }

    /// <summary>
    /// Holds only the rule of the same name.
    /// </summary>
    public class VALREFEN_ChartNumber_States : cStates
    {
        public VALREFEN_ChartNumber_States(LORLANIX.ClassInterfaces.IModule module)
        {
            Include(new VALREFEN_ChartNumber(module, false));
        }
    }

    /// <summary>
    /// Includes HCNProvince and HCNVersion alongside the health-care-number rule.
    /// HCNProvince_States repeats those two but has ResidenceCode in place of HealthCareNumber, so
    /// the two groups overlap without mirroring each other.
    /// </summary>
    public class VALREFEN_HealthCareNumber_States : cStates
    {
        public VALREFEN_HealthCareNumber_States(LORLANIX.ClassInterfaces.IModule module)
        {
            Include(new VALREFEN_HealthCareNumber(module, false));
            Include(new VALREFEN_HCNProvince(module, false));
            Include(new VALREFEN_HCNVersion(module, false));
        }
    }

    /// <summary>
    /// Besides its own rule and HCNVersion, this group brings in ResidenceCode, the same rule class
    /// that InstitutionNumber_States includes.
    /// </summary>
    public class VALREFEN_HCNProvince_States : cStates
    {
        public VALREFEN_HCNProvince_States(LORLANIX.ClassInterfaces.IModule module)
        {
            Include(new VALREFEN_HCNProvince(module, false));
            Include(new VALREFEN_ResidenceCode(module, false));
            Include(new VALREFEN_HCNVersion(module, false));
        }
    }

    /// <summary>
    /// Holds only the rule of the same name.
    /// </summary>
    public class VALREFEN_Gender_States : cStates
    {
        public VALREFEN_Gender_States(LORLANIX.ClassInterfaces.IModule module)
        {
            Include(new VALREFEN_Gender(module, false));
        }
    }

    /// <summary>
    /// Makes 47 Include calls. After the birth-date rule come the Eating-through-Memory block, the
    /// pain, communication, finance and orientation rules, the health-status pair and the eleven
    /// ReintegrationToNormalLivingIndex rules.
    /// </summary>
    public class VALREFEN_BirthDate_States : cStates
    {
        public VALREFEN_BirthDate_States(LORLANIX.ClassInterfaces.IModule module)
        {
            Include(new VALREFEN_BirthDate(module, false));
            // This Eating-through-Memory block of 21 rules appears in the same order in
            // AdmissionClass_States and AdmissionDate_States. Adding a rule to the block in one
            // group does not add it to the other two.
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
            Include(new VALREFEN_Memory(module, false));
            Include(new VALREFEN_PainPresence(module, false));
            Include(new VALREFEN_PainIntensity(module, false));
            Include(new VALREFEN_PainImpact(module, false));
            Include(new VALREFEN_VerbalCom(module, false));
            Include(new VALREFEN_WrittenCom(module, false));
            Include(new VALREFEN_AuditoryCom(module, false));
            Include(new VALREFEN_ReadingCom(module, false));
            Include(new VALREFEN_FinanceManage(module, false));
            Include(new VALREFEN_Orientation(module, false));
            Include(new VALREFEN_HealthStatRespondent(module, false));
            Include(new VALREFEN_HealthStatus(module, false));
            // These eleven reintegration-index rules appear, in this order, only here and in
            // AdmissionDate_States.
            Include(new VALREFEN_ReintegrationToNormalLivingIndex_LivingQuarters(module, false));
            Include(new VALREFEN_ReintegrationToNormalLivingIndex_Community(module, false));
            Include(new VALREFEN_ReintegrationToNormalLivingIndex_OutOfTownTrips(module, false));
            Include(new VALREFEN_ReintegrationToNormalLivingIndex_SelfCareNeeds(module, false));
            Include(new VALREFEN_ReintegrationToNormalLivingIndex_WorkActivity(module, false));
            Include(new VALREFEN_ReintegrationToNormalLivingIndex_Recreational(module, false));
            Include(new VALREFEN_ReintegrationToNormalLivingIndex_SocialActivities(module, false));
            Include(new VALREFEN_ReintegrationToNormalLivingIndex_FamilyRole(module, false));
            Include(new VALREFEN_ReintegrationToNormalLivingIndex_PersonalRelationships(module, false));
            Include(new VALREFEN_ReintegrationToNormalLivingIndex_PersonalComfort(module, false));
            Include(new VALREFEN_ReintegrationToNormalLivingIndex_LifeEvents(module, false));
            Include(new VALREFEN_PainPresence(module, false));
            Include(new VALREFEN_PainIntensity(module, false));
            Include(new VALREFEN_PainImpact(module, false));
        }
    }

    /// <summary>
    /// Holds only the rule of the same name.
    /// </summary>
    public class VALREFEN_BirthDateEstimated_States : cStates
    {
        public VALREFEN_BirthDateEstimated_States(LORLANIX.ClassInterfaces.IModule module)
        {
            Include(new VALREFEN_BirthDateEstimated(module, false));
        }
    }

    /// <summary>
    /// Holds only the rule of the same name. PrimaryLanguage is also the first rule of
    /// AdmissionClass_States.
    /// </summary>
    public class VALREFEN_PrimaryLanguage_States : cStates
    {
        public VALREFEN_PrimaryLanguage_States(LORLANIX.ClassInterfaces.IModule module)
        {
            Include(new VALREFEN_PrimaryLanguage(module, false));
        }
    }

    /// <summary>
    /// ResidenceCountry_States, PostalCode_States and Province_States are built from the same three
    /// rules in the same order. A rule added to one of them is not picked up by the other two.
    /// </summary>
    public class VALREFEN_ResidenceCountry_States : cStates
    {
        public VALREFEN_ResidenceCountry_States(LORLANIX.ClassInterfaces.IModule module)
        {
            Include(new VALREFEN_ResidenceCountry(module, false));
            Include(new VALREFEN_PostalCode(module, false));
            Include(new VALREFEN_Province(module, false));
        }
    }

    /// <summary>
    /// Identical to ResidenceCountry_States. The list starts with ResidenceCountry rather than with
    /// the postal-code rule this group is named after.
    /// </summary>
    public class VALREFEN_PostalCode_States : cStates
    {
        public VALREFEN_PostalCode_States(LORLANIX.ClassInterfaces.IModule module)
        {
            Include(new VALREFEN_ResidenceCountry(module, false));
            Include(new VALREFEN_PostalCode(module, false));
            Include(new VALREFEN_Province(module, false));
        }
    }

    /// <summary>
    /// Identical to ResidenceCountry_States and PostalCode_States. The province rule comes last,
    /// not first.
    /// </summary>
    public class VALREFEN_Province_States : cStates
    {
        public VALREFEN_Province_States(LORLANIX.ClassInterfaces.IModule module)
        {
            Include(new VALREFEN_ResidenceCountry(module, false));
            Include(new VALREFEN_PostalCode(module, false));
            Include(new VALREFEN_Province(module, false));
        }
    }

    /// <summary>
    /// The largest group, with 86 Include calls. No rule named after AdmissionClass is included;
    /// AdmitClass sits in the middle of the list. It also covers language, residence, the Living
    /// rules, the Paid, UnPaid and Student rules, the RP_ payment rules and the therapy-time rules.
    /// </summary>
    public class VALREFEN_AdmissionClass_States : cStates
    {
        public VALREFEN_AdmissionClass_States(LORLANIX.ClassInterfaces.IModule module)
        {
            // The first four rules match, apart from PrimaryLanguage, the three-rule lists of
            // ResidenceCountry_States, PostalCode_States and Province_States, in the same order.
            Include(new VALREFEN_PrimaryLanguage(module, false));
            Include(new VALREFEN_ResidenceCountry(module, false));
            Include(new VALREFEN_PostalCode(module, false));
            Include(new VALREFEN_Province(module, false));
            Include(new VALREFEN_LivingSpouse(module, false));
            Include(new VALREFEN_LivingFamily(module, false));
            Include(new VALREFEN_LivingUnPaid(module, false));
            Include(new VALREFEN_LivingPaid(module, false));
            Include(new VALREFEN_LivingAlone(module, false));
            Include(new VALREFEN_LivingHospital(module, false));
            Include(new VALREFEN_LivingOther(module, false));
            Include(new VALREFEN_LivingTemp(module, false));
            Include(new VALREFEN_InformalSupport(module, false));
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
            Include(new VALREFEN_VocationNone(module, false));
            // AdmitClass is built here and in six other groups: DischargeDate, ReadyAdmitKnown,
            // ReadyAdmitDate, AdmissionDate, ReferredFrom and ReferralProvince.
            Include(new VALREFEN_AdmitClass(module, false));
            Include(new VALREFEN_ReAdmit(module, false));
            Include(new VALREFEN_ReadyAdmitKnown(module, false));
            Include(new VALREFEN_ReferredFrom(module, false));
            Include(new VALREFEN_ReferralProvince(module, false));
            // The ten RP_ rules, from RP_ProvincePlan to RP_ProvinceDefinition, match
            // ResponsibilityForPayment_States rule for rule and in the same order.
            Include(new VALREFEN_RP_ProvincePlan(module, false));
            Include(new VALREFEN_RP_PELRARO_WSIB(module, false));
            Include(new VALREFEN_RP_OtherProvince(module, false));
            Include(new VALREFEN_RP_Fed_DVA(module, false));
            Include(new VALREFEN_RP_Fed_FNIHB(module, false));
            Include(new VALREFEN_RP_Fed_Other(module, false));
            Include(new VALREFEN_RP_CanadaSelf(module, false));
            Include(new VALREFEN_RP_CanadaInsure(module, false));
            Include(new VALREFEN_RP_OtherSelf(module, false));
            Include(new VALREFEN_RP_ProvinceDefinition(module, false));
            Include(new VALREFEN_DischargeDate(module, false));
            Include(new VALREFEN_DateOnset(module, false));
            Include(new VALREFEN_Height(module, false));
            Include(new VALREFEN_Weight(module, false));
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
            Include(new VALREFEN_Memory(module, false));
            // AboriginalStatus is included in no other group.
            Include(new VALREFEN_AboriginalStatus(module, false));
            Include(new VALREFEN_PainPresence(module, false));
            Include(new VALREFEN_PainIntensity(module, false));
            Include(new VALREFEN_PainImpact(module, false));
            Include(new VALREFEN_VerbalCom(module, false));
            Include(new VALREFEN_WrittenCom(module, false));
            Include(new VALREFEN_AuditoryCom(module, false));
            Include(new VALREFEN_ReadingCom(module, false));
            Include(new VALREFEN_FinanceManage(module, false));
            Include(new VALREFEN_Orientation(module, false));
            // ReferralSourceFacilityNumber is the same rule class that InstitutionNumber_States
            // and the referral groups further down include.
            Include(new VALREFEN_ReferralSourceFacilityNumber(module, false));
            Include(new VALREFEN_DischargeDate(module, false));
            Include(new VALREFEN_HealthStatRespondent(module, false));
            Include(new VALREFEN_HealthStatus(module, false));
            // The six TherapyTime rules are built only in this group. Each one's Validate hands
            // the module to a fiscal-year factory method and passes the returned value to
            // stateResults.Include.
            Include(new VALREFEN_TherapyTimeOT(module, false));
            Include(new VALREFEN_TherapyTimePT(module, false));
            Include(new VALREFEN_TherapyTimeSLP(module, false));
            Include(new VALREFEN_TherapyTimeOTA(module, false));
            Include(new VALREFEN_TherapyTimePTA(module, false));
            Include(new VALREFEN_TherapyTimeCDA(module, false));
        }
    }

    /// <summary>
    /// Mixes rules built with false with the two service-interruption date rules built with true.
    /// ProviderNumber is included only here; its Validate passes the occurrence number through
    /// without resetting it for external occurrences.
    /// </summary>
    public class VALREFEN_DischargeDate_States : cStates
    {
        public VALREFEN_DischargeDate_States(LORLANIX.ClassInterfaces.IModule module)
        {
            Include(new VALREFEN_DischargeDate(module, false));
            Include(new VALREFEN_AdmitClass(module, false));
            // Only the start and return interruption rules are built here, with true. The reason
            // and transfer-status rules are left to AssessmentType_States.
            Include(new VALREFEN_ServiceInterruptionStart(module, true));
            Include(new VALREFEN_ServiceInterruptionReturn(module, true));
            Include(new VALREFEN_ProviderNumber(module, false));
            Include(new VALREFEN_Height(module, false));
            Include(new VALREFEN_Weight(module, false));
            Include(new VALREFEN_VerbalCom(module, false));
            Include(new VALREFEN_WrittenCom(module, false));
            Include(new VALREFEN_AuditoryCom(module, false));
            Include(new VALREFEN_ReadingCom(module, false));
            Include(new VALREFEN_FinanceManage(module, false));
            Include(new VALREFEN_Orientation(module, false));
            // The two waiting-reason rules also end DateReadyDischarge_States. Both hand the whole
            // module to their factory method and pass the returned value to stateResults.Include.
            Include(new VALREFEN_PrimaryReasonWaiting(module, false));
            Include(new VALREFEN_SecondaryReasonWaiting(module, false));
        }
    }

    /// <summary>
    /// Holds only the rule of the same name.
    /// </summary>
    public class VALREFEN_InterimDate_States : cStates
    {
        public VALREFEN_InterimDate_States(LORLANIX.ClassInterfaces.IModule module)
        {
            Include(new VALREFEN_InterimDate(module, false));
        }
    }

    /// <summary>
    /// Adds DateReadyDischarge, which AdmissionDate_States and its own group also build.
    /// </summary>
    public class VALREFEN_FollowUpDate_States : cStates
    {
        public VALREFEN_FollowUpDate_States(LORLANIX.ClassInterfaces.IModule module)
        {
            Include(new VALREFEN_FollowUpDate(module, false));
            Include(new VALREFEN_DateReadyDischarge(module, false));
        }
    }

    /// <summary>
    /// Same two rules in the same order as PlanReAdmit_States. PlanReAdmit comes ahead of ReAdmit
    /// even though this group is named for ReAdmit.
    /// </summary>
    public class VALREFEN_ReAdmit_States : cStates
    {
        public VALREFEN_ReAdmit_States(LORLANIX.ClassInterfaces.IModule module)
        {
            Include(new VALREFEN_PlanReAdmit(module, false));
            Include(new VALREFEN_ReAdmit(module, false));
        }
    }

    /// <summary>
    /// Built from the same three rules as ReadyAdmitDate_States, in a different order. Both groups
    /// also pull in AdmitClass.
    /// </summary>
    public class VALREFEN_ReadyAdmitKnown_States : cStates
    {
        public VALREFEN_ReadyAdmitKnown_States(LORLANIX.ClassInterfaces.IModule module)
        {
            Include(new VALREFEN_ReadyAdmitKnown(module, false));
            Include(new VALREFEN_ReadyAdmitDate(module, false));
            Include(new VALREFEN_AdmitClass(module, false));
        }
    }

    /// <summary>
    /// Same rule set as ReadyAdmitKnown_States, with the date rule first and the known-flag rule
    /// last.
    /// </summary>
    public class VALREFEN_ReadyAdmitDate_States : cStates
    {
        public VALREFEN_ReadyAdmitDate_States(LORLANIX.ClassInterfaces.IModule module)
        {
            Include(new VALREFEN_ReadyAdmitDate(module, false));
            Include(new VALREFEN_AdmitClass(module, false));
            Include(new VALREFEN_ReadyAdmitKnown(module, false));
        }
    }

    /// <summary>
    /// Identical to ReAdmit_States.
    /// </summary>
    public class VALREFEN_PlanReAdmit_States : cStates
    {
        public VALREFEN_PlanReAdmit_States(LORLANIX.ClassInterfaces.IModule module)
        {
            Include(new VALREFEN_PlanReAdmit(module, false));
            Include(new VALREFEN_ReAdmit(module, false));
        }
    }

    /// <summary>
    /// Makes 50 Include calls. These cover the admission, discharge and birth-date rules,
    /// InformalSupport, the Eating-through-Memory block, the pain and communication rules,
    /// AdmitClass, ServiceInterruptionStart, DateReadyDischarge, the eleven reintegration-index
    /// rules, and height and weight.
    /// </summary>
    public class VALREFEN_AdmissionDate_States : cStates
    {
        public VALREFEN_AdmissionDate_States(LORLANIX.ClassInterfaces.IModule module)
        {
            Include(new VALREFEN_AdmissionDate(module, false));
            Include(new VALREFEN_DischargeDate(module, false));
            Include(new VALREFEN_BirthDate(module, false));
            Include(new VALREFEN_InformalSupport(module, false));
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
            Include(new VALREFEN_Memory(module, false));
            Include(new VALREFEN_PainPresence(module, false));
            Include(new VALREFEN_PainIntensity(module, false));
            Include(new VALREFEN_PainImpact(module, false));
            Include(new VALREFEN_VerbalCom(module, false));
            Include(new VALREFEN_WrittenCom(module, false));
            Include(new VALREFEN_AuditoryCom(module, false));
            Include(new VALREFEN_ReadingCom(module, false));
            Include(new VALREFEN_FinanceManage(module, false));
            Include(new VALREFEN_Orientation(module, false));
            Include(new VALREFEN_AdmitClass(module, false));
            // Of the service-interruption rules, only the start rule is included here, built with
            // true. The return rule is not.
            Include(new VALREFEN_ServiceInterruptionStart(module, true));
            Include(new VALREFEN_DateReadyDischarge(module, false));
            Include(new VALREFEN_ReintegrationToNormalLivingIndex_LivingQuarters(module, false));
            Include(new VALREFEN_ReintegrationToNormalLivingIndex_Community(module, false));
            Include(new VALREFEN_ReintegrationToNormalLivingIndex_OutOfTownTrips(module, false));
            Include(new VALREFEN_ReintegrationToNormalLivingIndex_SelfCareNeeds(module, false));
            Include(new VALREFEN_ReintegrationToNormalLivingIndex_WorkActivity(module, false));
            Include(new VALREFEN_ReintegrationToNormalLivingIndex_Recreational(module, false));
            Include(new VALREFEN_ReintegrationToNormalLivingIndex_SocialActivities(module, false));
            Include(new VALREFEN_ReintegrationToNormalLivingIndex_FamilyRole(module, false));
            Include(new VALREFEN_ReintegrationToNormalLivingIndex_PersonalRelationships(module, false));
            Include(new VALREFEN_ReintegrationToNormalLivingIndex_PersonalComfort(module, false));
            Include(new VALREFEN_ReintegrationToNormalLivingIndex_LifeEvents(module, false));
            Include(new VALREFEN_Height(module, false));
            Include(new VALREFEN_Weight(module, false));
        }
    }

    /// <summary>
    /// Combines the referral-source rule with ReferralSourceFacilityNumber and AdmitClass.
    /// ReferralProvince_States has the same two companions, listed in the opposite order.
    /// </summary>
    public class VALREFEN_ReferredFrom_States : cStates
    {
        public VALREFEN_ReferredFrom_States(LORLANIX.ClassInterfaces.IModule module)
        {
            Include(new VALREFEN_ReferredFrom(module, false));
            Include(new VALREFEN_ReferralSourceFacilityNumber(module, false));
            Include(new VALREFEN_AdmitClass(module, false));
        }
    }

    /// <summary>
    /// Includes AdmitClass and ReferralSourceFacilityNumber. ReferralSourceFacilityNumber_States
    /// includes ReferralProvince back, but not AdmitClass.
    /// </summary>
    public class VALREFEN_ReferralProvince_States : cStates
    {
        public VALREFEN_ReferralProvince_States(LORLANIX.ClassInterfaces.IModule module)
        {
            Include(new VALREFEN_ReferralProvince(module, false));
            Include(new VALREFEN_AdmitClass(module, false));
            Include(new VALREFEN_ReferralSourceFacilityNumber(module, false));
        }
    }

    /// <summary>
    /// Pairs the facility-number rule with ReferralProvince only. ReferredFrom and AdmitClass,
    /// which the other two referral groups include, are left out.
    /// </summary>
    public class VALREFEN_ReferralSourceFacilityNumber_States : cStates
    {
        public VALREFEN_ReferralSourceFacilityNumber_States(LORLANIX.ClassInterfaces.IModule module)
        {
            Include(new VALREFEN_ReferralSourceFacilityNumber(module, false));
            Include(new VALREFEN_ReferralProvince(module, false));
        }
    }

    /// <summary>
    /// No rule named after the field itself is included. The group is the ten RP_ rules, which
    /// appear verbatim in AdmissionClass_States.
    /// </summary>
    public class VALREFEN_ResponsibilityForPayment_States : cStates
    {
        public VALREFEN_ResponsibilityForPayment_States(LORLANIX.ClassInterfaces.IModule module)
        {
            Include(new VALREFEN_RP_ProvincePlan(module, false));
            Include(new VALREFEN_RP_PELRARO_WSIB(module, false));
            Include(new VALREFEN_RP_OtherProvince(module, false));
            Include(new VALREFEN_RP_Fed_DVA(module, false));
            Include(new VALREFEN_RP_Fed_FNIHB(module, false));
            Include(new VALREFEN_RP_Fed_Other(module, false));
            Include(new VALREFEN_RP_CanadaSelf(module, false));
            Include(new VALREFEN_RP_CanadaInsure(module, false));
            Include(new VALREFEN_RP_OtherSelf(module, false));
            Include(new VALREFEN_RP_ProvinceDefinition(module, false));
        }
    }

    /// <summary>
    /// Apart from its own rule, it shares all four rules with DischargeDate_States: the two
    /// interruption date rules built with true and the two waiting-reason rules.
    /// </summary>
    public class VALREFEN_DateReadyDischarge_States : cStates
    {
        public VALREFEN_DateReadyDischarge_States(LORLANIX.ClassInterfaces.IModule module)
        {
            Include(new VALREFEN_DateReadyDischarge(module, false));
            Include(new VALREFEN_ServiceInterruptionStart(module, true));
            Include(new VALREFEN_ServiceInterruptionReturn(module, true));
            Include(new VALREFEN_PrimaryReasonWaiting(module, false));
            Include(new VALREFEN_SecondaryReasonWaiting(module, false));
        }
    }
}
