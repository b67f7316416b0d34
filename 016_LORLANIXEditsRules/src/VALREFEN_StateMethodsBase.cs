/*
 * Declares the contract for a large set of field state checks on a record, plus one shared helper
 * that turns a project data field key into a status name for a lookup. Concrete subclasses must
 * supply every check; the base holds only the CachedLookUps given to its constructor, which
 * subclasses and the helper read through a get-only property. Most checks return one IStateResult
 * for one field. Checks for repeating groups such as service interruptions, diagnoses, project
 * data and providers return nothing, and instead receive an IStateResults and an occurrence number
 * that selects the repetition to check. Several checks take other fields' IFieldEdit objects as
 * arguments, so a caller must have those edits in hand before it calls the dependent check.
 */
using System.Collections.Generic;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;
using LORLANIX.DataAccess.Cache.LookUps;
using LORLANIX.Utility;

namespace LORLANIX.EditsRules;
/// <summary>
/// Abstract, so it is never created directly; each deriving class must override every abstract
/// member below before it can be instantiated. Because the only constructor is internal, code
/// outside this assembly cannot derive from it unless it has been granted internal access.
/// </summary>
public abstract class VALREFEN_StateMethodsBase
    {
    /// <summary>
    /// Assigned once in the constructor and has no setter, so every check in a given instance sees
    /// the same lookup cache for the instance's whole life. The constructor does no null check, so
    /// a null passed in is stored as is and reaches the lookup call in CheckProjectDataField
    /// unchanged.
    /// </summary>
    protected CachedLookUps CachedLookUps { get; }
    /// <summary>
    /// Internal, and the only constructor, so each subclass must chain to it and pass the lookup
    /// cache that the checks and CheckProjectDataField will read.
    /// </summary>
    internal VALREFEN_StateMethodsBase(CachedLookUps cachedLookUps)
        {
        CachedLookUps = cachedLookUps;
        }

    /// <summary>
    /// Takes an IFieldEdit, named isFileCreate as it stands, together with the module id; unlike
    /// most checks it gets no IModule, so an implementation can read record data only through that
    /// edit or through instance state.
    /// </summary>
    public abstract IStateResult VALREFEN_InstitutionNumber(IFieldEdit isFileCreate, eModuleID appID);

    /// <summary>
    /// Checks that take only an eModuleID get no record data in their arguments, so anything beyond
    /// the module id must come from the instance, for example CachedLookUps or state held by the
    /// subclass.
    /// </summary>
    public abstract IStateResult VALREFEN_AssessmentType(eModuleID appID);

    public abstract IStateResult VALREFEN_ProgramType(eModuleID appID);
    public abstract IStateResult VALREFEN_ChartNumber(eModuleID appID);
    /// <summary>
    /// Gets the whole IModule, while the two checks right after it get only the module id, so an
    /// override that needs other fields of the record can only do so here.
    /// </summary>
    public abstract IStateResult VALREFEN_HealthCareNumber(IModule module);
    public abstract IStateResult VALREFEN_HCNVersion(eModuleID appID);
    public abstract IStateResult VALREFEN_HCNProvince(eModuleID appID);
    public abstract IStateResult VALREFEN_Gender(eModuleID appID);
    public abstract IStateResult VALREFEN_BirthDate(eModuleID appID);
    public abstract IStateResult VALREFEN_BirthDateEstimated(eModuleID appID);
    /// <summary>
    /// Residence checks from here to the postal code and province take the whole module, so an
    /// implementation can compare one field against the others.
    /// </summary>
    public abstract IStateResult VALREFEN_PrimaryLanguage(IModule module);
    public abstract IStateResult VALREFEN_ResidenceCountry(IModule module);
    public abstract IStateResult VALREFEN_PostalCode(IModule module);

    public abstract IStateResult VALREFEN_Province(IModule module);
    public abstract IStateResult VALREFEN_ResidenceCode(IModule module);
    /// <summary>
    /// The Living checks form one group of sibling fields, each with its own check and its own
    /// result; none of them receives another's result through its arguments.
    /// </summary>
    public abstract IStateResult VALREFEN_LivingSpouse(IModule module);
    public abstract IStateResult VALREFEN_LivingFamily(IModule module);
    public abstract IStateResult VALREFEN_LivingUnPaid(IModule module);
    public abstract IStateResult VALREFEN_LivingPaid(IModule module);
    public abstract IStateResult VALREFEN_LivingAlone(IModule module);
    public abstract IStateResult VALREFEN_LivingHospital(IModule module);
    public abstract IStateResult VALREFEN_LivingOther(IModule module);
    public abstract IStateResult VALREFEN_LivingTemp(IModule module);

    public abstract IStateResult VALREFEN_LivingAcute(IModule module);
    public abstract IStateResult VALREFEN_LivingSetting(IModule module);
    /// <summary>
    /// Support and occupation checks, paid, unpaid and student full time, part time and adjusted,
    /// each return one result per field with the same IModule shape.
    /// </summary>
    public abstract IStateResult VALREFEN_InformalSupport(IModule module);
    public abstract IStateResult VALREFEN_PaidFullTime(IModule module);
    public abstract IStateResult VALREFEN_PaidPartTime(IModule module);
    public abstract IStateResult VALREFEN_PaidAdjusted(IModule module);
    public abstract IStateResult VALREFEN_UnPaidFullTime(IModule module);
    public abstract IStateResult VALREFEN_UnPaidPartTime(IModule module);
    public abstract IStateResult VALREFEN_UnPaidAdjusted(IModule module);
    public abstract IStateResult VALREFEN_StudentFullTime(IModule module);
    public abstract IStateResult VALREFEN_StudentPartTime(IModule module);
    public abstract IStateResult VALREFEN_StudentAdjusted(IModule module);
    public abstract IStateResult VALREFEN_UnEmployed(IModule module);

    public abstract IStateResult VALREFEN_RetiredAge(IModule module);

    public abstract IStateResult VALREFEN_RetiredDisable(IModule module);
    public abstract IStateResult VALREFEN_VocationNone(IModule module);

    /// <summary>
    /// Admission class is checked with only the module id. VALREFEN_AboriginalStatus further down
    /// takes an admission class edit as an argument, so a caller must obtain that edit before it
    /// makes that call.
    /// </summary>
    public abstract IStateResult VALREFEN_AdmitClass(eModuleID appID);

    /// <summary>
    /// Readmission and ready for admission checks, plus the dates that follow, all take the whole
    /// module and return one result each.
    /// </summary>
    public abstract IStateResult VALREFEN_ReAdmit(IModule module);
    public abstract IStateResult VALREFEN_PlanReAdmit(IModule module);
    public abstract IStateResult VALREFEN_ReadyAdmitKnown(IModule module);

    public abstract IStateResult VALREFEN_ReadyAdmitDate(IModule module);

    public abstract IStateResult VALREFEN_AdmissionDate(IModule module);
    public abstract IStateResult VALREFEN_DischargeDate(IModule module);
    public abstract IStateResult VALREFEN_InterimDate(IModule module);
    public abstract IStateResult VALREFEN_FollowUpDate(IModule module);
    /// <summary>
    /// Referral checks cover source, destination, province and facility number; the referred to
    /// province and facility checks come later in the class with the same shape.
    /// </summary>
    public abstract IStateResult VALREFEN_ReferredFrom(IModule module);
    public abstract IStateResult VALREFEN_ReferredTo(IModule module);
    public abstract IStateResult VALREFEN_ReferralProvince(IModule module);
    public abstract IStateResult VALREFEN_ReferralSourceFacilityNumber(IModule module);
    public abstract IStateResult VALREFEN_DateReadyDischarge(IModule module);
    public abstract IStateResult VALREFEN_DischReason(IModule module);

    /// <summary>
    /// The RP checks form one group, one check per field, all with the same IModule shape.
    /// </summary>
    public abstract IStateResult VALREFEN_RP_ProvincePlan(IModule module);

    public abstract IStateResult VALREFEN_RP_PELRARO_WSIB(IModule module);
    public abstract IStateResult VALREFEN_RP_OtherProvince(IModule module);
    public abstract IStateResult VALREFEN_RP_Fed_DVA(IModule module);
    public abstract IStateResult VALREFEN_RP_Fed_FNIHB(IModule module);
    public abstract IStateResult VALREFEN_RP_Fed_Other(IModule module);

    public abstract IStateResult VALREFEN_RP_CanadaSelf(IModule module);
    public abstract IStateResult VALREFEN_RP_CanadaInsure(IModule module);
    public abstract IStateResult VALREFEN_RP_OtherSelf(IModule module);
    public abstract IStateResult VALREFEN_RP_ProvinceDefinition(IModule module);



    /// <summary>
    /// Service interruption checks return void and receive the IStateResults collection and an
    /// occurrence number; any outcome can reach the caller only through that collection or other
    /// shared state, since nothing is returned.
    /// </summary>
    public abstract void VALREFEN_ServiceInterruptionStart(IStateResults stateResults, IModule module
        , int occurrenceNumber);
    public abstract void VALREFEN_ServiceInterruptionReturn(IStateResults stateResults, IModule module
        , int occurrenceNumber);
    /// <summary>
    /// The old style reason and the ICD10 reason are separate checks for the same occurrence, so a
    /// caller wanting both must call both with the same occurrenceNumber.
    /// </summary>
    public abstract void VALREFEN_ServiceInterruptionReasonOld(IStateResults stateResults, IModule module
        , int occurrenceNumber);
    public abstract void VALREFEN_ServiceInterruptionReasonICD10(IStateResults stateResults, IModule module
        , int occurrenceNumber);
    public abstract void VALREFEN_ServiceInterruptionTransferStatus(IStateResults stateResults, IModule module
        , int occurrenceNumber);

    public abstract IStateResult VALREFEN_ReferredToProvince(IModule module);
    public abstract IStateResult VALREFEN_ReferredToFacilityNumber(IModule module);
    public abstract IStateResult VALREFEN_ClientGroup(IModule module);

    /// <summary>
    /// Clinical measure checks, ASIA scale, onset date, height and weight, each return one result
    /// from the module.
    /// </summary>
    public abstract IStateResult VALREFEN_ASIAScale(IModule module);
    public abstract IStateResult VALREFEN_DateOnset(IModule module);
    public abstract IStateResult VALREFEN_Height(IModule module);
    public abstract IStateResult VALREFEN_Weight(IModule module);



    /// <summary>
    /// The functional item checks from here to pain presence pass the age in years as a string, not
    /// a number, so any numeric comparison in an override has to convert it first.
    /// </summary>
    public abstract IStateResult VALREFEN_Eating(IModule module, string ageYears);
    public abstract IStateResult VALREFEN_Grooming(IModule module, string ageYears);
    public abstract IStateResult VALREFEN_Bathing(IModule module, string ageYears);
    public abstract IStateResult VALREFEN_DressUpper(IModule module, string ageYears);
    public abstract IStateResult VALREFEN_DressLower(IModule module, string ageYears);
    public abstract IStateResult VALREFEN_Toileting(IModule module, string ageYears);
    public abstract IStateResult VALREFEN_Bladder(IModule module, string ageYears);
    public abstract IStateResult VALREFEN_Bowel(IModule module, string ageYears);
    public abstract IStateResult VALREFEN_BedTransfer(IModule module, string ageYears);
    public abstract IStateResult VALREFEN_ToiletTransfer(IModule module, string ageYears);
    public abstract IStateResult VALREFEN_ShowerTransfer(IModule module, string ageYears);
    public abstract IStateResult VALREFEN_WalkMode(IModule module, string ageYears);
    public abstract IStateResult VALREFEN_Walk(IModule module, string ageYears);
    public abstract IStateResult VALREFEN_Stairs(IModule module, string ageYears);
    public abstract IStateResult VALREFEN_ComprehensionMode(IModule module, string ageYears);
    public abstract IStateResult VALREFEN_Comprehension(IModule module, string ageYears);
    public abstract IStateResult VALREFEN_ExpressionMode(IModule module, string ageYears);
    public abstract IStateResult VALREFEN_Expression(IModule module, string ageYears);
    public abstract IStateResult VALREFEN_SocialInteract(IModule module, string ageYears);
    public abstract IStateResult VALREFEN_ProblemSolve(IModule module, string ageYears);
    public abstract IStateResult VALREFEN_Memory(IModule module, string ageYears);
    public abstract IStateResult VALREFEN_PainPresence(IModule module, string ageYears);
    /// <summary>
    /// Pain intensity and pain impact get no module; they depend only on the age string and on the
    /// pain presence edit, so the caller must have the pain presence edit before calling either.
    /// </summary>
    public abstract IStateResult VALREFEN_PainIntensity(string ageYears, IFieldEdit painPresence);
    public abstract IStateResult VALREFEN_PainImpact(string ageYears, IFieldEdit painPresence);

    /// <summary>
    /// Instrumental activity and impairment checks take only the module, with no age argument,
    /// unlike the functional items above.
    /// </summary>
    public abstract IStateResult VALREFEN_MealPreparation(IModule module);
    public abstract IStateResult VALREFEN_HouseWorkLight(IModule module);
    public abstract IStateResult VALREFEN_HouseWorkHeavy(IModule module);
    public abstract IStateResult VALREFEN_ImpairmentPresence(IModule module);

    /// <summary>
    /// The cognitive instrument checks are parameterised by a field key, and for discharge and
    /// follow up also by a field name, so one override can serve several fields picked by the
    /// caller.
    /// </summary>
    public abstract IStateResult CognitiveInstrumentAdmit(IModule module, string fieldKey);

    public abstract IStateResult CognitiveInstrumentDisch(IModule module, string fieldKey, string fieldName);

    public abstract IStateResult CognitiveInstrumentFollow(IModule module, string fieldKey, string fieldName);

    /// <summary>
    /// Communication checks, verbal, written, auditory and reading, each return one result from the
    /// module.
    /// </summary>
    public abstract IStateResult VALREFEN_VerbalCom(IModule module);

    public abstract IStateResult VALREFEN_WrittenCom(IModule module);

    public abstract IStateResult VALREFEN_AuditoryCom(IModule module);

    public abstract IStateResult VALREFEN_ReadingCom(IModule module);

    public abstract IStateResult VALREFEN_FinanceManage(IModule module);

    public abstract IStateResult VALREFEN_Orientation(IModule module);

    /// <summary>
    /// Only the respondent check takes the module; VALREFEN_HealthStatus then takes the respondent
    /// edit and the age string, so the respondent edit must be obtained first.
    /// </summary>
    public abstract IStateResult VALREFEN_HealthStatRespondent(IModule module);

    public abstract IStateResult VALREFEN_HealthStatus(string ageYears, IFieldEdit healthStatRespondent);
    /// <summary>
    /// Reintegration to normal living index items each have their own check with the same IModule
    /// shape and return one result each.
    /// </summary>
    public abstract IStateResult VALREFEN_ReintegrationToNormalLivingIndex_LivingQuarters(IModule module);
    public abstract IStateResult VALREFEN_ReintegrationToNormalLivingIndex_Community(IModule module);

    public abstract IStateResult VALREFEN_ReintegrationToNormalLivingIndex_OutOfTownTrips(IModule module);
    public abstract IStateResult VALREFEN_ReintegrationToNormalLivingIndex_SelfCareNeeds(IModule module);
    public abstract IStateResult VALREFEN_ReintegrationToNormalLivingIndex_WorkActivity(IModule module);
    public abstract IStateResult VALREFEN_ReintegrationToNormalLivingIndex_Recreational(IModule module);
    public abstract IStateResult VALREFEN_ReintegrationToNormalLivingIndex_SocialActivities(IModule module);

    public abstract IStateResult VALREFEN_ReintegrationToNormalLivingIndex_FamilyRole(IModule module);

    public abstract IStateResult VALREFEN_ReintegrationToNormalLivingIndex_PersonalRelationships(IModule module);

    public abstract IStateResult VALREFEN_ReintegrationToNormalLivingIndex_PersonalComfort(IModule module);

    public abstract IStateResult VALREFEN_ReintegrationToNormalLivingIndex_LifeEvents(IModule module);

    public abstract IStateResult VALREFEN_GlassHear(IModule module);

    /// <summary>
    /// Diagnostic code and type are per occurrence checks that write through IStateResults and
    /// return nothing.
    /// </summary>
    public abstract void VALREFEN_DiagnosticCode(IStateResults stateResults, IModule module
        , int occurrenceNumber);
    public abstract void VALREFEN_DiagnosticType(IStateResults stateResults, IModule module
        , int occurrenceNumber);
    /// <summary>
    /// Unlike VALREFEN_DiagnosticCode, this returns a single result for the occurrence given by occNum.
    /// </summary>
    public abstract IStateResult VALREFEN_DiagnosticConditionCode(eModuleID appID, int occNum);

    /// <summary>
    /// Takes no arguments, so an override can rely only on instance state such as CachedLookUps.
    /// </summary>
    public abstract IStateResult VALREFEN_InterventionCode();
    public abstract IStateResult VALREFEN_AboriginalStatus(eModuleID appID, IFieldEdit admissionClass);



    /// <summary>
    /// Receives the list of every project number edit as well as the occurrence number, so an
    /// override can look at the current occurrence against the others in the list.
    /// </summary>
    public abstract void VALREFEN_ProjectNumber(IModule module, IStateResults stateResults, int occurrenceNumber, List<IFieldEdit> projectNumbers);

    /// <summary>
    /// Data field 1 also gets the institution type and institution number edit, besides the project
    /// number list and its own field list.
    /// </summary>
    public abstract void VALREFEN_ProjectDataField1(IModule module, IStateResults stateResults, int occurrenceNumber, string instutionType
        , IFieldEdit institutionNumber, List<IFieldEdit> projectNumbers, List<IFieldEdit> projectDataField1s);

    /// <summary>
    /// Data fields 2 to 6 take only the project numbers and their own field list, the plainest
    /// shape in the project group.
    /// </summary>
    public abstract void VALREFEN_ProjectDataField2(IModule module, IStateResults stateResults, int occurrenceNumber, List<IFieldEdit> projectNumbers
        , List<IFieldEdit> projectDataField2s);
    public abstract void VALREFEN_ProjectDataField3(IModule module, IStateResults stateResults, int occurrenceNumber, List<IFieldEdit> projectNumbers
        , List<IFieldEdit> projectDataField3s);
    public abstract void VALREFEN_ProjectDataField4(IModule module, IStateResults stateResults, int occurrenceNumber, List<IFieldEdit> projectNumbers
        , List<IFieldEdit> projectDataField4s);
    public abstract void VALREFEN_ProjectDataField5(IModule module, IStateResults stateResults, int occurrenceNumber, List<IFieldEdit> projectNumbers
        , List<IFieldEdit> projectDataField5s);
    public abstract void VALREFEN_ProjectDataField6(IModule module, IStateResults stateResults, int occurrenceNumber, List<IFieldEdit> projectNumbers
        , List<IFieldEdit> projectDataField6s);
    /// <summary>
    /// Data field 7 also receives the data field 1 list, and data field 8 receives the data field 7
    /// list, so those checks get one earlier field's edits alongside their own.
    /// </summary>
    public abstract void VALREFEN_ProjectDataField7(IModule module, IStateResults stateResults, int occurrenceNumber, string instutionType
        , IFieldEdit institutionNumber, List<IFieldEdit> projectNumbers, List<IFieldEdit> projectDataField7s, List<IFieldEdit> projectDataField1s);
    public abstract void VALREFEN_ProjectDataField8(IModule module, IStateResults stateResults, int occurrenceNumber, string instutionType
        , IFieldEdit institutionNumber, List<IFieldEdit> projectNumbers, List<IFieldEdit> projectDataField8s, List<IFieldEdit> projectDataField7s);
    public abstract void VALREFEN_ProjectDataField9(IModule module, IStateResults stateResults, int occurrenceNumber, string instutionType
        , IFieldEdit institutionNumber, List<IFieldEdit> projectNumbers, List<IFieldEdit> projectDataField9s);
    /// <summary>
    /// Data fields 10 and 11 take the simple shape; 12 and 13 also receive the data field 11 list.
    /// </summary>
    public abstract void VALREFEN_ProjectDataField10(IModule module, IStateResults stateResults, int occurrenceNumber, List<IFieldEdit> projectNumbers
        , List<IFieldEdit> projectDataField10s);
    public abstract void VALREFEN_ProjectDataField11(IModule module, IStateResults stateResults, int occurrenceNumber, List<IFieldEdit> projectNumbers
        , List<IFieldEdit> projectDataField11s);
    public abstract void VALREFEN_ProjectDataField12(IModule module, IStateResults stateResults, int occurrenceNumber, List<IFieldEdit> projectNumbers
        , List<IFieldEdit> projectDataField12s, List<IFieldEdit> projectDataField11s);
    public abstract void VALREFEN_ProjectDataField13(IModule module, IStateResults stateResults, int occurrenceNumber, List<IFieldEdit> projectNumbers
        , List<IFieldEdit> projectDataField13s, List<IFieldEdit> projectDataField11s);
    /// <summary>
    /// Data fields 14 and 15 receive the data field 11 list plus the whole set 14 to 17 and 21 to
    /// 24; fields 16, 17 and 21 to 24 receive that same set without field 11. All of them also get
    /// the institution type and number.
    /// </summary>
    public abstract void VALREFEN_ProjectDataField14(IModule module, IStateResults stateResults, int occurrenceNumber, string instutionType
        , IFieldEdit institutionNumber, List<IFieldEdit> projectNumbers, List<IFieldEdit> projectDataField11s, List<IFieldEdit> projectDataField14s, List<IFieldEdit> projectDataField15s
        , List<IFieldEdit> projectDataField16s, List<IFieldEdit> projectDataField17s, List<IFieldEdit> projectDataField21s, List<IFieldEdit> projectDataField22s
        , List<IFieldEdit> projectDataField23s, List<IFieldEdit> projectDataField24s);


    public abstract void VALREFEN_ProjectDataField15(IModule module, IStateResults stateResults, int occurrenceNumber, string instutionType
        , IFieldEdit institutionNumber, List<IFieldEdit> projectNumbers, List<IFieldEdit> projectDataField11s, List<IFieldEdit> projectDataField14s, List<IFieldEdit> projectDataField15s
        , List<IFieldEdit> projectDataField16s, List<IFieldEdit> projectDataField17s, List<IFieldEdit> projectDataField21s, List<IFieldEdit> projectDataField22s
        , List<IFieldEdit> projectDataField23s, List<IFieldEdit> projectDataField24s);

    public abstract void VALREFEN_ProjectDataField16(IModule module, IStateResults stateResults, int occurrenceNumber, string instutionType
        , IFieldEdit institutionNumber, List<IFieldEdit> projectNumbers, List<IFieldEdit> projectDataField14s, List<IFieldEdit> projectDataField15s
        , List<IFieldEdit> projectDataField16s, List<IFieldEdit> projectDataField17s, List<IFieldEdit> projectDataField21s, List<IFieldEdit> projectDataField22s
        , List<IFieldEdit> projectDataField23s, List<IFieldEdit> projectDataField24s);

    public abstract void VALREFEN_ProjectDataField17(IModule module, IStateResults stateResults, int occurrenceNumber, string instutionType
        , IFieldEdit institutionNumber, List<IFieldEdit> projectNumbers, List<IFieldEdit> projectDataField14s, List<IFieldEdit> projectDataField15s
        , List<IFieldEdit> projectDataField16s, List<IFieldEdit> projectDataField17s, List<IFieldEdit> projectDataField21s, List<IFieldEdit> projectDataField22s
        , List<IFieldEdit> projectDataField23s, List<IFieldEdit> projectDataField24s);


    /// <summary>
    /// Data fields 18, 19 and 20 each receive the data field 16 list next to their own list.
    /// </summary>
    public abstract void VALREFEN_ProjectDataField18(IModule module, IStateResults stateResults, int occurrenceNumber, List<IFieldEdit> projectNumbers
        , List<IFieldEdit> projectDataField16s, List<IFieldEdit> projectDataField18s);

    public abstract void VALREFEN_ProjectDataField19(IModule module, IStateResults stateResults, int occurrenceNumber, List<IFieldEdit> projectNumbers
        , List<IFieldEdit> projectDataField16s, List<IFieldEdit> projectDataField19s);

    public abstract void VALREFEN_ProjectDataField20(IModule module, IStateResults stateResults, int occurrenceNumber, List<IFieldEdit> projectNumbers
        , List<IFieldEdit> projectDataField16s, List<IFieldEdit> projectDataField20s);

    public abstract void VALREFEN_ProjectDataField21(IModule module, IStateResults stateResults, int occurrenceNumber, string instutionType
        , IFieldEdit institutionNumber, List<IFieldEdit> projectNumbers, List<IFieldEdit> projectDataField14s, List<IFieldEdit> projectDataField15s
        , List<IFieldEdit> projectDataField16s, List<IFieldEdit> projectDataField17s, List<IFieldEdit> projectDataField21s, List<IFieldEdit> projectDataField22s
        , List<IFieldEdit> projectDataField23s, List<IFieldEdit> projectDataField24s);

    public abstract void VALREFEN_ProjectDataField22(IModule module, IStateResults stateResults, int occurrenceNumber, string instutionType
        , IFieldEdit institutionNumber, List<IFieldEdit> projectNumbers, List<IFieldEdit> projectDataField14s, List<IFieldEdit> projectDataField15s
        , List<IFieldEdit> projectDataField16s, List<IFieldEdit> projectDataField17s, List<IFieldEdit> projectDataField21s, List<IFieldEdit> projectDataField22s
        , List<IFieldEdit> projectDataField23s, List<IFieldEdit> projectDataField24s);

    public abstract void VALREFEN_ProjectDataField23(IModule module, IStateResults stateResults, int occurrenceNumber, string instutionType
        , IFieldEdit institutionNumber, List<IFieldEdit> projectNumbers, List<IFieldEdit> projectDataField14s, List<IFieldEdit> projectDataField15s
        , List<IFieldEdit> projectDataField16s, List<IFieldEdit> projectDataField17s, List<IFieldEdit> projectDataField21s, List<IFieldEdit> projectDataField22s
        , List<IFieldEdit> projectDataField23s, List<IFieldEdit> projectDataField24s);

    public abstract void VALREFEN_ProjectDataField24(IModule module, IStateResults stateResults, int occurrenceNumber, string instutionType
        , IFieldEdit institutionNumber, List<IFieldEdit> projectNumbers, List<IFieldEdit> projectDataField14s, List<IFieldEdit> projectDataField15s
        , List<IFieldEdit> projectDataField16s, List<IFieldEdit> projectDataField17s, List<IFieldEdit> projectDataField21s, List<IFieldEdit> projectDataField22s
        , List<IFieldEdit> projectDataField23s, List<IFieldEdit> projectDataField24s);

    /// <summary>
    /// Therapy dates and length of stay take no arguments, so overrides read everything from
    /// instance state.
    /// </summary>
    public abstract IStateResult VALREFEN_TherapyStartDate();
    public abstract IStateResult VALREFEN_TherapyEndDate();
    public abstract IStateResult VALREFEN_LOSDays();
    /// <summary>
    /// Provider type and number are per occurrence checks that return nothing and write through
    /// IStateResults.
    /// </summary>
    public abstract void VALREFEN_ProviderType(IStateResults stateResults, IModule module
        , int occurrenceNumber);
    public abstract void VALREFEN_ProviderNumber(IStateResults stateResults, IModule module
        , int occurrenceNumber);
    /// <summary>
    /// Takes only the module id, while the days in hospital check after it gets the whole module.
    /// </summary>
    public abstract IStateResult VALREFEN_HospitalizationSinceDischarge(eModuleID appID);
    public abstract IStateResult VALREFEN_DaysInHospital(IModule module);


    public abstract IStateResult VALREFEN_RespondentType(eModuleID appID);
    public abstract IStateResult VALREFEN_PrimaryReasonWaiting(IModule module);
    public abstract IStateResult VALREFEN_SecondaryReasonWaiting(IModule module);
    /// <summary>
    /// Therapy time checks take one discipline each, all with the same IModule shape.
    /// </summary>
    public abstract IStateResult VALREFEN_TherapyTimeOT(IModule module);
    public abstract IStateResult VALREFEN_TherapyTimePT(IModule module);
    public abstract IStateResult VALREFEN_TherapyTimeSLP(IModule module);
    public abstract IStateResult VALREFEN_TherapyTimeOTA(IModule module);
    public abstract IStateResult VALREFEN_TherapyTimePTA(IModule module);
    public abstract IStateResult VALREFEN_TherapyTimeCDA(IModule module);


    /// <summary>
    /// The only concrete member: it maps the data field's key to a status name and hands that name,
    /// the key, the occurrence and the project id to a lookup over CachedLookUps. It is protected
    /// and virtual, so subclasses can call it from the project data checks or replace it. A null
    /// dataField throws a NullReferenceException when FieldKey is read.
    /// </summary>
    protected virtual IStateResult CheckProjectDataField(IFieldEdit dataField, int occurrenceNumber, int projectID)
        {
        // Stays at its initial value when the key matches no case, and the lookup call below is
        // still made with it.
        string whichProjectDataFieldState = "";
        // The keys FK102006 through FK102029 map in order to DataFieldStatus1 through
        // DataFieldStatus24, so the status number equals the key number minus 102005. For example,
        // FK102019 gives 102019 - 102005 = 14, which is DataFieldStatus14. A string switch
        // compares by exact ordinal equality, so keys with different case or extra spaces match no
        // case.
        switch (dataField.FieldKey)
            {
            case "FK102006":
                whichProjectDataFieldState = "DataFieldStatus1";
                break;
            case "FK102007":
                whichProjectDataFieldState = "DataFieldStatus2";
                break;
            case "FK102008":
                whichProjectDataFieldState = "DataFieldStatus3";
                break;
            case "FK102009":
                whichProjectDataFieldState = "DataFieldStatus4";
                break;
            case "FK102010":
                whichProjectDataFieldState = "DataFieldStatus5";
                break;
            case "FK102011":
                whichProjectDataFieldState = "DataFieldStatus6";
                break;
            case "FK102012":
                whichProjectDataFieldState = "DataFieldStatus7";
                break;
            case "FK102013":
                whichProjectDataFieldState = "DataFieldStatus8";
                break;
            case "FK102014":
                whichProjectDataFieldState = "DataFieldStatus9";
                break;
            case "FK102015":
                whichProjectDataFieldState = "DataFieldStatus10";
                break;
            case "FK102016":
                whichProjectDataFieldState = "DataFieldStatus11";
                break;
            case "FK102017":
                whichProjectDataFieldState = "DataFieldStatus12";
                break;
            case "FK102018":
                whichProjectDataFieldState = "DataFieldStatus13";
                break;
            case "FK102019":
                whichProjectDataFieldState = "DataFieldStatus14";
                break;
            case "FK102020":
                whichProjectDataFieldState = "DataFieldStatus15";
                break;
            case "FK102021":
                whichProjectDataFieldState = "DataFieldStatus16";
                break;
            case "FK102022":
                whichProjectDataFieldState = "DataFieldStatus17";
                break;
            case "FK102023":
                whichProjectDataFieldState = "DataFieldStatus18";
                break;
            case "FK102024":
                whichProjectDataFieldState = "DataFieldStatus19";
                break;
            case "FK102025":
                whichProjectDataFieldState = "DataFieldStatus20";
                break;
            case "FK102026":
                whichProjectDataFieldState = "DataFieldStatus21";
                break;
            case "FK102027":
                whichProjectDataFieldState = "DataFieldStatus22";
                break;
            case "FK102028":
                whichProjectDataFieldState = "DataFieldStatus23";
                break;
            case "FK102029":
                whichProjectDataFieldState = "DataFieldStatus24";
                break;
            }

        // Returns the lookup's result unchanged, and nothing here checks it; the key is passed
        // along as well as the status name, so the lookup sees both.
        return cGetProjectDataFieldState.Execute(CachedLookUps, dataField.FieldKey, occurrenceNumber, projectID, whichProjectDataFieldState);
        }

    }
