/*
 * Declares the contract for per-field rules that decide, for each field of a record, an initial
 * value, whether the field is enabled, and a status, carried as IStateResult objects. Concrete
 * subclasses implement the abstract rules and may override the virtual ones; a virtual rule that
 * is not overridden returns default, which for the IStateResult interface is null. Rules for
 * repeating fields take an IStateResults collection and an occurrence number and return nothing,
 * while single-field rules return one IStateResult. Related fields are passed in as arguments, so
 * a rule sees only what its caller supplies. The protected helpers at the end hold logic several
 * rules can share, and one of them resolves project data field states through the cached look-ups
 * given to the constructor.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess.Cache.LookUps;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// In the base class the only stored state is the look-up cache. The shared helpers store
    /// nothing and build every result from their arguments.
    /// </summary>
    public abstract class DAD_StateMethodsBase
    {
        /// <summary>
        /// The constructor is internal, so although the class is public, only types in this
        /// assembly can derive from it. The cache is stored as given, with no null check here, and
        /// is the one CheckProjectDataField later hands to the project field look-up.
        /// </summary>
        internal DAD_StateMethodsBase(CachedLookUps cachedLookUps)
        {
            CachedLookUps = cachedLookUps;
        }
        /// <summary>
        /// This property is get-only, so it is fixed once the constructor has run. Subclasses can
        /// read it but cannot replace it.
        /// </summary>
        protected CachedLookUps CachedLookUps { get; }


        #region abstract methods

        /// <summary>
        /// DAD_PatientService and DAD_TransferDays each take the other's occurrence list. This lets
        /// either rule judge its own occurrence against the paired field at the same position.
        /// Because these rules return void, whatever they produce has to go through the
        /// stateResults argument.
        /// </summary>
        public abstract void DAD_PatientService(IStateResults stateResults, int occurrenceNumber, List<IFieldEdit> transferDays);
        public abstract void DAD_TransferDays(IStateResults stateResults, int occurrenceNumber, List<IFieldEdit> patientServices);
        /// <summary>
        /// DAD_ProviderType and DAD_ProviderNumber both receive the full providerNumbers list
        /// rather than a single field. A rule that looks up its own row has to index that list by
        /// occurrenceNumber, in the same 1-based way the shared helpers index diagnosis types.
        /// </summary>
        public abstract void DAD_ProviderType(IStateResults stateResults, int occurrenceNumber, List<IFieldEdit> providerNumbers);
        public abstract void DAD_ProviderNumber(IStateResults stateResults, int occurrenceNumber, List<IFieldEdit> providerNumbers);
        /// <summary>
        /// All four diagnosis rules share the same diagnosisCodes list, so prefix, code, cluster
        /// and type decisions for one occurrence can all read the code entered on that row.
        /// </summary>
        public abstract void DAD_DiagnosisPrefix(IStateResults stateResults, int occurrenceNumber, List<IFieldEdit> diagnosisCodes);
        public abstract void DAD_DiagnosisCode(IStateResults stateResults, int occurrenceNumber, List<IFieldEdit> diagnosisCodes);
        public abstract void DAD_DiagnosisCluster(IStateResults stateResults, int occurrenceNumber, List<IFieldEdit> diagnosisCodes);
        public abstract void DAD_DiagnosisType(IStateResults stateResults, int occurrenceNumber, List<IFieldEdit> diagnosisCodes);
        /// <summary>
        /// The episode start date rule sees the intervention codes. Later the intervention code
        /// rule receives the start dates back among its own lists, so the two fields are
        /// cross-checked from both sides.
        /// </summary>
        public abstract void DAD_EpisodeStartDate(IStateResults stateResults, int occurrenceNumber, List<IFieldEdit> interventionCodes);
        /// <summary>
        /// DAD_InterventionCode receives eighteen sibling lists, covering episode timing,
        /// attributes, location and tissue, providers, anaesthesia, out-of-hospital entries,
        /// unplanned return and pre-admit flags. A change to the column set of an intervention row
        /// therefore touches this signature and every override of it.
        /// </summary>
        public abstract void DAD_InterventionCode(IStateResults stateResults, int occurrenceNumber, List<IFieldEdit> episodeStartDates,
            List<IFieldEdit> episodeStartTimes, List<IFieldEdit> episodeEndDates, List<IFieldEdit> episodeEndTimes, List<IFieldEdit> episodeDurations,
            List<IFieldEdit> statusAttributes, List<IFieldEdit> locationAttributes, List<IFieldEdit> extentAttributes,
            List<IFieldEdit> locationCodes, List<IFieldEdit> tissueCodes, List<IFieldEdit> providerNumbers, List<IFieldEdit> providerServices,
            List<IFieldEdit> anaesthetists, List<IFieldEdit> anaestheticTechniques, List<IFieldEdit> oohIndicators,
            List<IFieldEdit> oohInstitutions, List<IFieldEdit> unplanReturnToLocations, List<IFieldEdit> preAdmitFlags);
        /// <summary>
        /// The three attribute rules carry a searchDate string in addition to the intervention
        /// codes. The string goes in as given, so any date format rules belong to the caller and
        /// the implementation.
        /// </summary>
        public abstract void DAD_StatusAttribute(IStateResults stateResults, int occurrenceNumber, string searchDate, List<IFieldEdit> interventionCodes);
        public abstract void DAD_LocationAttribute(IStateResults stateResults, int occurrenceNumber,
            string searchDate, List<IFieldEdit> interventionCodes);
        public abstract void DAD_ExtentAttribute(IStateResults stateResults, int occurrenceNumber, 
            string searchDate, List<IFieldEdit> interventionCodes);
        /// <summary>
        /// DAD_InterventionProviderNumber and DAD_InterventionProviderService share an identical
        /// parameter list. Arguments are positional, so callers must keep the same order of the
        /// provider, service, start date, code, status, out-of-hospital and pre-admit lists for
        /// both.
        /// </summary>
        public abstract void DAD_InterventionProviderNumber(IStateResults stateResults, int occurrenceNumber,
            IFieldEdit institutionNumber, List<IFieldEdit> intervProviderNumbers, List<IFieldEdit> intervProviderServices,
            List<IFieldEdit> intervEpisodeStartDates, List<IFieldEdit> interventionCodes, List<IFieldEdit> intervAttStatuses,
            List<IFieldEdit> intervOOHIndicators, List<IFieldEdit> intervPreAdmitFlags);
        public abstract void DAD_InterventionProviderService(IStateResults stateResults, int occurrenceNumber,
            IFieldEdit institutionNumber, List<IFieldEdit> intervProviderNumbers, List<IFieldEdit> intervProviderServices,
            List<IFieldEdit> intervEpisodeStartDates, List<IFieldEdit> interventionCodes, List<IFieldEdit> intervAttStatuses,
            List<IFieldEdit> intervOOHIndicators, List<IFieldEdit> intervPreAdmitFlags);
        /// <summary>
        /// DAD_TissueCode and DAD_LocationCode are both keyed on the intervention episode start
        /// dates and codes. The location rule also sees attribute statuses and out-of-hospital
        /// indicators.
        /// </summary>
        public abstract void DAD_TissueCode(IStateResults stateResults, int occurrenceNumber,
            List<IFieldEdit> intervEpisodeStartDates, List<IFieldEdit> interventionCodes, List<IFieldEdit> intervTissueCodes);
        public abstract void DAD_LocationCode(IStateResults stateResults, int occurrenceNumber,
            List<IFieldEdit> intervEpisodeStartDates, List<IFieldEdit> interventionCodes, List<IFieldEdit> intervAttStatuses,
            List<IFieldEdit> intervOOHIndicators);
        /// <summary>
        /// DAD_Anaesthetist gets the institution number as a single field, plus both the technique
        /// and anaesthetist lists. DAD_AnaestheticTechnique gets only the technique list besides
        /// dates and codes.
        /// </summary>
        public abstract void DAD_Anaesthetist(IStateResults stateResults, int occurrenceNumber,
            IFieldEdit institutionNumber, List<IFieldEdit> intervEpisodeStartDates, List<IFieldEdit> interventionCodes,
            List<IFieldEdit> intervAttStatuses, List<IFieldEdit> intervOOHIndicators, List<IFieldEdit> intervAnaestTechniques, List<IFieldEdit> intervAnaesthetists);
        public abstract void DAD_AnaestheticTechnique(IStateResults stateResults, int occurrenceNumber,
            List<IFieldEdit> intervEpisodeStartDates, List<IFieldEdit> interventionCodes, List<IFieldEdit> intervAnaestTechniques);
        /// <summary>
        /// The out-of-hospital indicator and unplanned return rules depend only on the episode
        /// start dates. The out-of-hospital institution rule also reads the indicator list, so it
        /// follows the indicator value on the same row.
        /// </summary>
        public abstract void DAD_OOHIndicator(IStateResults stateResults, int occurrenceNumber,
            List<IFieldEdit> intervEpisodeStartDates);
        public abstract void DAD_OOHInstitution(IStateResults stateResults, int occurrenceNumber,
            List<IFieldEdit> intervEpisodeStartDates, List<IFieldEdit> intervOOHIndicators);
        public abstract void DAD_UnplanReturnToLocation(IStateResults stateResults, int occurrenceNumber,
            List<IFieldEdit> intervEpisodeStartDates);
        /// <summary>
        /// The start time, end date and end time rules share one parameter list that ends with the
        /// location codes. This is the only group here where location codes feed the timing fields.
        /// </summary>
        public abstract void DAD_EpisodeStartTime(IStateResults stateResults, int occurrenceNumber,
            List<IFieldEdit> intervEpisodeStartDates, List<IFieldEdit> interventionCodes, List<IFieldEdit> intervAttStatuses,
            List<IFieldEdit> intervOOHIndicators, List<IFieldEdit> intervLocationCodes);
        public abstract void DAD_EpisodeEndDate(IStateResults stateResults, int occurrenceNumber,
            List<IFieldEdit> intervEpisodeStartDates, List<IFieldEdit> interventionCodes, List<IFieldEdit> intervAttStatuses,
            List<IFieldEdit> intervOOHIndicators, List<IFieldEdit> intervLocationCodes);
        public abstract void DAD_EpisodeEndTime(IStateResults stateResults, int occurrenceNumber,
            List<IFieldEdit> intervEpisodeStartDates, List<IFieldEdit> interventionCodes, List<IFieldEdit> intervAttStatuses,
            List<IFieldEdit> intervOOHIndicators, List<IFieldEdit> intervLocationCodes);
        /// <summary>
        /// DAD_EpisodeDuration takes exactly the four start and end date and time lists. These are
        /// the same lists that DAD_InterventionCode receives first, so one set of collections can
        /// serve both calls.
        /// </summary>
        public abstract void DAD_EpisodeDuration(IStateResults stateResults, int occurrenceNumber,
            List<IFieldEdit> episodeStartDates, List<IFieldEdit> episodeStartTimes, List<IFieldEdit> episodeEndDates, List<IFieldEdit> episodeEndTimes);
        /// <summary>
        /// DAD_PreAdmitFlag receives institutionType as a plain string rather than a field,
        /// alongside the start dates and out-of-hospital indicators.
        /// </summary>
        public abstract void DAD_PreAdmitFlag(IStateResults stateResults, int occurrenceNumber,
            string institutionType, List<IFieldEdit> intervEpisodeStartDates, List<IFieldEdit> intervOOHIndicators);
        /// <summary>
        /// Only DAD_SCUNumber receives the module type and institution type. The remaining unit
        /// rules below depend on the scuNumbers list alone.
        /// </summary>
        public abstract void DAD_SCUNumber(IStateResults stateResults, int occurrenceNumber,
            eModuleType moduleType, string institutionType, List<IFieldEdit> scuNumbers);
        /// <summary>
        /// Each of these unit rules gets the same scuNumbers list, so a row's date, time, day, hour
        /// and diagnosis fields can be tied to whether a unit number is present on that occurrence.
        /// </summary>
        public abstract void DAD_SCUAdmitDate(IStateResults stateResults, int occurrenceNumber, List<IFieldEdit> scuNumbers);
        public abstract void DAD_SCUAdmitTime(IStateResults stateResults, int occurrenceNumber, List<IFieldEdit> scuNumbers);
        public abstract void DAD_SCUDischargeDate(IStateResults stateResults, int occurrenceNumber, List<IFieldEdit> scuNumbers);
        public abstract void DAD_SCUDischargeTime(IStateResults stateResults, int occurrenceNumber, List<IFieldEdit> scuNumbers);
        public abstract void DAD_SCUDays(IStateResults stateResults, int occurrenceNumber, List<IFieldEdit> scuNumbers);
        public abstract void DAD_SCUHours(IStateResults stateResults, int occurrenceNumber, List<IFieldEdit> scuNumbers);
        public abstract void DAD_SCUDiagCode(IStateResults stateResults, int occurrenceNumber, List<IFieldEdit> scuNumbers);

        /// <summary>
        /// From here on, most rules describe a single field and return one IStateResult instead of
        /// writing into a results collection.
        /// </summary>
        public abstract IStateResult DAD_AbstractProfileName(bool isAbstractProfile);
        /// <summary>
        /// DAD_RegionID and DAD_HospitalID each take a count, the chart-profile flag and the other
        /// field. The pair can thus decide together, for example based on how many regions or
        /// hospitals exist.
        /// </summary>
        public abstract IStateResult DAD_RegionID(int regionCount, bool isChartProfile, IFieldEdit hospitalID);
        public abstract IStateResult DAD_HospitalID(int hospitalCount, bool isChartProfile, IFieldEdit regionID);
        public abstract IStateResult DAD_ChartNumber(bool isAbstractProfile);
        /// <summary>
        /// Besides the profile flag, DAD_InstitutionNumber receives isFileCreate as an IFieldEdit
        /// rather than a bool, so the implementation reads that flag through the field's own value.
        /// </summary>
        public abstract IStateResult DAD_InstitutionNumber(bool isAbstractProfile, IFieldEdit isFileCreate);
        public abstract IStateResult DAD_BatchYear();
        public abstract IStateResult DAD_BatchPeriod();
        public abstract IStateResult DAD_BatchNumber();
        public abstract IStateResult DAD_AbstractNumber();
        public abstract IStateResult DAD_CoderNumber();
        /// <summary>
        /// DAD_RegisterNumber and DAD_ResidenceCode take the same four inputs: submitting province
        /// and institution type as strings, plus the entry code and admission category fields.
        /// </summary>
        public abstract IStateResult DAD_RegisterNumber(string submittingProvince, string institutionType,
            IFieldEdit entryCode, IFieldEdit admissionCategory);
        public abstract IStateResult DAD_SecondChartRegisterNumber();
        public abstract IStateResult DAD_HealthCareNumber();
        /// <summary>
        /// Only the version rule depends on the health card province field. The number and province
        /// rules take no arguments.
        /// </summary>
        public abstract IStateResult DAD_HCNVersion(IFieldEdit hcnProvince);
        public abstract IStateResult DAD_HCNProvince();

        /// <summary>
        /// This rule's only input is the admission category field.
        /// </summary>
        public abstract IStateResult DAD_ResponsibleForPayment(IFieldEdit admissionCategory);

        public abstract IStateResult DAD_PostalCode();
        public abstract IStateResult DAD_ResidenceCode(string submittingProvince, string institutionType, IFieldEdit entryCode, IFieldEdit admissionCategory);
        public abstract IStateResult DAD_Gender();
        public abstract IStateResult DAD_BirthDate();
        /// <summary>
        /// DAD_BirthDateEstimated takes the birth date field itself, so its state can follow
        /// whether a birth date was entered.
        /// </summary>
        public abstract IStateResult DAD_BirthDateEstimated(IFieldEdit birthDate);
        /// <summary>
        /// The name rules take a province code string and no field, so their decisions can vary by
        /// province only.
        /// </summary>
        public abstract IStateResult DAD_LastName(string provinceCode);
        public abstract IStateResult DAD_FirstName(string provinceCode);
        /// <summary>
        /// DAD_Weight takes the age in days as an int already computed by the caller, plus
        /// institution number, entry code and birth date fields. DAD_WeightKg further down has the
        /// same parameters but is virtual.
        /// </summary>
        public abstract IStateResult DAD_Weight(int ageDays, IFieldEdit institutionNumber, IFieldEdit entryCode, IFieldEdit birthDate);

        /// <summary>
        /// There are nineteen option rules, and each one receives the controller and the module
        /// element. All of them return null unless a subclass overrides them, so callers must allow
        /// a null result for any option that a subclass leaves alone.
        /// </summary>
        public virtual IStateResult DAD_BasicOption1(ICoreController coreController, IModuleElement moduleElement) => default;
        public virtual IStateResult DAD_BasicOption2(ICoreController coreController, IModuleElement moduleElement) => default;
        public virtual IStateResult DAD_BasicOption3(ICoreController coreController, IModuleElement moduleElement) => default;
        public virtual IStateResult DAD_BasicOption4(ICoreController coreController, IModuleElement moduleElement) => default;
        public virtual IStateResult DAD_BasicOption5(ICoreController coreController, IModuleElement moduleElement) => default;
        public virtual IStateResult DAD_BasicOption6(ICoreController coreController, IModuleElement moduleElement) => default;
        public virtual IStateResult DAD_BasicOption7(ICoreController coreController, IModuleElement moduleElement) => default;
        public virtual IStateResult DAD_BasicOption8(ICoreController coreController, IModuleElement moduleElement) => default;
        public virtual IStateResult DAD_BasicOption9(ICoreController coreController, IModuleElement moduleElement) => default;
        public virtual IStateResult DAD_BasicOption10(ICoreController coreController, IModuleElement moduleElement) => default;
        public virtual IStateResult DAD_BasicOption11(ICoreController coreController, IModuleElement moduleElement) => default;
        public virtual IStateResult DAD_BasicOption12(ICoreController coreController, IModuleElement moduleElement) => default;
        public virtual IStateResult DAD_BasicOption13(ICoreController coreController, IModuleElement moduleElement) => default;
        public virtual IStateResult DAD_BasicOption14(ICoreController coreController, IModuleElement moduleElement) => default;
        public virtual IStateResult DAD_BasicOption15(ICoreController coreController, IModuleElement moduleElement) => default;
        public virtual IStateResult DAD_BasicOption16(ICoreController coreController, IModuleElement moduleElement) => default;
        public virtual IStateResult DAD_BasicOption17(ICoreController coreController, IModuleElement moduleElement) => default;
        public virtual IStateResult DAD_BasicOption18(ICoreController coreController, IModuleElement moduleElement) => default;
        public virtual IStateResult DAD_BasicOption19(ICoreController coreController, IModuleElement moduleElement) => default;

        /// <summary>
        /// There are seventeen ancillary field rules, numbered 11 through 27, and each is abstract.
        /// A subclass must implement every one of them, even if it only returns a fixed state, and
        /// each takes only the institution number.
        /// </summary>
        public abstract IStateResult DAD_AncillaryField11(IFieldEdit institutionNumber);
        public abstract IStateResult DAD_AncillaryField12(IFieldEdit institutionNumber);
        public abstract IStateResult DAD_AncillaryField13(IFieldEdit institutionNumber);
        public abstract IStateResult DAD_AncillaryField14(IFieldEdit institutionNumber);
        public abstract IStateResult DAD_AncillaryField15(IFieldEdit institutionNumber);
        public abstract IStateResult DAD_AncillaryField16(IFieldEdit institutionNumber);
        public abstract IStateResult DAD_AncillaryField17(IFieldEdit institutionNumber);
        public abstract IStateResult DAD_AncillaryField18(IFieldEdit institutionNumber);
        public abstract IStateResult DAD_AncillaryField19(IFieldEdit institutionNumber);
        public abstract IStateResult DAD_AncillaryField20(IFieldEdit institutionNumber);
        public abstract IStateResult DAD_AncillaryField21(IFieldEdit institutionNumber);
        public abstract IStateResult DAD_AncillaryField22(IFieldEdit institutionNumber);
        public abstract IStateResult DAD_AncillaryField23(IFieldEdit institutionNumber);
        public abstract IStateResult DAD_AncillaryField24(IFieldEdit institutionNumber);
        public abstract IStateResult DAD_AncillaryField25(IFieldEdit institutionNumber);
        public abstract IStateResult DAD_AncillaryField26(IFieldEdit institutionNumber);
        public abstract IStateResult DAD_AncillaryField27(IFieldEdit institutionNumber);

        /// <summary>
        /// Admit date, discharge date and discharge time all take the abstract-profile flag and the
        /// module ID, so the same field can be treated differently per module. Admit time takes
        /// nothing.
        /// </summary>
        public abstract IStateResult DAD_AdmitDate(bool isAbstractProfile, eModuleID moduleID);
        public abstract IStateResult DAD_AdmitTime();
        /// <summary>
        /// DAD_InstitutionFrom depends on the entry code and the main patient service field.
        /// </summary>
        public abstract IStateResult DAD_InstitutionFrom(IFieldEdit entryCode, IFieldEdit mainPatientService);
        public abstract IStateResult DAD_AdmitCategory();
        public abstract IStateResult DAD_EntryCode();
        public abstract IStateResult DAD_AdmitAmbulance();
        public abstract IStateResult DAD_ReAdmitCode(string submittingProvince, string institutionType, IFieldEdit entryCode);

        /// <summary>
        /// DAD_DatePatientLeftED receives the time field, and DAD_TimePatientLeftED receives the
        /// date field. This cross-reference lets either one respond to the other, with entry code
        /// and institution type as shared context.
        /// </summary>
        public abstract IStateResult DAD_DatePatientLeftED(string submittingProvince, string institutionType,
            IFieldEdit timePatientLeftED, IFieldEdit institutionNumber, IFieldEdit entryCode);
        public abstract IStateResult DAD_TimePatientLeftED(string institutionType, IFieldEdit datePatientLeftED, IFieldEdit entryCode);
        /// <summary>
        /// The two wait-time rules take no arguments.
        /// </summary>
        public abstract IStateResult DAD_WaitTimeED();
        public abstract IStateResult DAD_WaitTimeEDHours();
        public abstract IStateResult DAD_DischargeDate(bool isAbstractProfile, eModuleID moduleID);
        public abstract IStateResult DAD_DischargeTime(bool isAbstractProfile, eModuleID moduleID);
        /// <summary>
        /// DAD_InstitutionTo follows the discharge disposition field, which has its own rule next.
        /// </summary>
        public abstract IStateResult DAD_InstitutionTo(IFieldEdit dischargeDisposition);
        public abstract IStateResult DAD_DischargeDisposition();
        /// <summary>
        /// DAD_MaternalNewbornChart and DAD_NewbornDischargeDate take exactly the inputs of
        /// CheckMaternalNewborn, minus nothing. An implementation can pass them straight through
        /// and branch on its 0, 1 or 2 result.
        /// </summary>
        public abstract IStateResult DAD_MaternalNewbornChart(string institutionType, IFieldEdit entryCode,
            IFieldEdit admissionCategory, List<IFieldEdit> diagnosisCodes, List<IFieldEdit> diagnosisTypes);
        public abstract IStateResult DAD_NewbornDischargeDate(string institutionType, IFieldEdit entryCode,
            IFieldEdit admissionCategory, List<IFieldEdit> diagnosisCodes, List<IFieldEdit> diagnosisTypes);
        /// <summary>
        /// DAD_UniqueLifetimeID depends on the submitting province string and the admission
        /// category field.
        /// </summary>
        public abstract IStateResult DAD_UniqueLifetimeID(string submittingProvince, IFieldEdit admissionCategory);
        /// <summary>
        /// DAD_GlasgowComaScale receives the age in years as a string, not an int, together with
        /// the diagnosis code and type lists.
        /// </summary>
        public abstract IStateResult DAD_GlasgowComaScale(string ageYears, List<IFieldEdit> diagnosisCodes, List<IFieldEdit> diagnosisTypes);

        /// <summary>
        /// Most mental-health rules take the mentalHealthFlag and provinceCode strings, the same
        /// pair CheckMentalHealthIndicator accepts after its fieldKey. An implementation can
        /// therefore delegate to it by adding its own key.
        /// </summary>
        public abstract IStateResult DAD_ReferralSource(string mentalHealthFlag, string provinceCode);
        public abstract IStateResult DAD_AdmitMethod(string mentalHealthFlag, string provinceCode);
        /// <summary>
        /// DAD_LegalStatusChange and DAD_PreviousPsychiatricAdmit also receive the patient service
        /// list, which CheckPatientServiceMentalHealth can scan for its two service prefixes.
        /// </summary>
        public abstract IStateResult DAD_LegalStatusChange(string mentalHealthFlag, string provinceCode, string institutionType, List<IFieldEdit> patientServices);
        /// <summary>
        /// DAD_AWOL, DAD_Suicide and DAD_ReferredTo pair the flag with the discharge disposition
        /// field instead of a province code.
        /// </summary>
        public abstract IStateResult DAD_AWOL(string mentalHealthFlag, IFieldEdit dischargeDisposition);
        public abstract IStateResult DAD_Suicide(string mentalHealthFlag, IFieldEdit dischargeDisposition);
        public abstract IStateResult DAD_PreviousPsychiatricAdmit(string mentalHealthFlag, string provinceCode, string institutionType, List<IFieldEdit> patientServices);
        public abstract IStateResult DAD_ReferredTo(string mentalHealthFlag, IFieldEdit dischargeDisposition);
        public abstract IStateResult DAD_ECTTreatment(string mentalHealthFlag, string provinceCode);
        /// <summary>
        /// DAD_NumberECT sees both the ECT treatment field and its own count field, along with the
        /// flag and institution type.
        /// </summary>
        public abstract IStateResult DAD_NumberECT(string mentalHealthFlag, IFieldEdit ectTreatment, string institutionType, IFieldEdit numberECTTreatment);
        public abstract IStateResult DAD_Education(string mentalHealthFlag, string provinceCode);
        public abstract IStateResult DAD_EmploymentStatus(string mentalHealthFlag, string provinceCode);
        public abstract IStateResult DAD_FinancialSupport(string mentalHealthFlag, string provinceCode);
        /// <summary>
        /// The two institution type rules take no arguments.
        /// </summary>
        public abstract IStateResult DAD_InstitutionFromType();
        public abstract IStateResult DAD_InstitutionToType();



        /// <summary>
        /// There are twenty-four project data field rules, all void, and all take the
        /// projectNumbers list plus the list for their own field. Dependencies run forward. Field 1
        /// uses the institution number and type, and field 7 then reads field 1's list.
        /// </summary>
        public abstract void DAD_ProjectDataField1(IStateResults stateResults, int occurrenceNumber, string instutionType,
            IFieldEdit institutionNumber, List<IFieldEdit> projectNumbers, List<IFieldEdit> projectDataField1s);
        public abstract void DAD_ProjectDataField2(IStateResults stateResults, int occurrenceNumber, 
            List<IFieldEdit> projectNumbers, List<IFieldEdit> projectDataField2s);
        public abstract void DAD_ProjectDataField3(IStateResults stateResults, int occurrenceNumber,
            List<IFieldEdit> projectNumbers, List<IFieldEdit> projectDataField3s);
        public abstract void DAD_ProjectDataField4(IStateResults stateResults, int occurrenceNumber,
            List<IFieldEdit> projectNumbers, List<IFieldEdit> projectDataField4s);
        public abstract void DAD_ProjectDataField5(IStateResults stateResults, int occurrenceNumber,
            List<IFieldEdit> projectNumbers, List<IFieldEdit> projectDataField5s);
        public abstract void DAD_ProjectDataField6(IStateResults stateResults, int occurrenceNumber,
            List<IFieldEdit> projectNumbers, List<IFieldEdit> projectDataField6s);
        /// <summary>
        /// Fields 8 through 11 read field 7's list, and field 7 reads field 1's. A change to field
        /// 7's values can therefore alter the state of four later fields.
        /// </summary>
        public abstract void DAD_ProjectDataField7(IStateResults stateResults, int occurrenceNumber, string instutionType, 
            IFieldEdit institutionNumber, List<IFieldEdit> projectNumbers, List<IFieldEdit> projectDataField7s, List<IFieldEdit> projectDataField1s);
        public abstract void DAD_ProjectDataField8(IStateResults stateResults, int occurrenceNumber, string instutionType,
            IFieldEdit institutionNumber, List<IFieldEdit> projectNumbers, List<IFieldEdit> projectDataField8s, List<IFieldEdit> projectDataField7s);
        public abstract void DAD_ProjectDataField9(IStateResults stateResults, int occurrenceNumber, string instutionType,
            IFieldEdit institutionNumber, List<IFieldEdit> projectNumbers, List<IFieldEdit> projectDataField9s, List<IFieldEdit> projectDataField7s);
        public abstract void DAD_ProjectDataField10(IStateResults stateResults, int occurrenceNumber, 
            List<IFieldEdit> projectNumbers, List<IFieldEdit> projectDataField10s, List<IFieldEdit> projectDataField7s);
        public abstract void DAD_ProjectDataField11(IStateResults stateResults, int occurrenceNumber, 
            List<IFieldEdit> projectNumbers, List<IFieldEdit> projectDataField11s, List<IFieldEdit> projectDataField7s);
        /// <summary>
        /// Field 12 reads field 11, and field 13 reads both 11 and 12. Field 12's list also flows
        /// into fields 14, 15 and 16 below.
        /// </summary>
        public abstract void DAD_ProjectDataField12(IStateResults stateResults, int occurrenceNumber,
            List<IFieldEdit> projectNumbers, List<IFieldEdit> projectDataField12s, List<IFieldEdit> projectDataField11s);
        public abstract void DAD_ProjectDataField13(IStateResults stateResults, int occurrenceNumber, 
            List<IFieldEdit> projectNumbers, List<IFieldEdit> projectDataField13s, List<IFieldEdit> projectDataField11s, List<IFieldEdit> projectDataField12s);
        /// <summary>
        /// Fields 14 and 15 have identical signatures. They take the block of fields 14 to 17 and
        /// 21 to 24, plus fields 11 and 12, so each can weigh every other member of that block.
        /// </summary>
        public abstract void DAD_ProjectDataField14(IStateResults stateResults, int occurrenceNumber, string instutionType,
            IFieldEdit institutionNumber, List<IFieldEdit> projectNumbers, List<IFieldEdit> projectDataField11s, List<IFieldEdit> projectDataField14s,
            List<IFieldEdit> projectDataField15s, List<IFieldEdit> projectDataField16s, List<IFieldEdit> projectDataField17s, List<IFieldEdit> projectDataField21s,
            List<IFieldEdit> projectDataField22s, List<IFieldEdit> projectDataField23s, List<IFieldEdit> projectDataField24s, List<IFieldEdit> projectDataField12s);
        public abstract void DAD_ProjectDataField15(IStateResults stateResults, int occurrenceNumber, string instutionType,
            IFieldEdit institutionNumber, List<IFieldEdit> projectNumbers, List<IFieldEdit> projectDataField11s, List<IFieldEdit> projectDataField14s,
            List<IFieldEdit> projectDataField15s, List<IFieldEdit> projectDataField16s, List<IFieldEdit> projectDataField17s, List<IFieldEdit> projectDataField21s,
            List<IFieldEdit> projectDataField22s, List<IFieldEdit> projectDataField23s, List<IFieldEdit> projectDataField24s, List<IFieldEdit> projectDataField12s);
        /// <summary>
        /// In fields 16 and 17 the institution number comes before the institution type string,
        /// which is the reverse of fields 14, 15 and 21 to 24. Positional callers must follow each
        /// signature separately.
        /// </summary>
        public abstract void DAD_ProjectDataField16(IStateResults stateResults, int occurrenceNumber, IFieldEdit institutionNumber, string instutionType,
            List<IFieldEdit> projectNumbers, List<IFieldEdit> projectDataField14s, List<IFieldEdit> projectDataField15s, List<IFieldEdit> projectDataField16s, List<IFieldEdit> projectDataField17s,
            List<IFieldEdit> projectDataField21s, List<IFieldEdit> projectDataField22s, List<IFieldEdit> projectDataField23s,
            List<IFieldEdit> projectDataField24s, List<IFieldEdit> projectDataField12s);
        public abstract void DAD_ProjectDataField17(IStateResults stateResults, int occurrenceNumber, IFieldEdit institutionNumber, string instutionType,
            List<IFieldEdit> projectNumbers, List<IFieldEdit> projectDataField14s, List<IFieldEdit> projectDataField15s,
            List<IFieldEdit> projectDataField16s, List<IFieldEdit> projectDataField17s,
            List<IFieldEdit> projectDataField21s, List<IFieldEdit> projectDataField22s, List<IFieldEdit> projectDataField23s,
            List<IFieldEdit> projectDataField24s);
        /// <summary>
        /// Fields 18, 19 and 20 share one pattern. Each takes the institution number, fields 16 and
        /// 17, and its own list, with no institution type.
        /// </summary>
        public abstract void DAD_ProjectDataField18(IStateResults stateResults, int occurrenceNumber, IFieldEdit institutionNumber,
            List<IFieldEdit> projectNumbers, List<IFieldEdit> projectDataField16s, List<IFieldEdit> projectDataField18s, List<IFieldEdit> projectDataField17s);
        public abstract void DAD_ProjectDataField19(IStateResults stateResults, int occurrenceNumber, IFieldEdit institutionNumber,
            List<IFieldEdit> projectNumbers, List<IFieldEdit> projectDataField16s, List<IFieldEdit> projectDataField19s, List<IFieldEdit> projectDataField17s);
        public abstract void DAD_ProjectDataField20(IStateResults stateResults, int occurrenceNumber, IFieldEdit institutionNumber,
            List<IFieldEdit> projectNumbers, List<IFieldEdit> projectDataField16s, List<IFieldEdit> projectDataField20s, List<IFieldEdit> projectDataField17s);
        /// <summary>
        /// Fields 21 through 24 take the same block of fields 14 to 17 and 21 to 24 as field 17,
        /// but lead with institution type and then number.
        /// </summary>
        public abstract void DAD_ProjectDataField21(IStateResults stateResults, int occurrenceNumber, string instutionType,
            IFieldEdit institutionNumber, List<IFieldEdit> projectNumbers, List<IFieldEdit> projectDataField14s, List<IFieldEdit> projectDataField15s,
            List<IFieldEdit> projectDataField16s, List<IFieldEdit> projectDataField17s, List<IFieldEdit> projectDataField21s,
            List<IFieldEdit> projectDataField22s, List<IFieldEdit> projectDataField23s, List<IFieldEdit> projectDataField24s);
        public abstract void DAD_ProjectDataField22(IStateResults stateResults, int occurrenceNumber, string instutionType,
            IFieldEdit institutionNumber, List<IFieldEdit> projectNumbers, List<IFieldEdit> projectDataField14s, List<IFieldEdit> projectDataField15s,
            List<IFieldEdit> projectDataField16s, List<IFieldEdit> projectDataField17s, List<IFieldEdit> projectDataField21s,
            List<IFieldEdit> projectDataField22s, List<IFieldEdit> projectDataField23s, List<IFieldEdit> projectDataField24s);
        public abstract void DAD_ProjectDataField23(IStateResults stateResults, int occurrenceNumber, string instutionType,
            IFieldEdit institutionNumber, List<IFieldEdit> projectNumbers, List<IFieldEdit> projectDataField14s, List<IFieldEdit> projectDataField15s,
            List<IFieldEdit> projectDataField16s, List<IFieldEdit> projectDataField17s,
            List<IFieldEdit> projectDataField21s, List<IFieldEdit> projectDataField22s, List<IFieldEdit> projectDataField23s,
            List<IFieldEdit> projectDataField24s);
        public abstract void DAD_ProjectDataField24(IStateResults stateResults, int occurrenceNumber, string instutionType,
            IFieldEdit institutionNumber, List<IFieldEdit> projectNumbers, List<IFieldEdit> projectDataField14s, List<IFieldEdit> projectDataField15s,
            List<IFieldEdit> projectDataField16s, List<IFieldEdit> projectDataField17s,
            List<IFieldEdit> projectDataField21s, List<IFieldEdit> projectDataField22s, List<IFieldEdit> projectDataField23s, List<IFieldEdit> projectDataField24s);

        /// <summary>
        /// The transfusion indicator rule depends on institution type, institution number and admit
        /// category. The indicator it governs is then passed to every blood product rule below.
        /// </summary>
        public abstract IStateResult DAD_TransfusionIndicator(string institutionType, IFieldEdit institutionNumber, IFieldEdit admitCategory);

        /// <summary>
        /// The five main blood product rules and the nine further product rules share an
        /// eighteen-argument list. This list matches CheckBloodFields once that helper's leading
        /// fieldKey is added, so implementations can delegate with their own key.
        /// </summary>
        public abstract IStateResult DAD_RedBloodCell(string institutionType, IFieldEdit institutionNumber, IFieldEdit admitCategory, IFieldEdit transfusionIndicator,
                    IFieldEdit redCell, IFieldEdit platelets, IFieldEdit plasma, IFieldEdit albumin, IFieldEdit otherBlood,
                    IFieldEdit cryoprecipitatePlasma, IFieldEdit cryosupernatantPlasma, IFieldEdit iVIG_SCIG, IFieldEdit pCC, IFieldEdit FEIBA,
                    IFieldEdit antithrombinIII, IFieldEdit fibrinogen, IFieldEdit c1Inhibitor, IFieldEdit proteinC_OtherFactors);

        /// <summary>
        /// The typed, units and cross-match rules for each product depend only on that product's
        /// own field, so each group of three can follow its parent field's value.
        /// </summary>
        public abstract IStateResult DAD_RedCellTyped(IFieldEdit redCell);
        public abstract IStateResult DAD_RedCellUnits(IFieldEdit redCell);
        public abstract IStateResult DAD_RedCellXMatch(IFieldEdit redCell);

        public abstract IStateResult DAD_Platelets(string institutionType, IFieldEdit institutionNumber, IFieldEdit admitCategory, IFieldEdit transfusionIndicator,
            IFieldEdit redCell, IFieldEdit platelets, IFieldEdit plasma, IFieldEdit albumin, IFieldEdit otherBlood,
            IFieldEdit cryoprecipitatePlasma, IFieldEdit cryosupernatantPlasma, IFieldEdit iVIG_SCIG, IFieldEdit pCC, IFieldEdit FEIBA,
            IFieldEdit antithrombinIII, IFieldEdit fibrinogen, IFieldEdit c1Inhibitor, IFieldEdit proteinC_OtherFactors);
        public abstract IStateResult DAD_PlateletsTyped(IFieldEdit platelets);
        public abstract IStateResult DAD_PlateletsUnits(IFieldEdit platelets);
        public abstract IStateResult DAD_PlateletsXMatch(IFieldEdit platelets);

        public abstract IStateResult DAD_Plasma(string institutionType, IFieldEdit institutionNumber, IFieldEdit admitCategory, IFieldEdit transfusionIndicator,
            IFieldEdit redCell, IFieldEdit platelets, IFieldEdit plasma, IFieldEdit albumin, IFieldEdit otherBlood,
            IFieldEdit cryoprecipitatePlasma, IFieldEdit cryosupernatantPlasma, IFieldEdit iVIG_SCIG, IFieldEdit pCC, IFieldEdit FEIBA,
            IFieldEdit antithrombinIII, IFieldEdit fibrinogen, IFieldEdit c1Inhibitor, IFieldEdit proteinC_OtherFactors);
        public abstract IStateResult DAD_PlasmaTyped(IFieldEdit plasma);
        public abstract IStateResult DAD_PlasmaUnits(IFieldEdit plasma);
        public abstract IStateResult DAD_PlasmaXMatch(IFieldEdit plasma);

        public abstract IStateResult DAD_Albumin(string institutionType, IFieldEdit institutionNumber, IFieldEdit admitCategory, IFieldEdit transfusionIndicator,
            IFieldEdit redCell, IFieldEdit platelets, IFieldEdit plasma, IFieldEdit albumin, IFieldEdit otherBlood,
            IFieldEdit cryoprecipitatePlasma, IFieldEdit cryosupernatantPlasma, IFieldEdit iVIG_SCIG, IFieldEdit pCC, IFieldEdit FEIBA,
            IFieldEdit antithrombinIII, IFieldEdit fibrinogen, IFieldEdit c1Inhibitor, IFieldEdit proteinC_OtherFactors);
        public abstract IStateResult DAD_AlbuminTyped(IFieldEdit albumin);
        public abstract IStateResult DAD_AlbuminUnits(IFieldEdit albumin);
        public abstract IStateResult DAD_AlbuminXMatch(IFieldEdit albumin);

        public abstract IStateResult DAD_OtherBlood(string institutionType, IFieldEdit institutionNumber, IFieldEdit admitCategory, IFieldEdit transfusionIndicator,
            IFieldEdit redCell, IFieldEdit platelets, IFieldEdit plasma, IFieldEdit albumin, IFieldEdit otherBlood,
            IFieldEdit cryoprecipitatePlasma, IFieldEdit cryosupernatantPlasma, IFieldEdit iVIG_SCIG, IFieldEdit pCC, IFieldEdit FEIBA,
            IFieldEdit antithrombinIII, IFieldEdit fibrinogen, IFieldEdit c1Inhibitor, IFieldEdit proteinC_OtherFactors);
        public abstract IStateResult DAD_OtherBloodTyped(IFieldEdit otherBlood);
        public abstract IStateResult DAD_OtherBloodUnits(IFieldEdit otherBlood);
        public abstract IStateResult DAD_OtherBloodXMatch(IFieldEdit otherBlood);

        /// <summary>
        /// DAD_AutoTransfusion does not get the product fields, only the institution number and
        /// transfusion indicator.
        /// </summary>
        public abstract IStateResult DAD_AutoTransfusion(IFieldEdit institutionNumber, IFieldEdit transfusionIndicator);

        /// <summary>
        /// The previous-pregnancy count rules each receive the reproductive care flag, province
        /// code, all five previous counts and gestational age. This lets them check counts against
        /// one another.
        /// </summary>
        public abstract IStateResult DAD_PrevTermDelivery(string reproductiveCare, string provinceCode, IFieldEdit previousTerm, IFieldEdit previousPreTerm, IFieldEdit previousSpontaneous, IFieldEdit previousTherapeutic, IFieldEdit previousLiveBirth,
                IFieldEdit gestationalAge);
        public abstract IStateResult DAD_PrevPreTermDelivery(string reproductiveCare, string provinceCode, IFieldEdit previousTerm, IFieldEdit previousPreTerm, IFieldEdit previousSpontaneous, IFieldEdit previousTherapeutic, IFieldEdit previousLiveBirth,
                IFieldEdit gestationalAge);
        public abstract IStateResult DAD_PrevSpontAbortions(string reproductiveCare, string provinceCode, IFieldEdit previousTerm, IFieldEdit previousPreTerm, IFieldEdit previousSpontaneous, IFieldEdit previousTherapeutic, IFieldEdit previousLiveBirth,
                IFieldEdit gestationalAge);
        public abstract IStateResult DAD_PrevTherAbortions(string reproductiveCare, string provinceCode, IFieldEdit previousTerm, IFieldEdit previousPreTerm, IFieldEdit previousSpontaneous, IFieldEdit previousTherapeutic, IFieldEdit previousLiveBirth,
                IFieldEdit gestationalAge);
        /// <summary>
        /// DAD_PrevLiveBirths takes the same counts but not gestational age.
        /// </summary>
        public abstract IStateResult DAD_PrevLiveBirths(string reproductiveCare, string provinceCode, IFieldEdit previousTerm, IFieldEdit previousPreTerm, IFieldEdit previousSpontaneous, IFieldEdit previousTherapeutic, IFieldEdit previousLiveBirth);
        /// <summary>
        /// This seven-argument DAD_GestationalAge is virtual and returns null unless overridden. A
        /// separate abstract overload further down adds the diagnosis codes, and C# selects between
        /// the two by argument list.
        /// </summary>
        public virtual IStateResult DAD_GestationalAge(string reproductiveCare, string provinceCode, IFieldEdit previousTerm, IFieldEdit previousPreTerm, IFieldEdit previousSpontaneous, IFieldEdit previousTherapeutic, IFieldEdit gestationalAge) => default;
        /// <summary>
        /// DAD_DeliveryDate is the only reproductive rule given patient services, which is the list
        /// CheckPatientServiceObsDelivery scans for a 51 prefix.
        /// </summary>
        public virtual IStateResult DAD_DeliveryDate(string reproductiveCare, string provinceCode, List<IFieldEdit> patientServices) => default;
        public virtual IStateResult DAD_DeliveryTime(string reproductiveCare, string provinceCode) => default;
        public virtual IStateResult DAD_LastMensesDate(string reproductiveCare, IFieldEdit gestationalAge) => default;
        public virtual IStateResult DAD_BreastFeedingDischarge(string reproductiveCare, string provinceCode) => default;
        /// <summary>
        /// These rules depend only on the reproductive care flag, and all of them return null
        /// unless a subclass overrides them.
        /// </summary>
        public virtual IStateResult DAD_InitialOR(string reproductiveCare) => default;
        public virtual IStateResult DAD_SubsequentOR(string reproductiveCare) => default;
        public virtual IStateResult DAD_Sterilization(string reproductiveCare) => default;
        public virtual IStateResult DAD_Complication1(string reproductiveCare) => default;
        public virtual IStateResult DAD_Complication2(string reproductiveCare) => default;
        public virtual IStateResult DAD_Complication3(string reproductiveCare) => default;
        public virtual IStateResult DAD_ReprodComments(string reproductiveCare) => default;
        /// <summary>
        /// DAD_LaborLOSHours takes both the delivery date and time and the first-stage date and
        /// time. This lets an override work from two points in time.
        /// </summary>
        public virtual IStateResult DAD_LaborLOSHours(string reproductiveCare, IFieldEdit deliveryDate, IFieldEdit deliveryTime,
            IFieldEdit firstStageDate, IFieldEdit firstStageTime) => default;

        /// <summary>
        /// Autopsy and coroner rules share the entry code, admission category and discharge
        /// disposition fields, and both return null by default.
        /// </summary>
        public virtual IStateResult DAD_AutopsyPerformed(IFieldEdit entryCode, IFieldEdit admissionCategory, IFieldEdit dischargeDisposition) => default;
        public virtual IStateResult DAD_CoronerCase(IFieldEdit entryCode, IFieldEdit admissionCategory, IFieldEdit dischargeDisposition) => default;

        /// <summary>
        /// All death rules take discharge disposition. The unit death rule also sees a unit number
        /// field, and the operating room rule sees the main intervention line.
        /// </summary>
        public virtual IStateResult DAD_DeathInSCU(IFieldEdit dischargeDisposition, IFieldEdit scuNumber) => default;
        public virtual IStateResult DAD_DeathInOR(IFieldEdit dischargeDisposition, IFieldEdit mainInterventionLine) => default;
        public virtual IStateResult DAD_DeathLessTwoPO(IFieldEdit dischargeDisposition) => default;
        public virtual IStateResult DAD_DeathTwoTenPO(IFieldEdit dischargeDisposition) => default;
        public virtual IStateResult DAD_DeathGreaterTenPO(IFieldEdit dischargeDisposition) => default;
        public virtual IStateResult DAD_DeathAfterAdmit(IFieldEdit dischargeDisposition) => default;
        public virtual IStateResult DAD_TraumaDeath(IFieldEdit dischargeDisposition) => default;
        public virtual IStateResult DAD_PregnancyDeath(IFieldEdit dischargeDisposition) => default;
        public virtual IStateResult DAD_OtherDeath(IFieldEdit dischargeDisposition) => default;
        /// <summary>
        /// Length of stay takes nothing, and completeness takes an isValid field. Both default to a
        /// null result.
        /// </summary>
        public virtual IStateResult DAD_LOSDays() => default;
        public virtual IStateResult DAD_IsComplete(IFieldEdit isValid) => default;
        /// <summary>
        /// DAD_WeightKg mirrors DAD_Weight's parameters but is virtual, so unlike DAD_Weight it may
        /// go unimplemented and then yields null.
        /// </summary>
        public virtual IStateResult DAD_WeightKg(int ageDays, IFieldEdit institutionNumber, IFieldEdit entryCode, IFieldEdit birthDate) => default;
        /// <summary>
        /// DAD_Height takes its own field as input.
        /// </summary>
        public virtual IStateResult DAD_Height(IFieldEdit height) => default;
        /// <summary>
        /// DAD_IntervJointIdentifier and DAD_IntervRevisionReason each receive both their own list
        /// and the other's, plus intervention codes, status attributes, out-of-hospital indicators
        /// and a flag string. Only the joint identifier rule also gets the institution number.
        /// </summary>
        public abstract void DAD_IntervJointIdentifier(IStateResults stateResults,
              int occurrenceNumber, string cjrrInstitutionFlag, IFieldEdit institutionNumber,
              List<IFieldEdit> interventionCodes,
              List<IFieldEdit> statusAttributes,
              List<IFieldEdit> oohIndicators,
              List<IFieldEdit> revisionReasons,
              List<IFieldEdit> intervJointIdentifiers);
        public abstract void DAD_IntervRevisionReason(IStateResults stateResults,
              int occurrenceNumber, string cjrrInstitutionFlag,
              List<IFieldEdit> interventionCodes,
              List<IFieldEdit> statusAttributes,
              List<IFieldEdit> oohIndicators,
              List<IFieldEdit> revisionReasons,
              List<IFieldEdit> intervJointIdentifiers);
        /// <summary>
        /// The grid header rule is driven by the flag string alone.
        /// </summary>
        public abstract IStateResult DAD_CJRR_GridHeader(string cjrrFlag);

        /// <summary>
        /// Among the nine further blood products, this is the only rule that is virtual, so it
        /// returns null unless overridden. The other eight are abstract.
        /// </summary>
        public virtual IStateResult DAD_CryoprecipitatePlasma(string institutionType, IFieldEdit institutionNumber, IFieldEdit admitCategory, IFieldEdit transfusionIndicator,
            IFieldEdit redCell, IFieldEdit platelets, IFieldEdit plasma, IFieldEdit albumin, IFieldEdit otherBlood,
            IFieldEdit cryoprecipitatePlasma, IFieldEdit cryosupernatantPlasma, IFieldEdit iVIG_SCIG, IFieldEdit pCC, IFieldEdit fEIBA,
            IFieldEdit antithrombinIII, IFieldEdit fibrinogen, IFieldEdit c1Inhibitor, IFieldEdit proteinC_OtherFactors) => default;
        /// <summary>
        /// These eight product rules must be implemented. CheckBloodFields disables any field whose
        /// key matches one of these nine products, so delegating to it yields a disabled state for
        /// all of them.
        /// </summary>
        public abstract IStateResult DAD_CryosupernatantPlasma(string institutionType, IFieldEdit institutionNumber, IFieldEdit admitCategory, IFieldEdit transfusionIndicator,
            IFieldEdit redCell, IFieldEdit platelets, IFieldEdit plasma, IFieldEdit albumin, IFieldEdit otherBlood,
            IFieldEdit cryoprecipitatePlasma, IFieldEdit cryosupernatantPlasma, IFieldEdit iVIG_SCIG, IFieldEdit pCC, IFieldEdit fEIBA,
            IFieldEdit antithrombinIII, IFieldEdit fibrinogen, IFieldEdit c1Inhibitor, IFieldEdit proteinC_OtherFactors);
        public abstract IStateResult DAD_IVIG_SCIG(string institutionType, IFieldEdit institutionNumber, IFieldEdit admitCategory, IFieldEdit transfusionIndicator,
            IFieldEdit redCell, IFieldEdit platelets, IFieldEdit plasma, IFieldEdit albumin, IFieldEdit otherBlood,
            IFieldEdit cryoprecipitatePlasma, IFieldEdit cryosupernatantPlasma, IFieldEdit iVIG_SCIG, IFieldEdit pCC, IFieldEdit fEIBA,
            IFieldEdit antithrombinIII, IFieldEdit fibrinogen, IFieldEdit c1Inhibitor, IFieldEdit proteinC_OtherFactors);
        public abstract IStateResult DAD_Fibrinogen(string institutionType, IFieldEdit institutionNumber, IFieldEdit admitCategory, IFieldEdit transfusionIndicator,
            IFieldEdit redCell, IFieldEdit platelets, IFieldEdit plasma, IFieldEdit albumin, IFieldEdit otherBlood,
            IFieldEdit cryoprecipitatePlasma, IFieldEdit cryosupernatantPlasma, IFieldEdit iVIG_SCIG, IFieldEdit pCC, IFieldEdit fEIBA,
            IFieldEdit antithrombinIII, IFieldEdit fibrinogen, IFieldEdit c1Inhibitor, IFieldEdit proteinC_OtherFactors);
        public abstract IStateResult DAD_PCC(string institutionType, IFieldEdit institutionNumber, IFieldEdit admitCategory, IFieldEdit transfusionIndicator,
            IFieldEdit redCell, IFieldEdit platelets, IFieldEdit plasma, IFieldEdit albumin, IFieldEdit otherBlood,
            IFieldEdit cryoprecipitatePlasma, IFieldEdit cryosupernatantPlasma, IFieldEdit iVIG_SCIG, IFieldEdit pCC, IFieldEdit fEIBA,
            IFieldEdit antithrombinIII, IFieldEdit fibrinogen, IFieldEdit c1Inhibitor, IFieldEdit proteinC_OtherFactors);
        public abstract IStateResult DAD_FEIBA(string institutionType, IFieldEdit institutionNumber, IFieldEdit admitCategory, IFieldEdit transfusionIndicator,
            IFieldEdit redCell, IFieldEdit platelets, IFieldEdit plasma, IFieldEdit albumin, IFieldEdit otherBlood,
            IFieldEdit cryoprecipitatePlasma, IFieldEdit cryosupernatantPlasma, IFieldEdit iVIG_SCIG, IFieldEdit pCC, IFieldEdit fEIBA,
            IFieldEdit antithrombinIII, IFieldEdit fibrinogen, IFieldEdit c1Inhibitor, IFieldEdit proteinC_OtherFactors);
        public abstract IStateResult DAD_AntithrombinIII(string institutionType, IFieldEdit institutionNumber, IFieldEdit admitCategory, IFieldEdit transfusionIndicator,
            IFieldEdit redCell, IFieldEdit platelets, IFieldEdit plasma, IFieldEdit albumin, IFieldEdit otherBlood,
            IFieldEdit cryoprecipitatePlasma, IFieldEdit cryosupernatantPlasma, IFieldEdit iVIG_SCIG, IFieldEdit pCC, IFieldEdit fEIBA,
            IFieldEdit antithrombinIII, IFieldEdit fibrinogen, IFieldEdit c1Inhibitor, IFieldEdit proteinC_OtherFactors);
        public abstract IStateResult DAD_C1Inhibitor(string institutionType, IFieldEdit institutionNumber, IFieldEdit admitCategory, IFieldEdit transfusionIndicator,
            IFieldEdit redCell, IFieldEdit platelets, IFieldEdit plasma, IFieldEdit albumin, IFieldEdit otherBlood,
            IFieldEdit cryoprecipitatePlasma, IFieldEdit cryosupernatantPlasma, IFieldEdit iVIG_SCIG, IFieldEdit pCC, IFieldEdit fEIBA,
            IFieldEdit antithrombinIII, IFieldEdit fibrinogen, IFieldEdit c1Inhibitor, IFieldEdit proteinC_OtherFactors);
        public abstract IStateResult DAD_ProteinC_OtherFactors(string institutionType, IFieldEdit institutionNumber, IFieldEdit admitCategory, IFieldEdit transfusionIndicator,
            IFieldEdit redCell, IFieldEdit platelets, IFieldEdit plasma, IFieldEdit albumin, IFieldEdit otherBlood,
            IFieldEdit cryoprecipitatePlasma, IFieldEdit cryosupernatantPlasma, IFieldEdit iVIG_SCIG, IFieldEdit pCC, IFieldEdit fEIBA,
            IFieldEdit antithrombinIII, IFieldEdit fibrinogen, IFieldEdit c1Inhibitor, IFieldEdit proteinC_OtherFactors);
        /// <summary>
        /// The legal status rules receive institution type and patient services. Only the arrival
        /// rule also gets the entry code.
        /// </summary>
        public virtual IStateResult DAD_MHLegalStatusUponArrivalToED(string institutionType, List<IFieldEdit> patientServices, IFieldEdit entryCode, IFieldEdit mhLegalStatusUponArrivalToED) => default;
        public virtual IStateResult DAD_MHLegalStatusAtAdmission(string institutionType, List<IFieldEdit> patientServices, IFieldEdit mhLegalStatusAtAdmission) => default;

        /// <summary>
        /// The first restraint type rule sees only its own field. Types 02 to 04 each see the
        /// previous slot's frequency and their own slot's frequency, so slot n can respond to
        /// whether slot n-1 was filled.
        /// </summary>
        public virtual IStateResult DAD_MHTypeOfRestraint01(string institutionType, List<IFieldEdit> patientServices, IFieldEdit mhTypeOfRestraint01) => default;
        public virtual IStateResult DAD_MHTypeOfRestraint02(string institutionType, List<IFieldEdit> patientServices, IFieldEdit MHFrequencyOfRestraint01, IFieldEdit MHFrequencyOfRestraint02) => default;
        public virtual IStateResult DAD_MHTypeOfRestraint03(string institutionType, List<IFieldEdit> patientServices, IFieldEdit MHFrequencyOfRestraint02, IFieldEdit MHFrequencyOfRestraint03) => default;
        public virtual IStateResult DAD_MHTypeOfRestraint04(string institutionType, List<IFieldEdit> patientServices, IFieldEdit MHFrequencyOfRestraint03, IFieldEdit MHFrequencyOfRestraint04) => default;

        /// <summary>
        /// Each frequency rule pairs its own frequency field with the restraint type of the same
        /// slot, for example frequency 02 with type 02.
        /// </summary>
        public virtual IStateResult DAD_MHFrequencyOfRestraint01(string institutionType, List<IFieldEdit> patientServices, IFieldEdit mhTypeOfRestraint01, IFieldEdit mhFrequencyOfRestraint01) => default;
        public virtual IStateResult DAD_MHFrequencyOfRestraint02(string institutionType, List<IFieldEdit> patientServices, IFieldEdit mhTypeOfRestraint02, IFieldEdit mhFrequencyOfRestraint02) => default;
        public virtual IStateResult DAD_MHFrequencyOfRestraint03(string institutionType, List<IFieldEdit> patientServices, IFieldEdit mhTypeOfRestraint03, IFieldEdit mhFrequencyOfRestraint03) => default;
        public virtual IStateResult DAD_MHFrequencyOfRestraint04(string institutionType, List<IFieldEdit> patientServices, IFieldEdit mhTypeOfRestraint04, IFieldEdit mhFrequencyOfRestraint04) => default;
        /// <summary>
        /// This abstract overload adds diagnosisCodes to the seven inputs of the virtual version,
        /// so every subclass must supply it. The shorter overload stays available and returns null
        /// if left alone.
        /// </summary>
        public abstract IStateResult DAD_GestationalAge(string reproductiveCare, string provinceCode, IFieldEdit previousTerm, IFieldEdit previousPreTerm, IFieldEdit previousSpontaneous, IFieldEdit previousTherapeutic, IFieldEdit gestationalAge,
            List<IFieldEdit> diagnosisCodes);
        /// <summary>
        /// These two rules receive the whole module rather than individual fields.
        /// </summary>
        public abstract IStateResult DAD_IndigenousIdentity(IModule module);
        public abstract IStateResult DAD_RacializedGroups(IModule module);
        #endregion


        #region shared methods
        /// <summary>
        /// This method classifies a stay for institution type "1" as 0, 1 or 2, working in three
        /// stages. An early exit applies first, then a check of entry code "N". Next comes a
        /// maternal pass over the diagnosis codes that returns 1, and finally a pass that returns 0
        /// or 2. The diagnosis types are read at OccurrenceNumber minus 1, so diagnosisTypes must
        /// line up with diagnosisCodes by 1-based occurrence.
        /// </summary>
        protected virtual int CheckMaternalNewborn(string institutionType, IFieldEdit entryCode, IFieldEdit admissionCategory,
            List<IFieldEdit> diagnosisCodes, List<IFieldEdit> diagnosisTypes)
        {
            // Any institution type other than exactly "1", or an entry code of "S" in either case,
            // gives 0 before any diagnosis is read. The institution type comparison is exact,
            // while entry code is upper-cased.
            if ((institutionType != "1") || (entryCode.ValidateValue.ToUpper() == "S"))
                return 0;

            // newborn births in hospitals - no exceptions
            if ((entryCode.ValidateValue.ToUpper() == "N") && (diagnosisCodes[0].ValidateValue.ToUpper() != "P964"))
                return 1;
            // With entry code "N" the method returns at one of these two checks, giving 1 unless
            // the first diagnosis is P964, in which case it gives 0. Both checks read
            // diagnosisCodes[0], so an empty list reaching here makes the List indexer throw.
            if ((entryCode.ValidateValue.ToUpper() == "N") && (diagnosisCodes[0].ValidateValue.ToUpper() == "P964"))
                return 0;

            // maternal stays
            bool antepartum = false, procedure = false;
            // In the first pass, antepartum is set if any qualifying Z37 code has a type in the
            // listed set, and procedure is set by any qualifying O04 code. Neither flag is ever
            // cleared inside the loop.
            foreach (IFieldEdit diagnosisCode in diagnosisCodes)
            {
                // The Z37 test accepts any code whose Left(3) is Z37 except Z371, Z374 and Z377.
                // Left results are compared as returned, with no ToUpper.
                if ((diagnosisCode.Left(3) == "Z37") && (diagnosisCode.Left(4) != "Z371") &&
                    (diagnosisCode.Left(4) != "Z374") && (diagnosisCode.Left(4) != "Z377"))
                {
                    // Types M, 1, 2, 3, W, X and Y count for Z37. The O04 set below leaves out 3.
                    if ((diagnosisTypes[diagnosisCode.OccurrenceNumber - 1].ValidateValue.ToUpper() == "M") ||
                        (diagnosisTypes[diagnosisCode.OccurrenceNumber - 1].ValidateValue.ToUpper() == "1") ||
                        (diagnosisTypes[diagnosisCode.OccurrenceNumber - 1].ValidateValue.ToUpper() == "2") ||
                        (diagnosisTypes[diagnosisCode.OccurrenceNumber - 1].ValidateValue.ToUpper() == "3") ||
                        (diagnosisTypes[diagnosisCode.OccurrenceNumber - 1].ValidateValue.ToUpper() == "W") ||
                        (diagnosisTypes[diagnosisCode.OccurrenceNumber - 1].ValidateValue.ToUpper() == "X") ||
                        (diagnosisTypes[diagnosisCode.OccurrenceNumber - 1].ValidateValue.ToUpper() == "Y"))
                        antepartum = true;
                }
                // The O04 check is a separate if statement, not an else, so one code is tested
                // against both rules. In practice one code cannot match both prefixes.
                if (diagnosisCode.Left(3) == "O04")
                    if ((diagnosisTypes[diagnosisCode.OccurrenceNumber - 1].ValidateValue.ToUpper() == "M") ||
                        (diagnosisTypes[diagnosisCode.OccurrenceNumber - 1].ValidateValue.ToUpper() == "1") ||
                        (diagnosisTypes[diagnosisCode.OccurrenceNumber - 1].ValidateValue.ToUpper() == "2") ||
                        (diagnosisTypes[diagnosisCode.OccurrenceNumber - 1].ValidateValue.ToUpper() == "W") ||
                        (diagnosisTypes[diagnosisCode.OccurrenceNumber - 1].ValidateValue.ToUpper() == "X") ||
                        (diagnosisTypes[diagnosisCode.OccurrenceNumber - 1].ValidateValue.ToUpper() == "Y"))
                        procedure = true;
            }
            // For example, a single Z370 coded with type M and no O04 code sets antepartum only,
            // so the method returns 1 here.
            if (antepartum && !procedure)
                return 1;

            // newborn stays
            antepartum = procedure = false;

            // The reset of antepartum and procedure just above matters because procedure is set
            // again in the second pass. Leaving it set would make the draftCert test at the end
            // see a first-pass value.
            bool ZDcode = false, obsDelivery = false, draftCert = false;
            foreach (IFieldEdit diagnosisCode in diagnosisCodes)
            {
                // ZDcode uses the same Z37 exclusions as the first pass but ignores the diagnosis
                // type entirely.
                if ((diagnosisCode.Left(3) == "Z37") && (diagnosisCode.Left(4) != "Z371") &&
                    (diagnosisCode.Left(4) != "Z374") && (diagnosisCode.Left(4) != "Z377"))
                    ZDcode = true;
                // A Z390 code sets obsDelivery only with one of the types M, 1, 2, 3, W, X or Y.
                if (diagnosisCode.Left(4) == "Z390")
                {
                    if ((diagnosisTypes[diagnosisCode.OccurrenceNumber - 1].ValidateValue.ToUpper() == "M") ||
                        (diagnosisTypes[diagnosisCode.OccurrenceNumber - 1].ValidateValue.ToUpper() == "1") ||
                        (diagnosisTypes[diagnosisCode.OccurrenceNumber - 1].ValidateValue.ToUpper() == "2") ||
                        (diagnosisTypes[diagnosisCode.OccurrenceNumber - 1].ValidateValue.ToUpper() == "3") ||
                        (diagnosisTypes[diagnosisCode.OccurrenceNumber - 1].ValidateValue.ToUpper() == "W") ||
                        (diagnosisTypes[diagnosisCode.OccurrenceNumber - 1].ValidateValue.ToUpper() == "X") ||
                        (diagnosisTypes[diagnosisCode.OccurrenceNumber - 1].ValidateValue.ToUpper() == "Y"))
                        obsDelivery = true;
                }
                // draftCert is set by any Z37 code with type 3, and this includes Z371, Z374 and
                // Z377, which the other Z37 checks exclude.
                if ((diagnosisCode.Left(3) == "Z37") && (diagnosisTypes[diagnosisCode.OccurrenceNumber - 1].ValidateValue.ToUpper() == "3"))
                    draftCert = true;
                // This repeats the first pass's O04 rule to rebuild procedure after the reset.
                if (diagnosisCode.Left(3) == "O04")
                    if ((diagnosisTypes[diagnosisCode.OccurrenceNumber - 1].ValidateValue.ToUpper() == "M") ||
                        (diagnosisTypes[diagnosisCode.OccurrenceNumber - 1].ValidateValue.ToUpper() == "1") ||
                        (diagnosisTypes[diagnosisCode.OccurrenceNumber - 1].ValidateValue.ToUpper() == "2") ||
                        (diagnosisTypes[diagnosisCode.OccurrenceNumber - 1].ValidateValue.ToUpper() == "W") ||
                        (diagnosisTypes[diagnosisCode.OccurrenceNumber - 1].ValidateValue.ToUpper() == "X") ||
                        (diagnosisTypes[diagnosisCode.OccurrenceNumber - 1].ValidateValue.ToUpper() == "Y"))
                        procedure = true;
            }
            // The result is 0 in two cases. The first is no Z37 code, no Z390 delivery, and
            // neither entry code nor admission category equal to "N". The second is a Z37 of type
            // 3 together with an O04 procedure. For example, Z370 with type 3 plus an O04 code
            // with type 1 skips the return of 1 above, because procedure is set, and then returns
            // 0 here.
            if ((!ZDcode && !obsDelivery && (entryCode.ValidateValue.ToUpper() != "N") && (admissionCategory.ValidateValue.ToUpper() != "N")) ||
                (draftCert && procedure))
                return 0;

            // Everything else falls through to 2. For example, with entry code A and admission
            // category A, a Z390 code with type M makes obsDelivery true, so the 0 case fails and
            // the result is 2.
            return 2;
        }

        /// <summary>
        /// This returns true at the first patient service whose Left(2) is 51. It stops scanning
        /// there, and an empty list never enters the loop.
        /// </summary>
        protected bool CheckPatientServiceObsDelivery(List<IFieldEdit> patientServices)
        {
            foreach (IFieldEdit patientService in patientServices)
            {
                if (patientService.Left(2) == "51")
                    return true;
            }
            // must default
            return false;
        }

        /// <summary>
        /// The flag values "1" and "3" give an enabled, empty field with no status whatever the
        /// province. Any other flag, including null, gives the disabled form, which carries the
        /// extra true argument. For example, flag "2" with province "MB" is disabled.
        /// </summary>
        protected virtual IStateResult CheckMentalHealthIndicator(string fieldKey,
            string mentalHealthFlag, string provinceCode)
        {
            if ((provinceCode == "MB") && (mentalHealthFlag == "1"))
                return new cStateResult(fieldKey, (int)eFieldValue.Empty, eFieldEnabled.Enable, eFieldStatus.None);
            if (mentalHealthFlag == "1")
                return new cStateResult(fieldKey, (int)eFieldValue.Empty, eFieldEnabled.Enable, eFieldStatus.None);

            if (mentalHealthFlag == "3")
                return new cStateResult(fieldKey, (int)eFieldValue.Empty, eFieldEnabled.Enable, eFieldStatus.None);

            return new cStateResult(fieldKey, (int)eFieldValue.Empty, eFieldEnabled.Disable, eFieldStatus.None, true);
        }

        /// <summary>
        /// The fieldKey says which blood field is being decided, and the eighteen other arguments
        /// are the related fields. The checks run in order, and the first one that matches decides
        /// the result.
        /// </summary>
        protected virtual IStateResult CheckBloodFields(string fieldKey, string institutionType, IFieldEdit institutionNumber, IFieldEdit admitCategory, IFieldEdit transfusionIndicator,
            IFieldEdit redCell, IFieldEdit platelets, IFieldEdit plasma, IFieldEdit albumin, IFieldEdit otherBlood,
            IFieldEdit cryoprecipitatePlasma, IFieldEdit cryosupernatantPlasma, IFieldEdit iVIG_SCIG, IFieldEdit pCC, IFieldEdit fEIBA,
            IFieldEdit antithrombinIII, IFieldEdit fibrinogen, IFieldEdit c1Inhibitor, IFieldEdit proteinC_OtherFactors)
        {
            // If the key belongs to any of the nine further products, from cryoprecipitate through
            // protein C, that field is disabled and emptied whatever the transfusion indicator
            // says. Because this test comes first, those fields never reach the indicator check.
            if ((cryoprecipitatePlasma.FieldKey == fieldKey) || (cryosupernatantPlasma.FieldKey == fieldKey) || (iVIG_SCIG.FieldKey == fieldKey) ||
            (pCC.FieldKey == fieldKey) || (fEIBA.FieldKey == fieldKey) || (antithrombinIII.FieldKey == fieldKey) ||
            (fibrinogen.FieldKey == fieldKey) || (c1Inhibitor.FieldKey == fieldKey) || (proteinC_OtherFactors.FieldKey == fieldKey))
                return new cStateResult(fieldKey, (int)eFieldValue.Empty, eFieldEnabled.Disable, eFieldStatus.None, true);

            // (creates non-blood donor circumpstances)
            if (transfusionIndicator.ValidateValue.ToUpper() != "Y")
                return new cStateResult(fieldKey, (int)eFieldValue.Empty, eFieldEnabled.Disable, eFieldStatus.None, true);

            if ((redCell.ValidateValue.ToUpper() != "Y") && (platelets.ValidateValue.ToUpper() != "Y") &&
                (plasma.ValidateValue.ToUpper() != "Y") && (albumin.ValidateValue.ToUpper() != "Y") &&
                (otherBlood.ValidateValue.ToUpper() != "Y"))
                if (((institutionNumber.Left(1) != "4") && (institutionNumber.Left(1) != "9") && (institutionType == "1") && 
                    (admitCategory.ValidateValue.ToUpper() != "S") && (admitCategory.ValidateValue.ToUpper() != "R")) ||
                    (((institutionNumber.Left(1) == "3") || (institutionNumber.Left(1) == "6")) &&
                    (admitCategory.ValidateValue.ToUpper() != "S") && (admitCategory.ValidateValue.ToUpper() != "R")))
                    return new cStateResult(fieldKey, (int)eFieldValue.Empty, eFieldEnabled.Enable, eFieldStatus.None);

            // Past the two disabling checks, the field comes back enabled and empty with no
            // status.
            return new cStateResult(fieldKey, (int)eFieldValue.Empty, eFieldEnabled.Enable, eFieldStatus.None);
        }

        /// <summary>
        /// The field's key is mapped to a status key, and the look-up is then run with the cache,
        /// the field key, the occurrence and the project ID. The field's value is never read, only
        /// its FieldKey.
        /// </summary>
        protected virtual IStateResult CheckProjectDataField(IFieldEdit dataField, int occurrenceNumber, int projectID)
        {
            string dataFieldStatusKey = "";
            // The keys map in order, with FK11704 giving DataFieldStatus1 and FK11720 giving
            // DataFieldStatus17. After that the keys resume at FK11723, which gives
            // DataFieldStatus18, up to FK11729, which gives DataFieldStatus24. Any key not listed,
            // FK11721 included, leaves dataFieldStatusKey at its initial value and still reaches
            // the look-up.
            switch (dataField.FieldKey)
            {
                case "FK11704":
                    dataFieldStatusKey = "DataFieldStatus1";
                    break;
                case "FK11705":
                    dataFieldStatusKey = "DataFieldStatus2";
                    break;
                case "FK11706":
                    dataFieldStatusKey = "DataFieldStatus3";
                    break;
                case "FK11707":
                    dataFieldStatusKey = "DataFieldStatus4";
                    break;
                case "FK11708":
                    dataFieldStatusKey = "DataFieldStatus5";
                    break;
                case "FK11709":
                    dataFieldStatusKey = "DataFieldStatus6";
                    break;
                case "FK11710":
                    dataFieldStatusKey = "DataFieldStatus7";
                    break;
                case "FK11711":
                    dataFieldStatusKey = "DataFieldStatus8";
                    break;
                case "FK11712":
                    dataFieldStatusKey = "DataFieldStatus9";
                    break;
                case "FK11713":
                    dataFieldStatusKey = "DataFieldStatus10";
                    break;
                case "FK11714":
                    dataFieldStatusKey = "DataFieldStatus11";
                    break;
                case "FK11715":
                    dataFieldStatusKey = "DataFieldStatus12";
                    break;
                case "FK11716":
                    dataFieldStatusKey = "DataFieldStatus13";
                    break;
                case "FK11717":
                    dataFieldStatusKey = "DataFieldStatus14";
                    break;
                case "FK11718":
                    dataFieldStatusKey = "DataFieldStatus15";
                    break;
                case "FK11719":
                    dataFieldStatusKey = "DataFieldStatus16";
                    break;
                case "FK11720":
                    dataFieldStatusKey = "DataFieldStatus17";
                    break;
                case "FK11723":
                    dataFieldStatusKey = "DataFieldStatus18";
                    break;
                case "FK11724":
                    dataFieldStatusKey = "DataFieldStatus19";
                    break;
                case "FK11725":
                    dataFieldStatusKey = "DataFieldStatus20";
                    break;
                case "FK11726":
                    dataFieldStatusKey = "DataFieldStatus21";
                    break;
                case "FK11727":
                    dataFieldStatusKey = "DataFieldStatus22";
                    break;
                case "FK11728":
                    dataFieldStatusKey = "DataFieldStatus23";
                    break;
                case "FK11729":
                    dataFieldStatusKey = "DataFieldStatus24";
                    break;
            }
            // The result comes straight from cGetProjectDataFieldState.Execute, and this method
            // adds no checks of its own before returning it.
            return cGetProjectDataFieldState.Execute(CachedLookUps, dataField.FieldKey, occurrenceNumber, projectID, dataFieldStatusKey);
        }

        /// <summary>
        /// This returns true at the first patient service whose Left(2) is 64 or 65, and returns
        /// false for an empty list or when no prefix matches.
        /// </summary>
        protected bool CheckPatientServiceMentalHealth(List<IFieldEdit> patientServices)
        {
            foreach (IFieldEdit patientService in patientServices)
            {
                if ((patientService.Left(2) == "64") || (patientService.Left(2) == "65"))
                    return true;
            }
            // must default
            return false;
        }
        #endregion
    }
}
