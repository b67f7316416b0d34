/*
 * Declares the shared base for per-field state rules on NACRS abstracts. Methods that return
 * IStateResult give the state of one field. Void methods serve repeating groups such as providers,
 * problems, interventions, project data, consults and drug deliveries: they receive an
 * IStateResults collection and an occurrence number. Every concrete subclass must implement the
 * abstract members. Virtual members return null or do nothing unless overridden. The constructor
 * stores a CachedLookUps, which CheckProjectDataField forwards to the project lookup. Three
 * protected helpers hold the rule logic written here: project data fields, mental health flags and
 * blood fields.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess.Cache.LookUps;

namespace LORLANIX.EditsRules;

/// <summary>
/// The parameters of each abstract member are the other fields and context its rule receives from
/// the caller. Adding an input to a rule means changing the signature here and in every subclass
/// that overrides it.
/// </summary>
public abstract class NACRS_StateMethodsBase
{
    /// <summary>
    /// The constructor is internal, so only code with internal access to this assembly can derive
    /// from the class, even though the type is public. The cache is stored as given, with no null
    /// check.
    /// </summary>
    internal NACRS_StateMethodsBase(CachedLookUps cachedLookUps)
    {
        CachedLookUps = cachedLookUps;
    }

    /// <summary>
    /// Get-only and set once by the constructor, so every rule evaluated through one instance sees
    /// the same cache. CheckProjectDataField passes it on to cGetProjectDataFieldState.Execute.
    /// </summary>
    protected CachedLookUps CachedLookUps { get; }
    /// <summary>
    /// Profile-dependent rules receive plain bools such as isAbstractProfile or isChartProfile,
    /// computed by the caller, rather than reading the profile themselves.
    /// </summary>
    public abstract IStateResult NACRS_AbstractProfileName(bool isAbstractProfile);
    /// <summary>
    /// RegionID receives the hospital field and HospitalID receives the region field, each with an
    /// int count the caller supplies, so each half of the pair is given the other's field edit.
    /// </summary>
    public abstract IStateResult NACRS_RegionID(int regionCount, bool isChartProfile, IFieldEdit hospitalID);
    public abstract IStateResult NACRS_HospitalID(int hospitalCount, bool isChartProfile, IFieldEdit regionlID);
    public abstract IStateResult NACRS_ReportingFacilityProvince();
    /// <summary>
    /// The dependency arrives as an IFieldEdit named isFileCreate, not as a bool, so an override
    /// has to read its value from the field edit.
    /// </summary>
    public abstract IStateResult NACRS_ReportingFacilityNumber(bool isAbstractProfile, IFieldEdit isFileCreate);
    /// <summary>
    /// Parameterless rules like these get no inputs from the caller; anything they use must come
    /// from CachedLookUps or the subclass's own members.
    /// </summary>
    public abstract IStateResult NACRS_SubmissionFiscalYear();
    public abstract IStateResult NACRS_SubmissionPeriod();
    public abstract IStateResult NACRS_LastFileCreatedDate();
    public abstract IStateResult NACRS_CIHIReturnStatus();
    public abstract IStateResult NACRS_AbstractIdentificationNumber();
    /// <summary>
    /// ambulatoryModuleLevel is passed as a raw string rather than an enum, like the other level,
    /// group and province arguments in this class.
    /// </summary>
    public abstract IStateResult NACRS_CoderNumber(string ambulatoryModuleLevel);
    public abstract IStateResult NACRS_ChartNumber(bool isAbstractProfile);
    public abstract IStateResult NACRS_VolumeNumber();
    public abstract IStateResult NACRS_RegisterNumber();
    public abstract IStateResult NACRS_SecondChartRegisterNumber();
    public abstract IStateResult NACRS_InputDate();
    public abstract IStateResult NACRS_InputTime();
    public abstract IStateResult NACRS_InputCoderNumber();
    public abstract IStateResult NACRS_FinishDate();
    public abstract IStateResult NACRS_FinishTime();
    public abstract IStateResult NACRS_AmbulatoryCareTypeCode();
    public abstract IStateResult NACRS_AmbulatoryCareGroup();
    public abstract IStateResult NACRS_HealthCareNumber();
    /// <summary>
    /// HCNVersion is handed the HCN province field edit as its one input.
    /// </summary>
    public abstract IStateResult NACRS_HCNVersion(IFieldEdit hcnProvince);
    public abstract IStateResult NACRS_HCNProvince();
    public abstract IStateResult NACRS_ResponsibilityPayment(string ambulatoryModuleLevel);
    public abstract IStateResult NACRS_PostalCode();
    /// <summary>
    /// ResidenceCode takes both the module level string and a province code string.
    /// </summary>
    public abstract IStateResult NACRS_ResidenceCode(string ambulatoryModuleLevel, string provinceCode);
    public abstract IStateResult NACRS_Gender();
    public abstract IStateResult NACRS_BirthDate();
    /// <summary>
    /// BirthDateEstimated receives the birth date field edit.
    /// </summary>
    public abstract IStateResult NACRS_BirthDateEstimated(IFieldEdit birthDate);
    /// <summary>
    /// Living arrangement, residence type and education receive only the module identifier, not the
    /// module itself.
    /// </summary>
    public abstract IStateResult NACRS_LivingArrangement(eModuleID moduleID);
    public abstract IStateResult NACRS_ResidenceType(eModuleID moduleID);
    public abstract IStateResult NACRS_HighestLevelEducation(eModuleID moduleID);
    public abstract IStateResult NACRS_MaritalStatus();
    public abstract IStateResult NACRS_LanguageCode();
    public abstract IStateResult NACRS_Occupation();
    public abstract IStateResult NACRS_LastName();
    public abstract IStateResult NACRS_MiddleName();
    public abstract IStateResult NACRS_FirstName();
    public abstract IStateResult NACRS_MaidenName();
    public abstract IStateResult NACRS_AgeGroup();
    public abstract IStateResult NACRS_AgeCode();
    public abstract IStateResult NACRS_AgeNumber();
    /// <summary>
    /// AdmitAmbulance takes the module level, while AmbulanceCallNumber on the next line takes the
    /// module identifier.
    /// </summary>
    public abstract IStateResult NACRS_AdmitAmbulance(string ambulatoryModuleLevel);
    public abstract IStateResult NACRS_AmbulanceCallNumber(eModuleID moduleID);
    /// <summary>
    /// ArrivalDate and ArrivalTime receive the whole IModule rather than selected field edits, so
    /// an override can reach any field in the module through it.
    /// </summary>
    public abstract IStateResult NACRS_ArrivalDate(IModule module);
    public abstract IStateResult NACRS_ArrivalTime(IModule module);

    /// <summary>
    /// TriageDate gets triageTime and TriageTime gets triageDate. Both also get the care group, the
    /// ED visit indicator and the visit disposition, so each half of the pair is handed the other's
    /// value.
    /// </summary>
    public abstract IStateResult NACRS_TriageDate(string ambulatoryCareGroup, IFieldEdit edVisitIndicator,
        IFieldEdit visitDisposition,
        IFieldEdit triageTime);

    public abstract IStateResult NACRS_TriageTime(string ambulatoryCareGroup, IFieldEdit edVisitIndicator,
        IFieldEdit visitDisposition,
        IFieldEdit triageDate);

    /// <summary>
    /// Difference rules such as this one take no arguments, unlike the date and time rules they sit
    /// beside.
    /// </summary>
    public abstract IStateResult NACRS_TriageArrivalDifference();

    /// <summary>
    /// TriageLevel shares the triage context and is also handed a field edit named triageLevel.
    /// </summary>
    public abstract IStateResult NACRS_TriageLevel(string ambulatoryCareGroup, IFieldEdit edVisitIndicator,
        IFieldEdit visitDisposition,
        IFieldEdit triageLevel);

    /// <summary>
    /// Registration date and time both take the abstract profile flag; only the time rule also
    /// takes the module level.
    /// </summary>
    public abstract IStateResult NACRS_RegistrationDate(bool isAbstractProfile);
    public abstract IStateResult NACRS_RegistrationTime(bool isAbstractProfile, string ambulatoryModuleLevel);
    public abstract IStateResult NACRS_ReferralSource(eModuleID moduleID, string ambulatoryCareGroup);
    public abstract IStateResult NACRS_InstitutionFrom(eModuleID moduleID);
    /// <summary>
    /// The ambulance arrival pair each receive the partner field, plus their own field edit as the
    /// last argument. That is ambulanceArrivalDate here and ambulanceArrivalTime in the next rule.
    /// Both also receive the admit-ambulance field, province, group, level and ED visit indicator.
    /// Argument order differs between the two signatures, so each call site must match its own.
    /// </summary>
    public abstract IStateResult NACRS_AmbulanceArrivalDate(string provinceCode, string ambulatoryCareGroup,
        IFieldEdit admitAmbulance,
        IFieldEdit ambulanceArrivalTime, string ambulatoryModuleLevel, IFieldEdit edVisitIndicator,
        IFieldEdit ambulanceArrivalDate);
    public abstract IStateResult NACRS_AmbulanceArrivalTime(string provinceCode, string ambulatoryCareGroup,
        IFieldEdit admitAmbulance,
        IFieldEdit ambulanceArrivalDate, string ambulatoryModuleLevel, IFieldEdit edVisitIndicator, IFieldEdit ambulanceArrivalTime);
    /// <summary>
    /// The transfer pair follows the same shape, with its own field last as ambulanceTransfCareDate
    /// or ambulanceTransfCareTime. Here admitAmbulance comes after edVisitIndicator rather than
    /// before the partner field.
    /// </summary>
    public abstract IStateResult NACRS_AmbulanceTransferDate(string provinceCode, string ambulatoryCareGroup,
        IFieldEdit ambulanceTransferTime,
        string ambulatoryModuleLevel, IFieldEdit edVisitIndicator, IFieldEdit admitAmbulance, IFieldEdit ambulanceTransfCareDate);
    public abstract IStateResult NACRS_AmbulanceTransferTime(string provinceCode, string ambulatoryCareGroup,
        IFieldEdit ambulanceTransferDate,
        string ambulatoryModuleLevel, IFieldEdit edVisitIndicator, IFieldEdit admitAmbulance, IFieldEdit ambulanceTransfCareTime);
    /// <summary>
    /// StatusAfterTriage takes only the care group.
    /// </summary>
    public abstract IStateResult NACRS_StatusAfterTriage(string ambulatoryCareGroup);
    public abstract IStateResult NACRS_ArrivalMode();
    public abstract IStateResult NACRS_ReferredTo(eModuleID moduleID);
    /// <summary>
    /// InstitutionTo receives the module identifier, visit disposition and level; ReferralDate
    /// receives the module identifier and level only.
    /// </summary>
    public abstract IStateResult NACRS_InstitutionTo(eModuleID moduleID, IFieldEdit visitDisposition, string ambulatoryModuleLevel);
    public abstract IStateResult NACRS_ReferralDate(eModuleID moduleID, string ambulatoryModuleLevel);
    /// <summary>
    /// DispositionDate takes the care group, the care type code and the time field, while
    /// DispositionTime takes only the date field, so the context strings reach the date rule alone.
    /// </summary>
    public abstract IStateResult NACRS_DispositionDate(string ambulatoryCareGroup, string amcareTypeCode, IFieldEdit dispositionTime);
    public abstract IStateResult NACRS_DispositionTime(IFieldEdit dispositionDate);

    /// <summary>
    /// DateLeftED takes the visit disposition and the time field; TimeLeftED takes the date field
    /// but no visit disposition.
    /// </summary>
    public abstract IStateResult NACRS_DateLeftED(eModuleID moduleID, string ambulatoryCareGroup,
        IFieldEdit visitDisposition,
        IFieldEdit timeLeftED);

    public abstract IStateResult NACRS_TimeLeftED(eModuleID moduleID, string ambulatoryCareGroup,
        IFieldEdit dateLeftED);
    public abstract IStateResult NACRS_NextScheduledVisitDate();
    public abstract IStateResult NACRS_NextScheduledVisitTime();
    public abstract IStateResult NACRS_DischargeAgeCode();
    public abstract IStateResult NACRS_DischargeAgeNumber();
    public abstract IStateResult NACRS_FamilyPhysicianFlag();

    /// <summary>
    /// The registration and sequence numbers are handed each other's field edits; only the
    /// registration rule also receives the module identifier and province.
    /// </summary>
    public abstract IStateResult NACRS_AmbulatoryRegistrationNumber(eModuleID moduleID, string provinceCode,
        string ambulatoryModuleLevel, IFieldEdit ambulatorySequenceNumber);

    public abstract IStateResult NACRS_AmbulatorySequenceNumber(string ambulatoryModuleLevel,
        IFieldEdit ambulatoryRegistrationNumber);

    public abstract IStateResult NACRS_VisitMISCode();
    public abstract IStateResult NACRS_VisitType();
    public abstract IStateResult NACRS_VisitStatus(eModuleID moduleID);
    public abstract IStateResult NACRS_ContactMode(eModuleID moduleID);
    public abstract IStateResult NACRS_VisitDisposition();
    public abstract IStateResult NACRS_PCTASIndicator();

    /// <summary>
    /// The Glasgow, seatbelt and helmet rules each receive the whole list of problem code field
    /// edits, so their inputs span every problem code rather than one occurrence. The Glasgow rule
    /// also gets an age string.
    /// </summary>
    public abstract IStateResult NACRS_GlasgowComaScale(eModuleID moduleID, string ambulatoryCareGroup, string ageYear,
        List<IFieldEdit> problemCodes);

    public abstract IStateResult NACRS_SeatbeltIndicator(eModuleID moduleID, string ambulatoryCareGroup,
        List<IFieldEdit> problemCodes);

    public abstract IStateResult NACRS_HelmetIndicator(eModuleID moduleID, string ambulatoryCareGroup,
        List<IFieldEdit> problemCodes);

    public abstract IStateResult NACRS_ProgramArea(eModuleID moduleID);
    public abstract IStateResult NACRS_ScheduledEDVisitIndicator();
    public abstract IStateResult NACRS_CompleteRecord(eModuleID moduleID);
    /// <summary>
    /// EDVisitIndicator takes only the care group; many ED rules in this class receive that
    /// indicator's field as edVisitIndicator.
    /// </summary>
    public abstract IStateResult NACRS_EDVisitIndicator(string ambulatoryCareGroup);
    public abstract IStateResult NACRS_UniqueLifetimeID();
    public abstract IStateResult NACRS_VisitNurseArea();
    public abstract IStateResult NACRS_AttendingPhysician();
    public abstract IStateResult NACRS_ReferringProvider();
    public abstract IStateResult NACRS_StakeHolderType();
    public abstract IStateResult NACRS_SensitivityLevel();
    public abstract IStateResult NACRS_SiteNumber();

    /// <summary>
    /// The physician assessment date receives the main provider service and provider type fields on
    /// top of the shared ED context. The time rule receives only the date as its partner.
    /// </summary>
    public abstract IStateResult NACRS_PhysicianInitialAssessmentDate(string ambulatoryCareGroup,
        IFieldEdit edVisitIndicator, IFieldEdit mainProviderService, IFieldEdit providerType,
        IFieldEdit visitDisposition,
        IFieldEdit physicianInitialAssessmentTime);

    public abstract IStateResult NACRS_PhysicianInitialAssessmentTime(string ambulatoryCareGroup,
        IFieldEdit edVisitIndicator, IFieldEdit visitDisposition, IFieldEdit physicianInitialAssessmentDate);
    public abstract IStateResult NACRS_PhysicianInitialAssessmentArrivalDifference();
    public abstract IStateResult NACRS_DecisionAdmitDate();
    public abstract IStateResult NACRS_DecisionAdmitTime();
    public abstract IStateResult NACRS_DecisionAdmitCompletedDifference();
    public abstract IStateResult NACRS_SubmissionLevelCode();

    /// <summary>
    /// AccessPrimaryHealthCareCode gets the module identifier, the care group and the ED visit
    /// indicator field.
    /// </summary>
    public abstract IStateResult NACRS_AccessPrimaryHealthCareCode(eModuleID moduleID, string ambulatoryCareGroup,
        IFieldEdit edVisitIndicator);

    /// <summary>
    /// The non-physician assessment fields form a chain. The date rule receives its own field last,
    /// the time rule receives the date field, and the provider service rule receives the time
    /// field.
    /// </summary>
    public abstract IStateResult NACRS_NonPhysicianInitialAssessmentDate(string provinceCode, string ambulatoryCareGroup,
        IFieldEdit edVisitIndicator,
        IFieldEdit visitDisposition, IFieldEdit mainProviderType, IFieldEdit mainProviderService,
        IFieldEdit nonPhysicianInitialAssessmentDate);

    public abstract IStateResult NACRS_NonPhysicianInitialAssessmentTime(string provinceCode,
        string ambulatoryCareGroup, IFieldEdit nonPhysicianInitialAssessmentDate);
    public abstract IStateResult NACRS_NonPhysicianInitialAssessmentProviderNumber();

    public abstract IStateResult NACRS_NonPhysicianInitialAssessmentProviderService(string provinceCode,
        string ambulatoryCareGroup, IFieldEdit nonPhysicianInitialAssessmentTime);
    public abstract IStateResult NACRS_NurseInitialAssessmentDate();
    public abstract IStateResult NACRS_NurseInitialAssessmentTime();
    public abstract IStateResult NACRS_NurseInitialAssessmentArrivalDifference();
    public abstract IStateResult NACRS_TransferOverloadDate();
    public abstract IStateResult NACRS_TransferOverloadTime();
    public abstract IStateResult NACRS_TransferOverloadCompletedDifference();
    public abstract IStateResult NACRS_ProviderOccurrence();

    /// <summary>
    /// From here, void methods work per occurrence of a repeating group. The caller passes the
    /// IStateResults collection and an occurrence number, and nothing is returned, so any result
    /// reaches the caller only through stateResults. Related repeating fields come as whole
    /// List&lt;IFieldEdit&gt; arguments rather than single entries.
    /// </summary>
    public abstract void NACRS_ProviderType(IStateResults stateResults, int occurrenceNumber, string provinceCode,
        string ambulatoryModuleLevel,
        IFieldEdit visitDisposition, List<IFieldEdit> providerServices);

    public abstract void NACRS_ProviderNumber(IStateResults stateResults, int occurrenceNumber, string ambulatoryModuleLevel,
        IFieldEdit visitDisposition,
        List<IFieldEdit> providerServices);

    /// <summary>
    /// ProviderType and ProviderNumber are given the provider services list, while ProviderService
    /// is given the provider types list, so callers must supply the dependency in both directions.
    /// </summary>
    public abstract void NACRS_ProviderService(IStateResults stateResults, int occurrenceNumber, eModuleID moduleID,
        IFieldEdit visitDisposition,
        List<IFieldEdit> providerTypes);
    public abstract IStateResult NACRS_ProviderCallDate();
    public abstract IStateResult NACRS_ProviderCallTime();
    public abstract IStateResult NACRS_ProviderArrivalDate();
    public abstract IStateResult NACRS_ProviderArrivalTime();
    public abstract IStateResult NACRS_ProviderTotalTime();
    public abstract IStateResult NACRS_ProviderOccurrenceCount();
    public abstract IStateResult NACRS_ProviderNumberDescription();
    public abstract IStateResult NACRS_ProblemOccurrence();
    public abstract IStateResult NACRS_ProblemPrefix();
    /// <summary>
    /// ProblemCode receives the full problem code list for its own field, along with the module
    /// identifier and level.
    /// </summary>
    public abstract void NACRS_ProblemCode(IStateResults stateResults, int occurrenceNumber, eModuleID moduleID, List<IFieldEdit> problemCodes, string ambulatoryModuleLevel);
    public abstract IStateResult NACRS_ProblemType();

    /// <summary>
    /// ProblemCluster likewise gets the problem codes list and nothing else.
    /// </summary>
    public abstract void NACRS_ProblemCluster(IStateResults stateResults, int occurrenceNumber,
        List<IFieldEdit> problemCodes);
    public abstract IStateResult NACRS_ProvincialDiagnosticCode();
    public abstract IStateResult NACRS_OHIPServiceCode();
    public abstract IStateResult NACRS_OHIPServiceCodeSuffix();
    public abstract IStateResult NACRS_ProblemOccurrenceCount();
    public abstract IStateResult NACRS_ProblemCodeDescription();
    public abstract IStateResult NACRS_InterventionOccurrence();
    public abstract IStateResult NACRS_InterventionEpisodeNumber();

    /// <summary>
    /// The start date receives the start times list and a single problem code field; the start time
    /// receives the start dates list. The pair refer to each other through lists rather than single
    /// field edits.
    /// </summary>
    public abstract void NACRS_InterventionStartDate(IStateResults stateResults, int occurrenceNumber,
        string amcareTypeCode, List<IFieldEdit> interventionStartTimes,
        IFieldEdit problemCode, string ambulatoryModuleLevel);

    public abstract void NACRS_InterventionStartTime(IStateResults stateResults, int occurrenceNumber,
        List<IFieldEdit> interventionStartDates,
        string ambulatoryModuleLevel);

    public abstract void NACRS_InterventionCode(IStateResults stateResults, int occurrenceNumber,
        List<IFieldEdit> interventionCodes);
    public abstract IStateResult NACRS_InterventionSuffix();

    /// <summary>
    /// The status, location and extent attribute rules each take a searchDate string with the
    /// intervention codes list; what the date is matched against is left to the subclass.
    /// </summary>
    public abstract void NACRS_InterventionAttributeStatus(IStateResults stateResults, int occurrenceNumber,
        string searchDate, List<IFieldEdit> interventionCodes);

    public abstract void NACRS_InterventionAttributeLocation(IStateResults stateResults, int occurrenceNumber,
        string searchDate, List<IFieldEdit> interventionCodes);

    public abstract void NACRS_InterventionAttributeExtent(IStateResults stateResults, int occurrenceNumber,
        string searchDate, List<IFieldEdit> interventionCodes);

    /// <summary>
    /// The location code rule receives both the intervention codes and the start dates lists, plus
    /// province and care group.
    /// </summary>
    public abstract void NACRS_InterventionLocationCode(IStateResults stateResults, int occurrenceNumber,
        string provinceCode, string ambulatoryCareGroup,
        List<IFieldEdit> interventionCodes, List<IFieldEdit> interventionStartDates);
    public abstract IStateResult NACRS_Anaesthetist();

    /// <summary>
    /// AnaestheticTechnique is handed four lists: codes, dates, occurrences and its own techniques.
    /// </summary>
    public abstract void NACRS_AnaestheticTechnique(IStateResults stateResults, int occurrenceNumber,
        string provinceCode, string ambulatoryModuleLevel,
        List<IFieldEdit> interventionCodes, List<IFieldEdit> interventionDates, List<IFieldEdit> interventionOccurrences,
        List<IFieldEdit> anaestheticTechniques);

    public abstract void NACRS_OOHIndicator(IStateResults stateResults, int occurrenceNumber,
        List<IFieldEdit> interventionCodes);

    /// <summary>
    /// The OOH institution number depends on the OOH indicators list, while OOHIndicator above
    /// takes the intervention codes.
    /// </summary>
    public abstract void NACRS_OOHInstitutionNumber(IStateResults stateResults, int occurrenceNumber,
        List<IFieldEdit> oohIndicators);
    public abstract IStateResult NACRS_InterventionProviderNumber();
    public abstract IStateResult NACRS_InterventionProviderService();
    public abstract IStateResult NACRS_TissueCode();
    public abstract IStateResult NACRS_UnplannedReturnInterventionLocation();
    public abstract IStateResult NACRS_InterventionEndDate();
    public abstract IStateResult NACRS_InterventionEndTime();

    /// <summary>
    /// Duration takes the codes and locations lists, plus province, care group and care type code.
    /// </summary>
    public abstract void NACRS_DurationIntervention(IStateResults stateResults, int occurrenceNumber,
        string provinceCode, string ambulatoryCareGroup, string amcareTypeCode,
        List<IFieldEdit> interventionCodes, List<IFieldEdit> interventionLocations);
    public abstract IStateResult NACRS_InterventionEUL();
    public abstract IStateResult NACRS_InterventionExtra();
    public abstract IStateResult NACRS_InterventionTripNumber();
    public abstract IStateResult NACRS_InterventionOccurrenceCount();
    public abstract IStateResult NACRS_InterventionCodeDescription();
    /// <summary>
    /// TransfusionIndicator takes the module identifier, province and level.
    /// </summary>
    public abstract IStateResult NACRS_TransfusionIndicator(eModuleID moduleID, string provinceCode, string ambulatoryModuleLevel);
    /// <summary>
    /// Each blood product comes as a set of four rules. The product rule receives the whole
    /// IModule, and its Typed, Units and CrossMatched rules receive that product's field edit. Only
    /// Units also gets the module identifier.
    /// </summary>
    public abstract IStateResult NACRS_RedBloodCells(IModule module);
    public abstract IStateResult NACRS_RedBloodCellsTyped(IFieldEdit redCell);
    public abstract IStateResult NACRS_RedBloodCellsUnits(eModuleID moduleID, IFieldEdit redCell);
    public abstract IStateResult NACRS_RedBloodCellsCrossMatched(IFieldEdit redCell);
    public abstract IStateResult NACRS_Platelets(IModule module);
    public abstract IStateResult NACRS_PlateletsTyped(IFieldEdit platelets);
    public abstract IStateResult NACRS_PlateletsUnits(eModuleID moduleID, IFieldEdit platelets);
    public abstract IStateResult NACRS_PlateletsCrossMatched(IFieldEdit platelets);
    public abstract IStateResult NACRS_Plasma(IModule module);
    public abstract IStateResult NACRS_PlasmaTyped(IFieldEdit plasma);
    public abstract IStateResult NACRS_PlasmaUnits(eModuleID moduleID, IFieldEdit plasma);
    public abstract IStateResult NACRS_PlasmaCrossMatched(IFieldEdit plasma);
    public abstract IStateResult NACRS_Albumin(IModule module);
    public abstract IStateResult NACRS_AlbuminTyped(IFieldEdit albumin);
    public abstract IStateResult NACRS_AlbuminUnits(eModuleID moduleID, IFieldEdit albumin);
    public abstract IStateResult NACRS_AlbuminCrossMatched(IFieldEdit albumin);
    public abstract IStateResult NACRS_OtherBloodProducts(IModule module);
    public abstract IStateResult NACRS_OtherBloodTyped(IFieldEdit otherBlood);
    public abstract IStateResult NACRS_OtherBloodUnits(eModuleID moduleID, IFieldEdit otherBlood);
    public abstract IStateResult NACRS_OtherBloodCrossMatched(IFieldEdit otherBlood);
    /// <summary>
    /// AutologousTransfusion is given the transfusion indicator field along with the module
    /// identifier and province.
    /// </summary>
    public abstract IStateResult NACRS_AutologousTransfusion(eModuleID moduleID, string provinceCode,
        IFieldEdit transfusionIndicator);
    /// <summary>
    /// The reproductive care rules below all take the whole IModule.
    /// </summary>
    public abstract IStateResult NACRS_NumberPreviousTermDeliveries(IModule module);
    public abstract IStateResult NACRS_NumberPreviousPreTermDeliveries(IModule module);
    public abstract IStateResult NACRS_NumberPreviousSpontaneousAbortions(IModule module);
    public abstract IStateResult NACRS_NumberPreviousTherapeuticAbortions(IModule module);
    public abstract IStateResult NACRS_GestationalAge(IModule module);
    public abstract IStateResult NACRS_DateLastMenses(IModule module);
    public abstract IStateResult NACRS_InitialOR(IModule module);
    public abstract IStateResult NACRS_SubsequentOR(IModule module);
    public abstract IStateResult NACRS_Sterilization(IModule module);
    public abstract IStateResult NACRS_Complication1(IModule module);
    public abstract IStateResult NACRS_Complication2(IModule module);
    public abstract IStateResult NACRS_Complication3(IModule module);
    public abstract IStateResult NACRS_ReproductiveCareComments(IModule module);

    /// <summary>
    /// The MIS rules and the project occurrence, count and description rules take no arguments,
    /// unlike the project data field rules, which take lists.
    /// </summary>
    public abstract IStateResult NACRS_MISOccurrence();
    public abstract IStateResult NACRS_MISCode();
    public abstract IStateResult NACRS_MISDirectCost();
    public abstract IStateResult NACRS_MISIndirectCost();
    public abstract IStateResult NACRS_MISSupplyCost();
    public abstract IStateResult NACRS_MISOccurrenceCount();
    public abstract IStateResult NACRS_MISDescription();

    public abstract IStateResult NACRS_ProjectOccurrence();
    public abstract IStateResult NACRS_ProjectNumber();

    /// <summary>
    /// Project data fields chain through their list arguments. Field 7 receives 1, fields 8 to 11
    /// receive 7, and 12 receives 11. Field 13 receives 11 and 12, field 14 receives 11, 12, 15 and
    /// 17, field 15 receives 12, 14 and 17, and field 16 receives 12 and 15. Field 17 receives 14
    /// and 15, and fields 18 to 21 receive 17. Fields 2 to 6 and 22 to 24 get only project numbers
    /// and their own list.
    /// </summary>
    public abstract void NACRS_ProjectDataField1(IStateResults stateResults, int occurrenceNumber,
        string provinceCode, string ambulatoryCareGroup,
        List<IFieldEdit> projectNumbers, List<IFieldEdit> projectDataField1s);

    public abstract void NACRS_ProjectDataField2(IStateResults stateResults, int occurrenceNumber,
        List<IFieldEdit> projectNumbers, List<IFieldEdit> projectDataField2s);

    public abstract void NACRS_ProjectDataField3(IStateResults stateResults, int occurrenceNumber,
        List<IFieldEdit> projectNumbers, List<IFieldEdit> projectDataField3s);

    public abstract void NACRS_ProjectDataField4(IStateResults stateResults, int occurrenceNumber,
        List<IFieldEdit> projectNumbers, List<IFieldEdit> projectDataField4s);

    public abstract void NACRS_ProjectDataField5(IStateResults stateResults, int occurrenceNumber,
        List<IFieldEdit> projectNumbers, List<IFieldEdit> projectDataField5s);

    public abstract void NACRS_ProjectDataField6(IStateResults stateResults, int occurrenceNumber,
        List<IFieldEdit> projectNumbers, List<IFieldEdit> projectDataField6s);

    public abstract void NACRS_ProjectDataField7(IStateResults stateResults, int occurrenceNumber,
        string provinceCode,
        List<IFieldEdit> projectNumbers, List<IFieldEdit> projectDataField7s, List<IFieldEdit> projectDataField1s);

    public abstract void NACRS_ProjectDataField8(IStateResults stateResults, int occurrenceNumber,
        string provinceCode,
        List<IFieldEdit> projectNumbers, List<IFieldEdit> projectDataField8s, List<IFieldEdit> projectDataField7s);

    public abstract void NACRS_ProjectDataField9(IStateResults stateResults, int occurrenceNumber,
        List<IFieldEdit> projectNumbers, List<IFieldEdit> projectDataField9s, List<IFieldEdit> projectDataField7s);

    public abstract void NACRS_ProjectDataField10(IStateResults stateResults, int occurrenceNumber,
        List<IFieldEdit> projectNumbers, List<IFieldEdit> projectDataField10s, List<IFieldEdit> projectDataField7s);

    public abstract void NACRS_ProjectDataField11(IStateResults stateResults, int occurrenceNumber,
        List<IFieldEdit> projectNumbers, List<IFieldEdit> projectDataField11s, List<IFieldEdit> projectDataField7s);

    public abstract void NACRS_ProjectDataField12(IStateResults stateResults, int occurrenceNumber,
        List<IFieldEdit> projectNumbers, List<IFieldEdit> projectDataField12s, List<IFieldEdit> projectDataField11s);

    public abstract void NACRS_ProjectDataField13(IStateResults stateResults, int occurrenceNumber,
        List<IFieldEdit> projectNumbers, List<IFieldEdit> projectDataField13s, List<IFieldEdit> projectDataField11s,
        List<IFieldEdit> projectDataField12s);

    public abstract void NACRS_ProjectDataField14(IStateResults stateResults, int occurrenceNumber,
        List<IFieldEdit> projectNumbers, List<IFieldEdit> projectDataField14s, List<IFieldEdit> projectDataField11s,
        List<IFieldEdit> projectDataField15s, List<IFieldEdit> projectDataField17s, List<IFieldEdit> projectDataField12s);

    public abstract void NACRS_ProjectDataField15(IStateResults stateResults, int occurrenceNumber,
        List<IFieldEdit> projectNumbers, List<IFieldEdit> projectDataField15s, List<IFieldEdit> projectDataField14s,
        List<IFieldEdit> projectDataField17s, List<IFieldEdit> projectDataField12s);

    public abstract void NACRS_ProjectDataField16(IStateResults stateResults, int occurrenceNumber,
        List<IFieldEdit> projectNumbers, List<IFieldEdit> projectDataField16s, List<IFieldEdit> projectDataField15s,
        List<IFieldEdit> projectDataField12s);

    public abstract void NACRS_ProjectDataField17(IStateResults stateResults, int occurrenceNumber,
        List<IFieldEdit> projectNumbers, List<IFieldEdit> projectDataField17s, List<IFieldEdit> projectDataField14s,
        List<IFieldEdit> projectDataField15s);

    public abstract void NACRS_ProjectDataField18(IStateResults stateResults, int occurrenceNumber,
        List<IFieldEdit> projectNumbers, List<IFieldEdit> projectDataField18s, List<IFieldEdit> projectDataField17s);

    public abstract void NACRS_ProjectDataField19(IStateResults stateResults, int occurrenceNumber,
        List<IFieldEdit> projectNumbers, List<IFieldEdit> projectDataField19s, List<IFieldEdit> projectDataField17s);

    public abstract void NACRS_ProjectDataField20(IStateResults stateResults, int occurrenceNumber,
        List<IFieldEdit> projectNumbers, List<IFieldEdit> projectDataField20s, List<IFieldEdit> projectDataField17s);

    public abstract void NACRS_ProjectDataField21(IStateResults stateResults, int occurrenceNumber,
        List<IFieldEdit> projectNumbers, List<IFieldEdit> projectDataField21s,
        List<IFieldEdit> projectDataField17s);

    public abstract void NACRS_ProjectDataField22(IStateResults stateResults, int occurrenceNumber,
        List<IFieldEdit> projectNumbers, List<IFieldEdit> projectDataField22s);

    public abstract void NACRS_ProjectDataField23(IStateResults stateResults, int occurrenceNumber,
        List<IFieldEdit> projectNumbers, List<IFieldEdit> projectDataField23s);

    public abstract void NACRS_ProjectDataField24(IStateResults stateResults, int occurrenceNumber,
        List<IFieldEdit> projectNumbers, List<IFieldEdit> projectDataField24s);
    public abstract IStateResult NACRS_ProjectOccurrenceCount();
    public abstract IStateResult NACRS_ProjectNumberDescription();

    /// <summary>
    /// Maps a project data field's key to a status name. It passes that name, the key, the
    /// occurrence number, the project id and the shared cache to cGetProjectDataFieldState.Execute,
    /// and returns the result unchanged. dataField must be non-null, because FieldKey is read
    /// straight away.
    /// </summary>
    protected virtual IStateResult CheckProjectDataField(IFieldEdit dataField, int occurrenceNumber, int projectID)
    {
        // Starts empty, so a key outside the table still reaches Execute, carrying an empty status
        // name.
        var dataFieldStatus = "";
        // Keys FK31204 through FK31220 map in order to DataFieldStatus1 through DataFieldStatus17;
        // for example, FK31210 is the seventh key and gives DataFieldStatus7.
        switch (dataField.FieldKey)
        {
            case "FK31204":
                dataFieldStatus = "DataFieldStatus1";
                break;
            case "FK31205":
                dataFieldStatus = "DataFieldStatus2";
                break;
            case "FK31206":
                dataFieldStatus = "DataFieldStatus3";
                break;
            case "FK31207":
                dataFieldStatus = "DataFieldStatus4";
                break;
            case "FK31208":
                dataFieldStatus = "DataFieldStatus5";
                break;
            case "FK31209":
                dataFieldStatus = "DataFieldStatus6";
                break;
            case "FK31210":
                dataFieldStatus = "DataFieldStatus7";
                break;
            case "FK31211":
                dataFieldStatus = "DataFieldStatus8";
                break;
            case "FK31212":
                dataFieldStatus = "DataFieldStatus9";
                break;
            case "FK31213":
                dataFieldStatus = "DataFieldStatus10";
                break;
            case "FK31214":
                dataFieldStatus = "DataFieldStatus11";
                break;
            case "FK31215":
                dataFieldStatus = "DataFieldStatus12";
                break;
            case "FK31216":
                dataFieldStatus = "DataFieldStatus13";
                break;
            case "FK31217":
                dataFieldStatus = "DataFieldStatus14";
                break;
            case "FK31218":
                dataFieldStatus = "DataFieldStatus15";
                break;
            case "FK31219":
                dataFieldStatus = "DataFieldStatus16";
                break;
            case "FK31220":
                dataFieldStatus = "DataFieldStatus17";
                break;
            // Numbering resumes at FK31223 for DataFieldStatus18. FK31221 and FK31222 have no case
            // and keep the empty status. FK31229 ends the table at DataFieldStatus24.
            case "FK31223":
                dataFieldStatus = "DataFieldStatus18";
                break;
            case "FK31224":
                dataFieldStatus = "DataFieldStatus19";
                break;
            case "FK31225":
                dataFieldStatus = "DataFieldStatus20";
                break;
            case "FK31226":
                dataFieldStatus = "DataFieldStatus21";
                break;
            case "FK31227":
                dataFieldStatus = "DataFieldStatus22";
                break;
            case "FK31228":
                dataFieldStatus = "DataFieldStatus23";
                break;
            case "FK31229":
                dataFieldStatus = "DataFieldStatus24";
                break;
        }

        // Execute receives the raw key as well as the status name derived from it.
        return cGetProjectDataFieldState.Execute(CachedLookUps, dataField.FieldKey, occurrenceNumber, projectID, dataFieldStatus);
    }

    /// <summary>
    /// The clinical decision unit flag rule gets province, care group and ED visit indicator. The
    /// four in and out date and time rules below each receive that flag plus their partner field.
    /// </summary>
    public abstract IStateResult NACRS_ClinicalDecisionUnitFlag(string provinceCode, string ambulatoryCareGroup,
        IFieldEdit edVisitIndicator);

    public abstract IStateResult NACRS_ClinicalDecisionUnitDateIn(string ambulatoryCareGroup, IFieldEdit edVisitIndicator,
        IFieldEdit clinicalDecisionUnitFlag,
        IFieldEdit clinicalDecisionUnitTimeIn);

    public abstract IStateResult NACRS_ClinicalDecisionUnitTimeIn(string ambulatoryCareGroup, IFieldEdit edVisitIndicator,
        IFieldEdit clinicalDecisionUnitFlag,
        IFieldEdit clinicalDecisionUnitDateIn);

    public abstract IStateResult NACRS_ClinicalDecisionUnitDateOut(string ambulatoryCareGroup,
        IFieldEdit edVisitIndicator,
        IFieldEdit clinicalDecisionUnitFlag, IFieldEdit clinicalDecisionUnitTimeOut);

    public abstract IStateResult NACRS_ClinicalDecisionUnitTimeOut(string ambulatoryCareGroup, IFieldEdit edVisitIndicator,
        IFieldEdit clinicalDecisionUnitFlag, IFieldEdit clinicalDecisionUnitDateOut);
    public abstract IStateResult NACRS_SpecialistRequestDate();
    public abstract IStateResult NACRS_SpecialistRequestTime();
    public abstract IStateResult NACRS_SpecialistRequestProviderNumber();
    public abstract IStateResult NACRS_SpecialistRequestService();
    public abstract IStateResult NACRS_ConsultRequestOccurrence();

    /// <summary>
    /// Consult request date gets the services and times lists. The request time gets the dates list
    /// and the consult arrival times list. Service gets the times list. All take the visit
    /// disposition, and these three also take a care level string.
    /// </summary>
    public abstract void NACRS_ConsultRequestDate(IStateResults stateResults, int occurrenceNumber,
        IFieldEdit visitDisposition,
        List<IFieldEdit> consultRequestServices, List<IFieldEdit> consultRequestTimes, string ambulatoryCareLevel);

    public abstract void NACRS_ConsultRequestTime(IStateResults stateResults, int occurrenceNumber,
        IFieldEdit visitDisposition, List<IFieldEdit> consultRequestDates, List<IFieldEdit> consultArrivalTimes,
        string ambulatoryCareLevel);
    public abstract IStateResult NACRS_ConsultRequestProviderNumber();

    public abstract void NACRS_ConsultRequestService(IStateResults stateResults, int occurrenceNumber,
        IFieldEdit visitDisposition,
        List<IFieldEdit> consultRequestTimes, string ambulatoryCareLevel);

    /// <summary>
    /// The consult arrival date and time rules are each handed the other's list plus the visit
    /// disposition.
    /// </summary>
    public abstract void NACRS_ConsultArrivalDate(IStateResults stateResults, int occurrenceNumber,
        IFieldEdit visitDisposition,
        List<IFieldEdit> consultArrivalTimes);

    public abstract void NACRS_ConsultArrivalTime(IStateResults stateResults, int occurrenceNumber,
        IFieldEdit visitDisposition,
        List<IFieldEdit> consultArrivalDates);
    public abstract IStateResult NACRS_ConsultRequestOccurrenceCount();
    public abstract IStateResult NACRS_ConsultRequestProviderNumberDescription();

    /// <summary>
    /// The presenting complaints header receives the care group. The complaint rule receives the ED
    /// discharge diagnosis and reporting province as single edits, plus the full complaints list.
    /// </summary>
    public abstract void NACRS_PresentingComplaintsListHeader(IStateResults stateResults, int occurrenceNumber,
        string ambulatoryCareGroup);

    public abstract void NACRS_PresentingComplaint(IStateResults stateResults, int occurrenceNumber,
        string ambulatoryCareGroup,
        string ambulatoryModuleLevel, IFieldEdit edDischargeDiagnosis, IFieldEdit reportingProvince,
        List<IFieldEdit> presentingComplaints);

    /// <summary>
    /// The SNOMED discharge rule takes the module level and its own list.
    /// </summary>
    public abstract void NACRS_SNOMED_CD_ID_Discharge(IStateResults stateResults, int occurrenceNumber,
        string ambulatoryModuleLevel,
        List<IFieldEdit> snomed_Discharge);

    public abstract void NACRS_EDDischargeDiagnosisDataHeader(IStateResults stateResults, int occurrenceNumber,
        string ambulatoryCareGroup);

    /// <summary>
    /// Virtual with an empty body: unless a subclass overrides it, the discharge diagnosis rule
    /// leaves stateResults untouched.
    /// </summary>
    public virtual void NACRS_EDDischargeDiagnosis(IStateResults stateResults, int occurrenceNumber, eModuleID moduleID,
        string ambulatoryCareGroup,
        IFieldEdit presentingComplaint, List<IFieldEdit> edDischargeDiagnosis) { }
    /// <summary>
    /// The ancillary fields return default, which is null for the IStateResult interface type, so
    /// callers must accept a null result for any of these a subclass does not override.
    /// </summary>
    public virtual IStateResult NACRS_AncillaryField11() => default;
    public virtual IStateResult NACRS_AncillaryField12() => default;
    public virtual IStateResult NACRS_AncillaryField13() => default;
    public virtual IStateResult NACRS_AncillaryField14() => default;
    public virtual IStateResult NACRS_AncillaryField15() => default;
    public virtual IStateResult NACRS_AncillaryField16() => default;
    public virtual IStateResult NACRS_AncillaryField17() => default;
    public virtual IStateResult NACRS_AncillaryField18() => default;
    public virtual IStateResult NACRS_AncillaryField19() => default;
    public virtual IStateResult NACRS_AncillaryField20() => default;
    public virtual IStateResult NACRS_AncillaryField21() => default;
    public virtual IStateResult NACRS_AncillaryField22() => default;
    public virtual IStateResult NACRS_AncillaryField23() => default;
    public virtual IStateResult NACRS_AncillaryField24() => default;
    public virtual IStateResult NACRS_AncillaryField25() => default;
    public virtual IStateResult NACRS_AncillaryField26() => default;
    public virtual IStateResult NACRS_AncillaryField27() => default;
    /// <summary>
    /// The nineteen option boxes share the same null default.
    /// </summary>
    public virtual IStateResult NACRS_BasicOptionBox1() => default;
    public virtual IStateResult NACRS_BasicOptionBox2() => default;
    public virtual IStateResult NACRS_BasicOptionBox3() => default;
    public virtual IStateResult NACRS_BasicOptionBox4() => default;
    public virtual IStateResult NACRS_BasicOptionBox5() => default;
    public virtual IStateResult NACRS_BasicOptionBox6() => default;
    public virtual IStateResult NACRS_BasicOptionBox7() => default;
    public virtual IStateResult NACRS_BasicOptionBox8() => default;
    public virtual IStateResult NACRS_BasicOptionBox9() => default;
    public virtual IStateResult NACRS_BasicOptionBox10() => default;
    public virtual IStateResult NACRS_BasicOptionBox11() => default;
    public virtual IStateResult NACRS_BasicOptionBox12() => default;
    public virtual IStateResult NACRS_BasicOptionBox13() => default;
    public virtual IStateResult NACRS_BasicOptionBox14() => default;
    public virtual IStateResult NACRS_BasicOptionBox15() => default;
    public virtual IStateResult NACRS_BasicOptionBox16() => default;
    public virtual IStateResult NACRS_BasicOptionBox17() => default;
    public virtual IStateResult NACRS_BasicOptionBox18() => default;
    public virtual IStateResult NACRS_BasicOptionBox19() => default;
    /// <summary>
    /// The mental health fields default to null; CheckMentalHealthIndicator below is the helper
    /// available to overrides.
    /// </summary>
    public virtual IStateResult NACRS_MH_SourceReferral() => default;
    public virtual IStateResult NACRS_MH_MethodAdmission() => default;
    public virtual IStateResult NACRS_MH_ChangeLegalStatus() => default;
    public virtual IStateResult NACRS_MH_AWOL() => default;
    public virtual IStateResult NACRS_MH_Suicide() => default;
    public virtual IStateResult NACRS_MH_PreviousPsychiatricAdmission() => default;

    /// <summary>
    /// Turns a mental health flag string into a field state. Flag "1" yields Enable with
    /// SystemRequire and a false final flag. Flag "2" yields Enable with no status. Any other
    /// value, including null or empty, yields Disable with no status and a true final flag.
    /// Example: flag "2" with province "MB" passes the first two tests and returns Enable, None.
    /// </summary>
    protected virtual IStateResult CheckMentalHealthIndicator(string fieldKey, string mentalHealthFlag, string provinceCode)
    {
        // Province "MB" with flag "1" gets the same state the next test gives for flag "1" in any
        // province. For example, "ON" with "1" reaches the second test and gets Enable,
        // SystemRequire.
        if (provinceCode == "MB" && mentalHealthFlag == "1")
            return new cStateResult(fieldKey, 1, eFieldEnabled.Enable, eFieldStatus.SystemRequire, false);

        if (mentalHealthFlag == "1")
            return new cStateResult(fieldKey, 1, eFieldEnabled.Enable, eFieldStatus.SystemRequire, false);
        if (mentalHealthFlag == "2")
            return new cStateResult(fieldKey, 1, eFieldEnabled.Enable, eFieldStatus.None, false);
        // String comparisons here are exact and case-sensitive, so a flag such as " 1" with
        // padding lands on this disabled result.
        return new cStateResult(fieldKey, 1, eFieldEnabled.Disable, eFieldStatus.None, true);
    }

    public virtual IStateResult NACRS_MH_ReferredTo() => default;
    public virtual IStateResult NACRS_MH_ECTTreatment() => default;
    public virtual IStateResult NACRS_MH_NumberECTTreatments() => default;
    public virtual IStateResult NACRS_MH_Education() => default;
    public virtual IStateResult NACRS_MH_EmploymentStatus() => default;
    public virtual IStateResult NACRS_MH_FinancialSupport() => default;
    /// <summary>
    /// The death-related rules get the whole IModule and return null until overridden.
    /// </summary>
    public virtual IStateResult NACRS_AutopsyPerformed(IModule module) => default;
    public virtual IStateResult NACRS_CoronerCase(IModule module) => default;
    public virtual IStateResult NACRS_DiedDuringIntervention(IModule module) => default;
    public virtual IStateResult NACRS_DeathOnArrival(IModule module) => default;
    public virtual IStateResult NACRS_DeathInER(IModule module) => default;
    public virtual IStateResult NACRS_DeathTrauma(IModule module) => default;
    public virtual IStateResult NACRS_PregnancyDeath(IModule module) => default;
    public virtual IStateResult NACRS_OtherMedicalDeath(IModule module) => default;
    public virtual IStateResult NACRS_Injury() => default;
    public virtual IStateResult NACRS_InjuryDate() => default;
    public virtual IStateResult NACRS_LocationInjury() => default;
    public virtual IStateResult NACRS_ActivityInjured() => default;
    public virtual IStateResult NACRS_InjuryActivityDescription() => default;
    /// <summary>
    /// The status flags and the LOS fields below share the same null default.
    /// </summary>
    public virtual IStateResult NACRS_IsValid() => default;
    public virtual IStateResult NACRS_IsComplete() => default;
    public virtual IStateResult NACRS_IsFileCreate() => default;
    public virtual IStateResult NACRS_IsFileCorrect() => default;
    public virtual IStateResult NACRS_IsDelete() => default;
    public virtual IStateResult NACRS_ReciprocalBillingStatus() => default;
    public virtual IStateResult NACRS_LOSDays() => default;
    public virtual IStateResult NACRS_LOSHours() => default;
    public virtual IStateResult NACRS_LOSMinutes() => default;
    public virtual IStateResult NACRS_LOSTotalTime() => default;

    /// <summary>
    /// Derives a blood field's state from product fields read off the module. Nine fixed keys
    /// always give a disabled state. Otherwise the red cells field decides first. Among the rest,
    /// the field is required only when at least one of platelets, plasma or the three mother_
    /// fields is "Y", in either case.
    /// </summary>
    protected virtual IStateResult CheckBloodFields(string fieldKey, IModule module)
    {
        // These nine keys return Disable, None, true before any module field is read, so they
        // never depend on module contents.
        if (fieldKey == "FK30924" || fieldKey == "FK30928" || fieldKey == "FK30932" || fieldKey == "FK30940" ||
            fieldKey == "FK30944" || fieldKey == "FK30948" || fieldKey == "FK30936" || fieldKey == "FK30952" || fieldKey == "FK30956")
            return new cStateResult(fieldKey, 1, eFieldEnabled.Disable, eFieldStatus.None, true);
        // Each read indexes module.Fields by key and calls FieldEdit(1), so this rule expects all
        // six keys to exist in the module.
        var redCells = module.Fields["FK30902"].FieldEdit(1);
        var platelets = module.Fields["FK30903"].FieldEdit(1);
        var plasma = module.Fields["FK30907"].FieldEdit(1);
        var mother_red_cells = module.Fields["FK30911"].FieldEdit(1);
        var mother_platelets = module.Fields["FK30915"].FieldEdit(1);
        var mother_plasma = module.Fields["FK30919"].FieldEdit(1);
        
        // A red cells value other than "Y" or "y" gives a disabled field that still carries
        // SystemRequire, with a true final flag. ValidateValue must be non-null, because ToUpper
        // is called on it.
        if (redCells.ValidateValue.ToUpper() != "Y" || fieldKey == "FK30924" || fieldKey == "FK30928" || fieldKey == "FK30932" || fieldKey == "FK30940" || fieldKey == "FK30944")
            return new cStateResult(fieldKey, 1, eFieldEnabled.Disable, eFieldStatus.SystemRequire, true);
        // Reached only when red cells is "Y". If none of the other five product fields is "Y", the
        // field is enabled with no status. Example: red cells "y", platelets "N", plasma "N" and
        // all mother_ fields "N" gives Enable, None, false.
        if (platelets.ValidateValue.ToUpper() != "Y" && plasma.ValidateValue.ToUpper() != "Y" && mother_red_cells.ValidateValue.ToUpper() != "Y" && mother_platelets.ValidateValue.ToUpper() != "Y" && mother_plasma.ValidateValue.ToUpper() != "Y")
            return new cStateResult(fieldKey, 1, eFieldEnabled.Enable, eFieldStatus.None, false); 
        // At least one other product is "Y", so the field is enabled and SystemRequire. Example:
        // red cells "Y" and mother_plasma "y" reach this line.
        return  new cStateResult(fieldKey, 1, eFieldEnabled.Enable, eFieldStatus.SystemRequire, false); 
    }

    /// <summary>
    /// Returns null in this class for every module and key; a subclass must override it to produce
    /// any state.
    /// </summary>
    protected virtual IStateResult SetExpiredInformationField(IModule module, string fieldKey)
    {
        return null;
    }

    /// <summary>
    /// These additional blood product rules take the whole IModule and default to null until
    /// overridden.
    /// </summary>
    public virtual IStateResult NACRS_CryoprecipitatePlasma(IModule module) => default;
    public virtual IStateResult NACRS_CryosupernatantPlasma(IModule module) => default;
    public virtual IStateResult NACRS_IVIG_SCIG(IModule module) => default;
    public virtual IStateResult NACRS_Fibrinogen(IModule module) => default;
    public virtual IStateResult NACRS_PCC(IModule module) => default;
    public virtual IStateResult NACRS_FEIBA(IModule module) => default;
    public virtual IStateResult NACRS_AntithrombinIII(IModule module) => default;
    public virtual IStateResult NACRS_C1Inhibitor(IModule module) => default;
    public virtual IStateResult NACRS_ProteinC_OtherFactors(IModule module) => default;

    /// <summary>
    /// The ED intervention and investigative technology rules are virtual no-ops that leave
    /// stateResults unchanged unless overridden. The technology rule and the count rule both take
    /// the technologies list and the counts list.
    /// </summary>
    public virtual void NACRS_EDInterventionPicklistHeader(IStateResults stateResults, int occurrenceNumber,
        string ambulatoryCareGroup) { }

    public virtual void NACRS_EDInterventionPicklist(IStateResults stateResults, int occurrenceNumber,
        string ambulatoryModuleLevel,
        List<IFieldEdit> edInterventionPickLists) { }

    public virtual void NACRS_EDInvestigativeTechnologyHeader(IStateResults stateResults, int occurrenceNumber,
        string ambulatoryCareGroup) { }

    public virtual void NACRS_EDInvestigativeTechnology(IStateResults stateResults, int occurrenceNumber,
        string ambulatoryModuleLevel, string ambulatoryCareGroup,
        List<IFieldEdit> edInvestigativeTechnologies, List<IFieldEdit> numberEDTechnologiesPerformed) { }

    public virtual void NACRS_EDNumberInvestigativeTechnologiesPerformed(IStateResults stateResults,
        int occurrenceNumber, string ambulatoryModuleLevel, string ambulatoryCareGroup,
        List<IFieldEdit> edInvestigativeTechnologies, List<IFieldEdit> numberEDTechnologiesPerformed) { }

    #region isBasicOption 1-19

    /// <summary>
    /// The option rules receive the ICoreController and the IModuleElement, which is wider context
    /// than the field-level rules above get. All nineteen return null by default.
    /// </summary>
    public virtual IStateResult NACRS_BasicOption1(ICoreController coreController, IModuleElement moduleElement) => default;
    public virtual IStateResult NACRS_BasicOption2(ICoreController coreController, IModuleElement moduleElement) => default;
    public virtual IStateResult NACRS_BasicOption3(ICoreController coreController, IModuleElement moduleElement) => default;
    public virtual IStateResult NACRS_BasicOption4(ICoreController coreController, IModuleElement moduleElement) => default;
    public virtual IStateResult NACRS_BasicOption5(ICoreController coreController, IModuleElement moduleElement) => default;
    public virtual IStateResult NACRS_BasicOption6(ICoreController coreController, IModuleElement moduleElement) => default;
    public virtual IStateResult NACRS_BasicOption7(ICoreController coreController, IModuleElement moduleElement) => default;
    public virtual IStateResult NACRS_BasicOption8(ICoreController coreController, IModuleElement moduleElement) => default;
    public virtual IStateResult NACRS_BasicOption9(ICoreController coreController, IModuleElement moduleElement) => default;
    public virtual IStateResult NACRS_BasicOption10(ICoreController coreController, IModuleElement moduleElement) => default;
    public virtual IStateResult NACRS_BasicOption11(ICoreController coreController, IModuleElement moduleElement) => default;
    public virtual IStateResult NACRS_BasicOption12(ICoreController coreController, IModuleElement moduleElement) => default;
    public virtual IStateResult NACRS_BasicOption13(ICoreController coreController, IModuleElement moduleElement) => default;
    public virtual IStateResult NACRS_BasicOption14(ICoreController coreController, IModuleElement moduleElement) => default;
    public virtual IStateResult NACRS_BasicOption15(ICoreController coreController, IModuleElement moduleElement) => default;
    public virtual IStateResult NACRS_BasicOption16(ICoreController coreController, IModuleElement moduleElement) => default;
    public virtual IStateResult NACRS_BasicOption17(ICoreController coreController, IModuleElement moduleElement) => default;

    public virtual IStateResult NACRS_BasicOption18(ICoreController coreController,
        IModuleElement moduleElement) => default;

    public virtual IStateResult NACRS_BasicOption19(ICoreController coreController,
        IModuleElement moduleElement) => default;

    #endregion

    /// <summary>
    /// By default the CJRR header returns null and RevisionReason does nothing; both take a
    /// cjrrFlag string.
    /// </summary>
    public virtual IStateResult NACRS_CJRR_GridHeader(eModuleID moduleID, string cjrrFlag) => default;

    public virtual void NACRS_CJRR_RevisionReason(IStateResults stateResults, int occurrenceNumber,
        eModuleID moduleID, string cjrrFlag,
        List<IFieldEdit> interventionCodes, List<IFieldEdit> intvAttributeStatus) { }

    /// <summary>
    /// The legal status on arrival rule returns null by default.
    /// </summary>
    public virtual IStateResult NACRS_MHLegalStatusUponArrivalED(string ambulatoryModuleLevel,
        string ambulatoryCareGroup) => default;

    /// <summary>
    /// The restraint rules form a chain. Type 02 receives type 01 and frequency 01, type 03
    /// receives type 02 and frequency 02, and type 04 receives type 03 and frequency 03. Each
    /// frequency rule receives the type with the same number. All return null until overridden.
    /// </summary>
    public virtual IStateResult NACRS_RestraintType01(string ambulatoryModuelLevel, string ambulatoryCareGroup,
        IFieldEdit mhTypeOfRestraint01) => default;

    public virtual IStateResult NACRS_FrequencyOfRestraintUse01(string ambulatoryModuelLevel, string ambulatoryCareGroup,
        IFieldEdit mhTypeOfRestraint01) => default;

    public virtual IStateResult NACRS_RestraintType02(string ambulatoryModuelLevel, string ambulatoryCareGroup,
        IFieldEdit mhTypeOfRestraint01,
        IFieldEdit mhFrequencyOfRestraint01) => default;

    public virtual IStateResult NACRS_FrequencyOfRestraintUse02(string ambulatoryModuelLevel, string ambulatoryCareGroup,
        IFieldEdit mhTypeOfRestraint02) => default;

    public virtual IStateResult NACRS_RestraintType03(string ambulatoryModuleLevel, string ambulatoryCareGroup,
        IFieldEdit mhTypeOfRestraint02,
        IFieldEdit mhFrequencyOfRestraint02) => default;

    public virtual IStateResult NACRS_FrequencyOfRestraintUse03(string ambulatoryModuelLevel, string ambulatoryCareGroup,
        IFieldEdit mhTypeOfRestraint03) => default;

    public virtual IStateResult NACRS_RestraintType04(string ambulatoryModuleLevel, string ambulatoryCareGroup,
        IFieldEdit mhTypeOfRestraint03,
        IFieldEdit mhFrequencyOfRestraint03) => default;

    public virtual IStateResult NACRS_FrequencyOfRestraintUse04(string ambulatoryModuelLevel, string ambulatoryCareGroup,
        IFieldEdit mhTypeOfRestraint04) => default;
    /// <summary>
    /// The institution from and to type rules default to null.
    /// </summary>
    public virtual IStateResult NACRS_InstitutionFromType() => default;
    public virtual IStateResult NACRS_InstitutionToType() => default;

    #region CancerCareMonitoring

    /// <summary>
    /// In this region, the visit and program code rules are virtual with null defaults, while every
    /// rule after them is abstract. Each abstract rule takes a controlling field: the cancer care
    /// visit, the chemo flag, RadiationReviewFlag or somkeIndicator.
    /// </summary>
    public virtual IStateResult NACRS_ZENVAFEN_CancerCareVisit(ICoreController coreController) => default;
    public virtual IStateResult NACRS_ZENVAFEN_VisitProgramCode(IModule module, IFieldEdit cancerCareVisit) => default;
    public abstract IStateResult NACRS_ZENVAFEN_ZENVAFENVisitType(IFieldEdit cancerCareVisit);
    public abstract IStateResult NACRS_ZENVAFEN_InpatientFlag(IFieldEdit cancerCareVisit);
    public abstract IStateResult NACRS_ZENVAFEN_RadiationReviewFlag(IFieldEdit cancerCareVisit);
    public abstract IStateResult NACRS_ZENVAFEN_ChemoFlag(IFieldEdit cancerCareVisit);
    public abstract IStateResult NACRS_ZENVAFEN_ClinicalTrialFlag(IFieldEdit cancerCareVisit);

    /// <summary>
    /// The provider number rule gets both the module and the visit field.
    /// </summary>
    public abstract IStateResult NACRS_ZENVAFEN_HealthCareProviderNumber(IModule module,
        IFieldEdit cancerCareVisit);

    public abstract IStateResult NACRS_ZENVAFEN_Weight(IFieldEdit cancerCareVisit);

    /// <summary>
    /// The systemic drug delivery rule and its counts rule take the controller along with the chemo
    /// flag.
    /// </summary>
    public abstract IStateResult NACRS_ZENVAFEN_SystemicDrugDelivery(ICoreController coreController,
        IFieldEdit chemoFlag);

    public abstract IStateResult NACRS_ZENVAFEN_SystemicDrugDeliveryCounts(ICoreController coreController,
        IFieldEdit chemoFlag);

    /// <summary>
    /// The per-occurrence drug delivery rules take the chemo flag and an IFieldEdits collection
    /// named drugDeliverOcc, rather than the List&lt;IFieldEdit&gt; that the other repeating groups
    /// use.
    /// </summary>
    public abstract void NACRS_ZENVAFEN_CCORegimen(IStateResults stateResults, int occurrenceNumber,
        IFieldEdit chemoFlag, IFieldEdits drugDeliverOcc);

    public abstract void NACRS_ZENVAFEN_CCODrugCode(IStateResults stateResults, int occurrenceNumber,
        IFieldEdit chemoFlag,
        IFieldEdits drugDeliverOcc);

    public abstract void NACRS_ZENVAFEN_CCMDIN(IStateResults stateResults, int occurrenceNumber,
        IFieldEdit chemoFlag,
        IFieldEdits drugDeliverOcc);

    public abstract void NACRS_ZENVAFEN_DrugOriginFlag(IStateResults stateResults, int occurrenceNumber,
        IFieldEdit chemoFlag,
        IFieldEdits drugDeliverOcc);

    public abstract void NACRS_ZENVAFEN_BodySurfaceArea(IStateResults stateResults, int occurrenceNumber,
        IFieldEdit chemoFlag,
        IFieldEdits drugDeliverOcc);

    public abstract void NACRS_ZENVAFEN_DoseAdministered(IStateResults stateResults, int occurrenceNumber,
        IFieldEdit chemoFlag,
        IFieldEdits drugDeliverOcc);

    public abstract void NACRS_ZENVAFEN_MeasurementUnit(IStateResults stateResults, int occurrenceNumber,
        IFieldEdit chemoFlag,
        IFieldEdits drugDeliverOcc);

    public abstract void NACRS_ZENVAFEN_Route(IStateResults stateResults, int occurrenceNumber, IFieldEdit chemoFlag,
        IFieldEdits drugDeliverOcc);

    public abstract void NACRS_ZENVAFEN_IntentOfSystemicTreatment(IStateResults stateResults, int occurrenceNumber,
        IFieldEdit chemoFlag,
        IFieldEdits drugDeliverOcc);

    public abstract void NACRS_ZENVAFEN_LineOfTherapy(IStateResults stateResults, int occurrenceNumber,
        IFieldEdit chemoFlag,
        IFieldEdits drugDeliverOcc);

    public abstract void NACRS_ZENVAFEN_CMIR_Severity(IStateResults stateResults, int occurrenceNumber,
        IFieldEdit chemoFlag,
        IFieldEdits drugDeliverOcc);

    public abstract IStateResult NACRS_ZENVAFEN_ArrivedByNotTreatedFlag(IFieldEdit cancerCareVisit);
    /// <summary>
    /// The radiation course rules each receive only RadiationReviewFlag.
    /// </summary>
    public abstract IStateResult NACRS_ZENVAFEN_CourseOfRadiationTreatment(IFieldEdit RadiationReviewFlag);
    public abstract IStateResult NACRS_ZENVAFEN_CourseCompleteFlag(IFieldEdit RadiationReviewFlag);
    public abstract IStateResult NACRS_ZENVAFEN_NHPIPCode(IFieldEdit RadiationReviewFlag);
    public abstract IStateResult NACRS_ZENVAFEN_BodyRegionCode(IFieldEdit RadiationReviewFlag);
    public abstract IStateResult NACRS_ZENVAFEN_DosePerFraction(IFieldEdit RadiationReviewFlag);
    public abstract IStateResult NACRS_ZENVAFEN_IntentOfRadiationTreatment(IFieldEdit RadiationReviewFlag);
    public abstract IStateResult NACRS_ZENVAFEN_DecisionToTreatDate(IFieldEdit RadiationReviewFlag);
    public abstract IStateResult NACRS_ZENVAFEN_ReadyToTreatDate(IFieldEdit RadiationReviewFlag);
    public abstract IStateResult NACRS_ZENVAFEN_UrgencyCategory(IFieldEdit RadiationReviewFlag);
    public abstract IStateResult NACRS_ZENVAFEN_TreatmentUnitName(IFieldEdit RadiationReviewFlag);
    public abstract IStateResult NACRS_ZENVAFEN_RTProtocol(IFieldEdit RadiationReviewFlag);
    public abstract IStateResult NACRS_ZENVAFEN_SomkeIndicator(IFieldEdit cancerCareVisit);
    /// <summary>
    /// The advised, referral and ask-date rules depend on the somkeIndicator field, whose own rule
    /// depends on the cancer care visit.
    /// </summary>
    public abstract IStateResult NACRS_ZENVAFEN_SomkeAdvised(IFieldEdit somkeIndicator);
    public abstract IStateResult NACRS_ZENVAFEN_SomkeReferral(IFieldEdit somkeIndicator);
    public abstract IStateResult NACRS_ZENVAFEN_SomkeAskDate(IFieldEdit somkeIndicator);

    #endregion

    /// <summary>
    /// The identity and group rules take no arguments.
    /// </summary>
    public abstract IStateResult NACRS_IndigenousIdentity();
    public abstract IStateResult NACRS_RacializedGroups();
    /// <summary>
    /// The EDVS header and intervention type rules run per occurrence; the header also receives the
    /// module level.
    /// </summary>
    public abstract void NACRS_EDVS_Header(IStateResults stateResults, int occurrenceNumber, string ambulatoryModuleLevel);

    public abstract void NACRS_EDVS_InterventionType(IStateResults stateResults, int occurrenceNumber,
        List<IFieldEdit> eDVS_InterventionTypes);

    /// <summary>
    /// The count rule receives both the intervention values list and its own counts list, plus the
    /// care group.
    /// </summary>
    public abstract void NACRS_EDVS_NumberEDInterventionTechnologiesPerformed(IStateResults stateResults,
        int occurrenceNumber, string ambulatoryCareGroup, List<IFieldEdit> eDInterventionValues,
        List<IFieldEdit> eDVS_NumberEDInterventionTechnologiesPerformed);

    /// <summary>
    /// The value set rule receives the care group and the full EDInterventionValues list.
    /// </summary>
    public abstract void NACRS_EDInterventionValueSet(IStateResults stateResults, int occurrenceNumber, string ambulatoryCareGroup,
        List<IFieldEdit> EDInterventionValues);
}
