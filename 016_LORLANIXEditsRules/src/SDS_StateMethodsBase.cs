/*
 * Declares the per-field state rules for a data-entry form and provides shared checks that
 * concrete rule sets can build on. A field with a single value has an abstract method that returns
 * one IStateResult. A repeating grid column has a void method that receives an IStateResults
 * collection, the row's occurrence number and the sibling columns it depends on. The protected
 * helpers turn field values into an integer code (CheckMaternalNewborn), a yes/no answer, or a
 * finished cStateResult built from the eFieldEnabled and eFieldStatus enums. The only shared state
 * is the CachedLookUps instance supplied at construction, and CheckProjectDataField is the only
 * code here that reads it.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess.Cache.LookUps;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// The class is abstract and its only constructor is internal, so a derived class must live in
    /// the same assembly to chain to it. Every SDS_ member is abstract and has no body here. Four
    /// of the helpers are virtual and may be overridden. CheckReprodFieldsObs, CheckReprodfieldsTA,
    /// CheckPatientServiceObsDelivery and CheckPatientServiceMentalHealth are not virtual, so
    /// derived classes can call them but cannot replace them.
    /// </summary>
    public abstract class SDS_StateMethodsBase
    {
        /// <summary>
        /// Get-only and assigned only in the constructor, so it keeps one value for the object's
        /// lifetime. In this class its only reader is CheckProjectDataField, which passes it
        /// unchanged to cGetProjectDataFieldState.Execute.
        /// </summary>
        protected CachedLookUps CachedLookUps { get; }

        /// <summary>
        /// Stores the lookup cache exactly as given, with no null check at this point.
        /// </summary>
        internal SDS_StateMethodsBase
        (
            CachedLookUps cachedLookUps
        ) => CachedLookUps = cachedLookUps;

        /// <summary>
        /// Single-field rules receive plain values such as isAbstractProfile as bools or strings
        /// computed by the caller. An implementation therefore sees a snapshot of those values
        /// rather than a field it could read again later.
        /// </summary>
        public abstract IStateResult SDS_AbstractProfileName(bool isAbstractProfile);

        /// <summary>
        /// SDS_RegionID receives the hospital ID field, and SDS_HospitalID below receives the
        /// region ID field. Each of these two rules can therefore base its result on the other
        /// field's current value, along with a count and the chart-profile flag.
        /// </summary>
        public abstract IStateResult SDS_RegionID
        (
            int regionCount,
            bool isChartProfile,
            IFieldEdit hospitalID
        );

        /// <summary>
        /// Mirror of SDS_RegionID. Here the count is hospitalCount, and the dependent field is
        /// regionID.
        /// </summary>
        public abstract IStateResult SDS_HospitalID
        (
            int hospitalCount,
            bool isChartProfile,
            IFieldEdit regionID
        );

        public abstract IStateResult SDS_ChartNumber(bool isAbstractProfile);

        /// <summary>
        /// The file-create indicator comes in as an IFieldEdit rather than a bool, so an
        /// implementation can read its value through the same interface used for every other field.
        /// </summary>
        public abstract IStateResult SDS_InstitutionNumber
        (
            bool isAbstractProfile,
            IFieldEdit isFileCreate
        );

        /// <summary>
        /// The batch, abstract-number and coder rules take no arguments. Whatever they decide can
        /// only come from the derived object's own state or from CachedLookUps.
        /// </summary>
        public abstract IStateResult SDS_BatchYear();

        public abstract IStateResult SDS_BatchPeriod();

        public abstract IStateResult SDS_BatchNumber();

        public abstract IStateResult SDS_AbstractNumber();

        public abstract IStateResult SDS_CoderNumber();

        /// <summary>
        /// SDS_RegisterNumber and SDS_ResidenceCode take the same four parameters in the same
        /// order. Province and institution type arrive as strings, and entry code and admission
        /// category arrive as fields.
        /// </summary>
        public abstract IStateResult SDS_RegisterNumber
        (
            string submittingProvince,
            string institutionType,
            IFieldEdit entryCode,
            IFieldEdit admissionCategory
        );

        public abstract IStateResult SDS_SecondChartRegisterNumber();

        public abstract IStateResult SDS_HealthCareNumber();

        /// <summary>
        /// The health-card version rule depends on the health-card province field, while
        /// SDS_HCNProvince itself takes no inputs.
        /// </summary>
        public abstract IStateResult SDS_HCNVersion
        (
            IFieldEdit hcnProvince
        );

        public abstract IStateResult SDS_HCNProvince();

        /// <summary>
        /// Payment responsibility is evaluated against the admission category field only.
        /// </summary>
        public abstract IStateResult SDS_ResponsibleForPayment
        (
            IFieldEdit admissionCategory
        );

        public abstract IStateResult SDS_PostalCode();

        public abstract IStateResult SDS_ResidenceCode
        (
            string submittingProvince,
            string institutionType,
            IFieldEdit entryCode,
            IFieldEdit admissionCategory
        );

        public abstract IStateResult SDS_Gender();

        public abstract IStateResult SDS_BirthDate();

        /// <summary>
        /// The estimated-birth-date flag receives the birth date field, so its state can follow
        /// whether a birth date has been entered.
        /// </summary>
        public abstract IStateResult SDS_BirthDateEstimated
        (
            IFieldEdit birthDate
        );

        /// <summary>
        /// Name rules get only a province code string. SDS_LastName and SDS_FirstName have
        /// identical signatures.
        /// </summary>
        public abstract IStateResult SDS_LastName(string provinceCode);

        public abstract IStateResult SDS_FirstName(string provinceCode);

        /// <summary>
        /// The age arrives as a whole number of days already computed by the caller, alongside the
        /// raw birth date field. SDS_WeightKg further down has exactly the same parameter list.
        /// </summary>
        public abstract IStateResult SDS_Weight
        (
            int ageDays,
            IFieldEdit institutionNumber,
            IFieldEdit entryCode,
            IFieldEdit birthDate
        );

        public abstract IStateResult SDS_AdmitDate(bool isAbstractProfile);

        public abstract IStateResult SDS_AdmitTime(bool isAbstractProfile);

        /// <summary>
        /// Institution-from depends on both the entry code and the main patient service field.
        /// </summary>
        public abstract IStateResult SDS_InstitutionFrom
        (
            IFieldEdit entryCode,
            IFieldEdit mainPatientService
        );

        public abstract IStateResult SDS_AdmitCategory();

        public abstract IStateResult SDS_EntryCode();

        public abstract IStateResult SDS_AdmitAmbulance();

        /// <summary>
        /// Readmission code uses the same province and institution-type strings as
        /// SDS_RegisterNumber, but only the entry code field.
        /// </summary>
        public abstract IStateResult SDS_ReAdmitCode
        (
            string submittingProvince,
            string institutionType,
            IFieldEdit entryCode
        );

        /// <summary>
        /// The date and time of leaving emergency reference each other. This rule gets
        /// timePatientLeftED, and SDS_TimePatientLeftED gets datePatientLeftED, so a change in
        /// either can affect the other's result.
        /// </summary>
        public abstract IStateResult SDS_DatePatientLeftED
        (
            string submittingProvince,
            string institutionType,
            IFieldEdit timePatientLeftED,
            IFieldEdit institutionNumber,
            IFieldEdit entryCode
        );

        public abstract IStateResult SDS_TimePatientLeftED
        (
            string institutionType,
            IFieldEdit datePatientLeftED,
            IFieldEdit entryCode
        );

        /// <summary>
        /// Emergency wait time takes no inputs, unlike the date and time fields it sits next to.
        /// </summary>
        public abstract IStateResult SDS_WaitTimeED();

        public abstract IStateResult SDS_DischargeDate(bool isAbstractProfile);

        public abstract IStateResult SDS_DischargeTime(bool isAbstractProfile);

        /// <summary>
        /// Institution-to depends only on the discharge disposition field, which
        /// SDS_DischargeDisposition evaluates with no inputs.
        /// </summary>
        public abstract IStateResult SDS_InstitutionTo
        (
            IFieldEdit dischargeDisposition
        );

        public abstract IStateResult SDS_DischargeDisposition();

        /// <summary>
        /// SDS_MaternalNewbornChart and SDS_NewbornDischargeDate take the same five inputs, in the
        /// same order, as CheckMaternalNewborn. If they pass them through, that helper's needs
        /// carry over: diagnosisCodes must hold at least one element, and diagnosisTypes must cover
        /// every occurrence number in it.
        /// </summary>
        public abstract IStateResult SDS_MaternalNewbornChart
        (
            string institutionType,
            IFieldEdit entryCode,
            IFieldEdit admissionCategory,
            List<IFieldEdit> diagnosisCodes,
            List<IFieldEdit> diagnosisTypes
        );

        public abstract IStateResult SDS_NewbornDischargeDate
        (
            string institutionType,
            IFieldEdit entryCode,
            IFieldEdit admissionCategory,
            List<IFieldEdit> diagnosisCodes,
            List<IFieldEdit> diagnosisTypes
        );

        /// <summary>
        /// Unique lifetime ID is judged from the submitting province string and the admission
        /// category field.
        /// </summary>
        public abstract IStateResult SDS_UniqueLifetimeID
        (
            string submittingProvince,
            IFieldEdit admissionCategory
        );

        /// <summary>
        /// Age arrives here as a string in years, unlike the integer day count used by the weight
        /// rules.
        /// </summary>
        public abstract IStateResult SDS_GlasgowComaScale
        (
            string ageYears,
            List<IFieldEdit> diagnosisCodes,
            List<IFieldEdit> diagnosisTypes
        );

        /// <summary>
        /// Repeating-row rules return nothing. The stateResults argument is the only parameter
        /// through which they can hand back an outcome, and occurrenceNumber identifies the row.
        /// Patient service takes the transfer-days column, and SDS_TransferDays below takes the
        /// patient-service column, so each row pair is evaluated together.
        /// </summary>
        public abstract void SDS_PatientService
        (
            IStateResults stateResults,
            int occurrenceNumber,
            List<IFieldEdit> transferDays
        );

        public abstract void SDS_TransferDays
        (
            IStateResults stateResults,
            int occurrenceNumber,
            List<IFieldEdit> patientServices
        );

        /// <summary>
        /// Both provider rules receive the whole providerNumbers column, so one row's rule can look
        /// at the other rows.
        /// </summary>
        public abstract void SDS_ProviderType
        (
            IStateResults stateResults,
            int occurrenceNumber,
            List<IFieldEdit> providerNumbers
        );

        public abstract void SDS_ProviderNumber
        (
            IStateResults stateResults,
            int occurrenceNumber,
            List<IFieldEdit> providerNumbers
        );

        /// <summary>
        /// The diagnosis prefix, code, cluster and type rules all receive the diagnosisCodes
        /// column. CheckMaternalNewborn reads diagnosisTypes at OccurrenceNumber - 1, so for these
        /// columns list position n - 1 holds occurrence n.
        /// </summary>
        public abstract void SDS_DiagnosisPrefix
        (
            IStateResults stateResults,
            int occurrenceNumber,
            List<IFieldEdit> diagnosisCodes
        );

        public abstract void SDS_DiagnosisCode
        (
            IStateResults stateResults,
            int occurrenceNumber,
            List<IFieldEdit> diagnosisCodes
        );

        public abstract void SDS_DiagnosisCluster
        (
            IStateResults stateResults,
            int occurrenceNumber,
            List<IFieldEdit> diagnosisCodes
        );

        public abstract void SDS_DiagnosisType
        (
            IStateResults stateResults,
            int occurrenceNumber,
            List<IFieldEdit> diagnosisCodes
        );

        /// <summary>
        /// Episode start date depends on the intervention codes column.
        /// </summary>
        public abstract void SDS_EpisodeStartDate
        (
            IStateResults stateResults,
            int occurrenceNumber,
            List<IFieldEdit> interventionCodes
        );

        /// <summary>
        /// Receives eighteen sibling columns of the intervention grid. All of them are
        /// List&lt;IFieldEdit&gt;, so the compiler cannot catch two arguments passed in the wrong
        /// order, and callers must keep exactly this sequence.
        /// </summary>
        public abstract void SDS_InterventionCode
        (
            IStateResults stateResults,
            int occurrenceNumber,
            List<IFieldEdit> episodeStartDates,
            List<IFieldEdit> episodeStartTimes,
            List<IFieldEdit> episodeEndDates,
            List<IFieldEdit> episodeEndTimes,
            List<IFieldEdit> episodeDurations,
            List<IFieldEdit> statusAttributes,
            List<IFieldEdit> locationAttributes,
            List<IFieldEdit> extentAttributes,
            List<IFieldEdit> locationCodes,
            List<IFieldEdit> tissueCodes,
            List<IFieldEdit> providerNumbers,
            List<IFieldEdit> providerServices,
            List<IFieldEdit> anaesthetists,
            List<IFieldEdit> anaestheticTechniques,
            List<IFieldEdit> oohIndicators,
            List<IFieldEdit> oohInstitutions,
            List<IFieldEdit> unplanReturnToLocations,
            List<IFieldEdit> preAdmitFlags
        );

        /// <summary>
        /// The status, location and extent attribute rules share one signature. Each takes a
        /// searchDate string plus the intervention codes column.
        /// </summary>
        public abstract void SDS_StatusAttribute
        (
            IStateResults stateResults,
            int occurrenceNumber,
            string searchDate,
            List<IFieldEdit> interventionCodes
        );

        public abstract void SDS_LocationAttribute
        (
            IStateResults stateResults,
            int occurrenceNumber,
            string searchDate,
            List<IFieldEdit> interventionCodes
        );

        public abstract void SDS_ExtentAttribute
        (
            IStateResults stateResults,
            int occurrenceNumber,
            string searchDate,
            List<IFieldEdit> interventionCodes
        );

        /// <summary>
        /// The intervention provider number and provider service rules have identical parameter
        /// lists. They combine the institution number field with seven intervention columns, in the
        /// same order for both.
        /// </summary>
        public abstract void SDS_InterventionProviderNumber
        (
            IStateResults stateResults,
            int occurrenceNumber,
            IFieldEdit institutionNumber,
            List<IFieldEdit> intervProviderNumbers,
            List<IFieldEdit> intervProviderServices,
            List<IFieldEdit> intervEpisodeStartDates,
            List<IFieldEdit> interventionCodes,
            List<IFieldEdit> intervAttStatuses,
            List<IFieldEdit> intervOOHIndicators,
            List<IFieldEdit> intervPreAdmitFlags
        );

        public abstract void SDS_InterventionProviderService
        (
            IStateResults stateResults,
            int occurrenceNumber,
            IFieldEdit institutionNumber,
            List<IFieldEdit> intervProviderNumbers,
            List<IFieldEdit> intervProviderServices,
            List<IFieldEdit> intervEpisodeStartDates,
            List<IFieldEdit> interventionCodes,
            List<IFieldEdit> intervAttStatuses,
            List<IFieldEdit> intervOOHIndicators,
            List<IFieldEdit> intervPreAdmitFlags
        );

        /// <summary>
        /// Tissue code sees the intervention codes and the tissue codes column itself.
        /// </summary>
        public abstract void SDS_TissueCode
        (
            IStateResults stateResults,
            int occurrenceNumber,
            List<IFieldEdit> interventionCodes,
            List<IFieldEdit> intervTissueCodes
        );

        /// <summary>
        /// Location code depends on start dates, intervention codes, attribute statuses and
        /// out-of-hospital indicators.
        /// </summary>
        public abstract void SDS_LocationCode
        (
            IStateResults stateResults,
            int occurrenceNumber,
            List<IFieldEdit> intervEpisodeStartDates,
            List<IFieldEdit> interventionCodes,
            List<IFieldEdit> intervAttStatuses,
            List<IFieldEdit> intervOOHIndicators
        );

        /// <summary>
        /// The anaesthetist rule adds the institution number field and both anaesthesia columns to
        /// the set used by SDS_LocationCode.
        /// </summary>
        public abstract void SDS_Anaesthetist
        (
            IStateResults stateResults,
            int occurrenceNumber,
            IFieldEdit institutionNumber,
            List<IFieldEdit> intervEpisodeStartDates,
            List<IFieldEdit> interventionCodes,
            List<IFieldEdit> intervAttStatuses,
            List<IFieldEdit> intervOOHIndicators,
            List<IFieldEdit> intervAnaestTechniques,
            List<IFieldEdit> intervAnaesthetists
        );

        /// <summary>
        /// Anaesthetic technique uses start dates, intervention codes and its own column.
        /// </summary>
        public abstract void SDS_AnaestheticTechnique
        (
            IStateResults stateResults,
            int occurrenceNumber,
            List<IFieldEdit> intervEpisodeStartDates,
            List<IFieldEdit> interventionCodes,
            List<IFieldEdit> intervAnaestTechniques
        );

        /// <summary>
        /// The three out-of-hospital and return-to-location rules all take the start dates column.
        /// SDS_OOHInstitution also takes the indicator column it pairs with.
        /// </summary>
        public abstract void SDS_OOHIndicator
        (
            IStateResults stateResults,
            int occurrenceNumber,
            List<IFieldEdit> intervEpisodeStartDates
        );

        public abstract void SDS_OOHInstitution
        (
            IStateResults stateResults,
            int occurrenceNumber,
            List<IFieldEdit> intervEpisodeStartDates,
            List<IFieldEdit> intervOOHIndicators
        );

        public abstract void SDS_UnplanReturnToLocation
        (
            IStateResults stateResults,
            int occurrenceNumber,
            List<IFieldEdit> intervEpisodeStartDates
        );

        /// <summary>
        /// Episode start time, end date and end time share the same seven parameters. The last one
        /// is the location codes column.
        /// </summary>
        public abstract void SDS_EpisodeStartTime
        (
            IStateResults stateResults,
            int occurrenceNumber,
            List<IFieldEdit> intervEpisodeStartDates,
            List<IFieldEdit> interventionCodes,
            List<IFieldEdit> intervAttStatuses,
            List<IFieldEdit> intervOOHIndicators,
            List<IFieldEdit> intervLocationCodes
        );

        public abstract void SDS_EpisodeEndDate
        (
            IStateResults stateResults,
            int occurrenceNumber,
            List<IFieldEdit> intervEpisodeStartDates,
            List<IFieldEdit> interventionCodes,
            List<IFieldEdit> intervAttStatuses,
            List<IFieldEdit> intervOOHIndicators,
            List<IFieldEdit> intervLocationCodes
        );

        public abstract void SDS_EpisodeEndTime
        (
            IStateResults stateResults,
            int occurrenceNumber,
            List<IFieldEdit> intervEpisodeStartDates,
            List<IFieldEdit> interventionCodes,
            List<IFieldEdit> intervAttStatuses,
            List<IFieldEdit> intervOOHIndicators,
            List<IFieldEdit> intervLocationCodes
        );

        /// <summary>
        /// Duration receives the start and end date and time columns, the four inputs a duration
        /// between two date-times would need.
        /// </summary>
        public abstract void SDS_EpisodeDuration
        (
            IStateResults stateResults,
            int occurrenceNumber,
            List<IFieldEdit> episodeStartDates,
            List<IFieldEdit> episodeStartTimes,
            List<IFieldEdit> episodeEndDates,
            List<IFieldEdit> episodeEndTimes
        );

        /// <summary>
        /// The pre-admit flag combines an institution type string with start dates and
        /// out-of-hospital indicators.
        /// </summary>
        public abstract void SDS_PreAdmitFlag
        (
            IStateResults stateResults,
            int occurrenceNumber,
            string institutionType,
            List<IFieldEdit> intervEpisodeStartDates,
            List<IFieldEdit> intervOOHIndicators
        );

        /// <summary>
        /// Many mental health rules take exactly (mentalHealthFlag, provinceCode), the same two
        /// values CheckMentalHealthIndicator uses besides the field key: referral source, admit
        /// method, ECT treatment, education, employment status and financial support.
        /// </summary>
        public abstract IStateResult SDS_ReferralSource
        (
            string mentalHealthFlag,
            string provinceCode
        );

        public abstract IStateResult SDS_AdmitMethod
        (
            string mentalHealthFlag,
            string provinceCode
        );

        /// <summary>
        /// SDS_LegalStatusChange and SDS_PreviousPsychiatricAdmit receive the patientServices
        /// column, the input CheckPatientServiceMentalHealth scans for service codes starting "64"
        /// or "65".
        /// </summary>
        public abstract IStateResult SDS_LegalStatusChange
        (
            string mentalHealthFlag,
            string provinceCode,
            string institutionType,
            List<IFieldEdit> patientServices
        );

        /// <summary>
        /// The AWOL, suicide and referred-to rules pair the mental health flag with the discharge
        /// disposition field instead of a province code.
        /// </summary>
        public abstract IStateResult SDS_AWOL
        (
            string mentalHealthFlag,
            IFieldEdit dischargeDisposition
        );

        public abstract IStateResult SDS_Suicide
        (
            string mentalHealthFlag,
            IFieldEdit dischargeDisposition
        );

        public abstract IStateResult SDS_PreviousPsychiatricAdmit
        (
            string mentalHealthFlag,
            string provinceCode,
            string institutionType,
            List<IFieldEdit> patientServices
        );

        public abstract IStateResult SDS_ReferredTo
        (
            string mentalHealthFlag,
            IFieldEdit dischargeDisposition
        );

        public abstract IStateResult SDS_ECTTreatment
        (
            string mentalHealthFlag,
            string provinceCode
        );

        /// <summary>
        /// The number of ECT treatments sees the ECT treatment field and its own field, plus the
        /// flag and institution type.
        /// </summary>
        public abstract IStateResult SDS_NumberECT
        (
            string mentalHealthFlag,
            IFieldEdit ectTreatment,
            string institutionType,
            IFieldEdit numberECTTreatment
        );

        public abstract IStateResult SDS_Education
        (
            string mentalHealthFlag,
            string provinceCode
        );

        public abstract IStateResult SDS_EmploymentStatus
        (
            string mentalHealthFlag,
            string provinceCode
        );

        public abstract IStateResult SDS_FinancialSupport
        (
            string mentalHealthFlag,
            string provinceCode
        );

        /// <summary>
        /// Project data rules take project numbers and the column being judged. The institution
        /// type parameter is spelled instutionType in these signatures. CheckProjectDataField maps
        /// the field keys of these columns to the security keys DataFieldStatus1 to
        /// DataFieldStatus24.
        /// </summary>
        public abstract void SDS_ProjectDataField1
        (
            IStateResults stateResults,
            int occurrenceNumber,
            string instutionType,
            IFieldEdit institutionNumber,
            List<IFieldEdit> projectNumbers,
            List<IFieldEdit> projectDataField1s
        );

        public abstract void SDS_ProjectDataField2
        (
            IStateResults stateResults,
            int occurrenceNumber,
            List<IFieldEdit> projectNumbers,
            List<IFieldEdit> projectDataField2s
        );

        public abstract void SDS_ProjectDataField3
        (
            IStateResults stateResults,
            int occurrenceNumber,
            List<IFieldEdit> projectNumbers,
            List<IFieldEdit> projectDataField3s
        );

        public abstract void SDS_ProjectDataField4
        (
            IStateResults stateResults,
            int occurrenceNumber,
            List<IFieldEdit> projectNumbers,
            List<IFieldEdit> projectDataField4s
        );

        public abstract void SDS_ProjectDataField5
        (
            IStateResults stateResults,
            int occurrenceNumber,
            List<IFieldEdit> projectNumbers,
            List<IFieldEdit> projectDataField5s
        );

        public abstract void SDS_ProjectDataField6
        (
            IStateResults stateResults,
            int occurrenceNumber,
            List<IFieldEdit> projectNumbers,
            List<IFieldEdit> projectDataField6s
        );

        /// <summary>
        /// Field 7 depends on the field 1 column. Fields 8 to 11 below each depend on the field 7
        /// column.
        /// </summary>
        public abstract void SDS_ProjectDataField7
        (
            IStateResults stateResults,
            int occurrenceNumber,
            string instutionType,
            IFieldEdit institutionNumber,
            List<IFieldEdit> projectNumbers,
            List<IFieldEdit> projectDataField7s,
            List<IFieldEdit> projectDataField1s
        );

        public abstract void SDS_ProjectDataField8
        (
            IStateResults stateResults,
            int occurrenceNumber,
            string instutionType,
            IFieldEdit institutionNumber,
            List<IFieldEdit> projectNumbers,
            List<IFieldEdit> projectDataField8s,
            List<IFieldEdit> projectDataField7s
        );

        public abstract void SDS_ProjectDataField9
        (
            IStateResults stateResults,
            int occurrenceNumber,
            string instutionType,
            IFieldEdit institutionNumber,
            List<IFieldEdit> projectNumbers,
            List<IFieldEdit> projectDataField9s,
            List<IFieldEdit> projectDataField7s
        );

        public abstract void SDS_ProjectDataField10
        (
            IStateResults stateResults,
            int occurrenceNumber,
            List<IFieldEdit> projectNumbers,
            List<IFieldEdit> projectDataField10s,
            List<IFieldEdit> projectDataField7s
        );

        public abstract void SDS_ProjectDataField11
        (
            IStateResults stateResults,
            int occurrenceNumber,
            List<IFieldEdit> projectNumbers,
            List<IFieldEdit> projectDataField11s,
            List<IFieldEdit> projectDataField7s
        );

        /// <summary>
        /// Field 12 depends on field 11, and field 13 on both 11 and 12, forming a chain through
        /// these columns.
        /// </summary>
        public abstract void SDS_ProjectDataField12
        (
            IStateResults stateResults,
            int occurrenceNumber,
            List<IFieldEdit> projectNumbers,
            List<IFieldEdit> projectDataField12s,
            List<IFieldEdit> projectDataField11s
        );

        public abstract void SDS_ProjectDataField13
        (
            IStateResults stateResults,
            int occurrenceNumber,
            List<IFieldEdit> projectNumbers,
            List<IFieldEdit> projectDataField13s,
            List<IFieldEdit> projectDataField11s,
            List<IFieldEdit> projectDataField12s
        );

        /// <summary>
        /// Fields 14 and 15 take the same fifteen inputs: both strings and fields, plus the columns
        /// 11, 14 to 17, 21 to 24 and 12.
        /// </summary>
        public abstract void SDS_ProjectDataField14
        (
            IStateResults stateResults,
            int occurrenceNumber,
            string instutionType,
            IFieldEdit institutionNumber,
            List<IFieldEdit> projectNumbers,
            List<IFieldEdit> projectDataField11s,
            List<IFieldEdit> projectDataField14s,
            List<IFieldEdit> projectDataField15s,
            List<IFieldEdit> projectDataField16s,
            List<IFieldEdit> projectDataField17s,
            List<IFieldEdit> projectDataField21s,
            List<IFieldEdit> projectDataField22s,
            List<IFieldEdit> projectDataField23s,
            List<IFieldEdit> projectDataField24s,
            List<IFieldEdit> projectDataField12s
        );

        public abstract void SDS_ProjectDataField15
        (
            IStateResults stateResults,
            int occurrenceNumber,
            string instutionType,
            IFieldEdit institutionNumber,
            List<IFieldEdit> projectNumbers,
            List<IFieldEdit> projectDataField11s,
            List<IFieldEdit> projectDataField14s,
            List<IFieldEdit> projectDataField15s,
            List<IFieldEdit> projectDataField16s,
            List<IFieldEdit> projectDataField17s,
            List<IFieldEdit> projectDataField21s,
            List<IFieldEdit> projectDataField22s,
            List<IFieldEdit> projectDataField23s,
            List<IFieldEdit> projectDataField24s,
            List<IFieldEdit> projectDataField12s
        );

        /// <summary>
        /// Fields 16 and 17 put institutionNumber before instutionType, the reverse of fields 14
        /// and 15. Because one is a field and the other a string, a positional call written for the
        /// other order will not compile.
        /// </summary>
        public abstract void SDS_ProjectDataField16
        (
            IStateResults stateResults,
            int occurrenceNumber,
            IFieldEdit institutionNumber,
            string instutionType,
            List<IFieldEdit> projectNumbers,
            List<IFieldEdit> projectDataField14s,
            List<IFieldEdit> projectDataField15s,
            List<IFieldEdit> projectDataField16s,
            List<IFieldEdit> projectDataField17s,
            List<IFieldEdit> projectDataField21s,
            List<IFieldEdit> projectDataField22s,
            List<IFieldEdit> projectDataField23s,
            List<IFieldEdit> projectDataField24s,
            List<IFieldEdit> projectDataField12s
        );

        /// <summary>
        /// Field 17 drops the 11 and 12 columns that field 16 receives. Fields 21 to 24 below take
        /// this same set of eight columns with instutionType first.
        /// </summary>
        public abstract void SDS_ProjectDataField17
        (
            IStateResults stateResults,
            int occurrenceNumber,
            IFieldEdit institutionNumber,
            string instutionType,
            List<IFieldEdit> projectNumbers,
            List<IFieldEdit> projectDataField14s,
            List<IFieldEdit> projectDataField15s,
            List<IFieldEdit> projectDataField16s,
            List<IFieldEdit> projectDataField17s,
            List<IFieldEdit> projectDataField21s,
            List<IFieldEdit> projectDataField22s,
            List<IFieldEdit> projectDataField23s,
            List<IFieldEdit> projectDataField24s
        );

        /// <summary>
        /// Fields 18, 19 and 20 each depend on the 16 and 17 columns plus their own, and take no
        /// institution type.
        /// </summary>
        public abstract void SDS_ProjectDataField18
        (
            IStateResults stateResults,
            int occurrenceNumber,
            IFieldEdit institutionNumber,
            List<IFieldEdit> projectNumbers,
            List<IFieldEdit> projectDataField16s,
            List<IFieldEdit> projectDataField18s,
            List<IFieldEdit> projectDataField17s
        );

        public abstract void SDS_ProjectDataField19
        (
            IStateResults stateResults,
            int occurrenceNumber,
            IFieldEdit institutionNumber,
            List<IFieldEdit> projectNumbers,
            List<IFieldEdit> projectDataField16s,
            List<IFieldEdit> projectDataField19s,
            List<IFieldEdit> projectDataField17s
        );

        public abstract void SDS_ProjectDataField20
        (
            IStateResults stateResults,
            int occurrenceNumber,
            IFieldEdit institutionNumber,
            List<IFieldEdit> projectNumbers,
            List<IFieldEdit> projectDataField16s,
            List<IFieldEdit> projectDataField20s,
            List<IFieldEdit> projectDataField17s
        );

        public abstract void SDS_ProjectDataField21
        (
            IStateResults stateResults,
            int occurrenceNumber,
            string instutionType,
            IFieldEdit institutionNumber,
            List<IFieldEdit> projectNumbers,
            List<IFieldEdit> projectDataField14s,
            List<IFieldEdit> projectDataField15s,
            List<IFieldEdit> projectDataField16s,
            List<IFieldEdit> projectDataField17s,
            List<IFieldEdit> projectDataField21s,
            List<IFieldEdit> projectDataField22s,
            List<IFieldEdit> projectDataField23s,
            List<IFieldEdit> projectDataField24s
        );

        public abstract void SDS_ProjectDataField22
        (
            IStateResults stateResults,
            int occurrenceNumber,
            string instutionType,
            IFieldEdit institutionNumber,
            List<IFieldEdit> projectNumbers,
            List<IFieldEdit> projectDataField14s,
            List<IFieldEdit> projectDataField15s,
            List<IFieldEdit> projectDataField16s,
            List<IFieldEdit> projectDataField17s,
            List<IFieldEdit> projectDataField21s,
            List<IFieldEdit> projectDataField22s,
            List<IFieldEdit> projectDataField23s,
            List<IFieldEdit> projectDataField24s
        );

        public abstract void SDS_ProjectDataField23
        (
            IStateResults stateResults,
            int occurrenceNumber,
            string instutionType,
            IFieldEdit institutionNumber,
            List<IFieldEdit> projectNumbers,
            List<IFieldEdit> projectDataField14s,
            List<IFieldEdit> projectDataField15s,
            List<IFieldEdit> projectDataField16s,
            List<IFieldEdit> projectDataField17s,
            List<IFieldEdit> projectDataField21s,
            List<IFieldEdit> projectDataField22s,
            List<IFieldEdit> projectDataField23s,
            List<IFieldEdit> projectDataField24s
        );

        public abstract void SDS_ProjectDataField24
        (
            IStateResults stateResults,
            int occurrenceNumber,
            string instutionType,
            IFieldEdit institutionNumber,
            List<IFieldEdit> projectNumbers,
            List<IFieldEdit> projectDataField14s,
            List<IFieldEdit> projectDataField15s,
            List<IFieldEdit> projectDataField16s,
            List<IFieldEdit> projectDataField17s,
            List<IFieldEdit> projectDataField21s,
            List<IFieldEdit> projectDataField22s,
            List<IFieldEdit> projectDataField23s,
            List<IFieldEdit> projectDataField24s
        );

        /// <summary>
        /// The transfusion indicator uses institution type, number and admit category. These are
        /// the same three inputs CheckBloodFields uses to choose between an error and no status.
        /// </summary>
        public abstract IStateResult SDS_TransfusionIndicator
        (
            string institutionType,
            IFieldEdit institutionNumber,
            IFieldEdit admitCategory
        );

        /// <summary>
        /// Each of these product rules takes eighteen parameters in the order CheckBloodFields
        /// expects after its fieldKey argument. All but the first are IFieldEdit, so a swapped
        /// argument still compiles.
        /// </summary>
        public abstract IStateResult SDS_RedBloodCell
        (
            string institutionType,
            IFieldEdit institutionNumber,
            IFieldEdit admitCategory,
            IFieldEdit transfusionIndicator,
            IFieldEdit redCell,
            IFieldEdit platelets,
            IFieldEdit plasma,
            IFieldEdit albumin,
            IFieldEdit otherBlood,
            IFieldEdit cryoprecipitatePlasma,
            IFieldEdit cryosupernatantPlasma,
            IFieldEdit iVIG_SCIG,
            IFieldEdit pCC,
            IFieldEdit FEIBA,
            IFieldEdit antithrombinIII,
            IFieldEdit fibrinogen,
            IFieldEdit c1Inhibitor,
            IFieldEdit proteinC_OtherFactors
        );

        /// <summary>
        /// The typed, units and cross-match rules for each product take only that product's own
        /// field.
        /// </summary>
        public abstract IStateResult SDS_RedCellTyped
        (
            IFieldEdit redCell
        );

        public abstract IStateResult SDS_RedCellUnits
        (
            IFieldEdit redCell
        );

        public abstract IStateResult SDS_RedCellXMatch
        (
            IFieldEdit redCell
        );

        public abstract IStateResult SDS_Platelets
        (
        string institutionType,
        IFieldEdit institutionNumber,
        IFieldEdit admitCategory,
        IFieldEdit transfusionIndicator,
        IFieldEdit redCell,
        IFieldEdit platelets,
        IFieldEdit plasma,
        IFieldEdit albumin,
        IFieldEdit otherBlood,
        IFieldEdit cryoprecipitatePlasma,
        IFieldEdit cryosupernatantPlasma,
        IFieldEdit iVIG_SCIG,
        IFieldEdit pCC,
        IFieldEdit FEIBA,
        IFieldEdit antithrombinIII,
        IFieldEdit fibrinogen,
        IFieldEdit c1Inhibitor,
        IFieldEdit proteinC_OtherFactors
        );

        public abstract IStateResult SDS_PlateletsTyped
        (
            IFieldEdit platelets
        );

        public abstract IStateResult SDS_PlateletsUnits
        (
            IFieldEdit platelets
        );

        public abstract IStateResult SDS_PlateletsXMatch
        (
            IFieldEdit platelets
        );

        public abstract IStateResult SDS_Plasma
        (
            string institutionType,
            IFieldEdit institutionNumber,
            IFieldEdit admitCategory,
            IFieldEdit transfusionIndicator,
            IFieldEdit redCell,
            IFieldEdit platelets,
            IFieldEdit plasma,
            IFieldEdit albumin,
            IFieldEdit otherBlood,
            IFieldEdit cryoprecipitatePlasma,
            IFieldEdit cryosupernatantPlasma,
            IFieldEdit iVIG_SCIG,
            IFieldEdit pCC,
            IFieldEdit FEIBA,
            IFieldEdit antithrombinIII,
            IFieldEdit fibrinogen,
            IFieldEdit c1Inhibitor,
            IFieldEdit proteinC_OtherFactors
        );

        public abstract IStateResult SDS_PlasmaTyped
        (
            IFieldEdit plasma
        );

        public abstract IStateResult SDS_PlasmaUnits
        (
            IFieldEdit plasma
        );

        public abstract IStateResult SDS_PlasmaXMatch
        (
            IFieldEdit plasma
        );

        public abstract IStateResult SDS_Albumin
        (
            string institutionType,
            IFieldEdit institutionNumber,
            IFieldEdit admitCategory,
            IFieldEdit transfusionIndicator,
            IFieldEdit redCell,
            IFieldEdit platelets,
            IFieldEdit plasma,
            IFieldEdit albumin,
            IFieldEdit otherBlood,
            IFieldEdit cryoprecipitatePlasma,
            IFieldEdit cryosupernatantPlasma,
            IFieldEdit iVIG_SCIG,
            IFieldEdit pCC,
            IFieldEdit FEIBA,
            IFieldEdit antithrombinIII,
            IFieldEdit fibrinogen,
            IFieldEdit c1Inhibitor,
            IFieldEdit proteinC_OtherFactors
        );

        public abstract IStateResult SDS_AlbuminTyped
        (
            IFieldEdit albumin
        );

        public abstract IStateResult SDS_AlbuminUnits
        (
            IFieldEdit albumin
        );

        public abstract IStateResult SDS_AlbuminXMatch
        (
            IFieldEdit albumin
        );

        public abstract IStateResult SDS_OtherBlood
        (
            string institutionType,
            IFieldEdit institutionNumber,
            IFieldEdit admitCategory,
            IFieldEdit transfusionIndicator,
            IFieldEdit redCell,
            IFieldEdit platelets,
            IFieldEdit plasma,
            IFieldEdit albumin,
            IFieldEdit otherBlood,
            IFieldEdit cryoprecipitatePlasma,
            IFieldEdit cryosupernatantPlasma,
            IFieldEdit iVIG_SCIG,
            IFieldEdit pCC,
            IFieldEdit FEIBA,
            IFieldEdit antithrombinIII,
            IFieldEdit fibrinogen,
            IFieldEdit c1Inhibitor,
            IFieldEdit proteinC_OtherFactors
        );

        public abstract IStateResult SDS_OtherBloodTyped
        (
            IFieldEdit otherBlood
        );

        public abstract IStateResult SDS_OtherBloodUnits
        (
            IFieldEdit otherBlood
        );

        public abstract IStateResult SDS_OtherBloodXMatch
        (
            IFieldEdit otherBlood
        );

        /// <summary>
        /// Autotransfusion depends on the institution number and the transfusion indicator field.
        /// </summary>
        public abstract IStateResult SDS_AutoTransfusion
        (
            IFieldEdit institutionNumber,
            IFieldEdit transfusionIndicator
        );

        /// <summary>
        /// The previous-pregnancy rules share eight inputs. Besides reproductiveCare and
        /// provinceCode they take the five prior-outcome fields and gestational age.
        /// </summary>
        public abstract IStateResult SDS_PrevTermDelivery
        (
            string reproductiveCare,
            string provinceCode,
            IFieldEdit previousTerm,
            IFieldEdit previousPreTerm,
            IFieldEdit previousSpontaneous,
            IFieldEdit previousTherapeutic,
            IFieldEdit previousLiveBirth,
            IFieldEdit gestationalAge
        );

        public abstract IStateResult SDS_PrevPreTermDelivery
        (
            string reproductiveCare,
            string provinceCode,
            IFieldEdit previousTerm,
            IFieldEdit previousPreTerm,
            IFieldEdit previousSpontaneous,
            IFieldEdit previousTherapeutic,
            IFieldEdit previousLiveBirth,
            IFieldEdit gestationalAge
        );

        public abstract IStateResult SDS_PrevSpontAbortions
        (
            string reproductiveCare,
            string provinceCode,
            IFieldEdit previousTerm,
            IFieldEdit previousPreTerm,
            IFieldEdit previousSpontaneous,
            IFieldEdit previousTherapeutic,
            IFieldEdit previousLiveBirth,
            IFieldEdit gestationalAge
        );

        public abstract IStateResult SDS_PrevTherAbortions
        (
            string reproductiveCare,
            string provinceCode,
            IFieldEdit previousTerm,
            IFieldEdit previousPreTerm,
            IFieldEdit previousSpontaneous,
            IFieldEdit previousTherapeutic,
            IFieldEdit previousLiveBirth,
            IFieldEdit gestationalAge
        );

        /// <summary>
        /// Live births omit gestationalAge, leaving the five fields CheckReprodFieldsObs tests.
        /// </summary>
        public abstract IStateResult SDS_PrevLiveBirths
        (
            string reproductiveCare,
            string provinceCode,
            IFieldEdit previousTerm,
            IFieldEdit previousPreTerm,
            IFieldEdit previousSpontaneous,
            IFieldEdit previousTherapeutic,
            IFieldEdit previousLiveBirth
        );

        /// <summary>
        /// Gestational age omits previousLiveBirth and keeps gestationalAge, the five fields
        /// CheckReprodfieldsTA tests. A second overload below adds diagnosisCodes, and the argument
        /// count picks which one is called.
        /// </summary>
        public abstract IStateResult SDS_GestationalAge
        (
            string reproductiveCare,
            string provinceCode,
            IFieldEdit previousTerm,
            IFieldEdit previousPreTerm,
            IFieldEdit previousSpontaneous,
            IFieldEdit previousTherapeutic,
            IFieldEdit gestationalAge
        );

        /// <summary>
        /// Delivery date receives the patient services column, the input
        /// CheckPatientServiceObsDelivery scans for service codes starting "51".
        /// </summary>
        public abstract IStateResult SDS_DeliveryDate
        (
            string reproductiveCare,
            string provinceCode,
            List<IFieldEdit> patientServices
        );

        public abstract IStateResult SDS_DeliveryTime
        (
            string reproductiveCare,
            string provinceCode
        );

        /// <summary>
        /// Last menses date can follow the gestational age field.
        /// </summary>
        public abstract IStateResult SDS_LastMensesDate
        (
            string reproductiveCare,
            IFieldEdit gestationalAge
        );

        public abstract IStateResult SDS_BreastFeedingDischarge
        (
            string reproductiveCare,
            string provinceCode
        );

        /// <summary>
        /// The operating room, sterilization, complication and comment rules depend only on the
        /// reproductive care string.
        /// </summary>
        public abstract IStateResult SDS_InitialOR(string reproductiveCare);

        public abstract IStateResult SDS_SubsequentOR
        (
            string reproductiveCare
        );

        public abstract IStateResult SDS_Sterilization(string reproductiveCare);

        public abstract IStateResult SDS_Complication1(string reproductiveCare);

        public abstract IStateResult SDS_Complication2(string reproductiveCare);

        public abstract IStateResult SDS_Complication3(string reproductiveCare);

        public abstract IStateResult SDS_ReprodComments(string reproductiveCare);

        /// <summary>
        /// Labour length receives delivery and first-stage dates and times as fields, the two
        /// date-time endpoints a span in hours would need.
        /// </summary>
        public abstract IStateResult SDS_LaborLOSHours
        (
            string reproductiveCare,
            IFieldEdit deliveryDate,
            IFieldEdit deliveryTime,
            IFieldEdit firstStageDate,
            IFieldEdit firstStageTime
        );

        /// <summary>
        /// The autopsy and coroner rules share entry code, admission category and discharge
        /// disposition.
        /// </summary>
        public abstract IStateResult SDS_AutopsyPerformed
        (
            IFieldEdit entryCode,
            IFieldEdit admissionCategory,
            IFieldEdit dischargeDisposition
        );

        public abstract IStateResult SDS_CoronerCase
        (
            IFieldEdit entryCode,
            IFieldEdit admissionCategory,
            IFieldEdit dischargeDisposition
        );

        /// <summary>
        /// The death rules all depend on discharge disposition. The special care unit and operating
        /// room variants also take the unit number and the main intervention line.
        /// </summary>
        public abstract IStateResult SDS_DeathInSCU
        (
            IFieldEdit dischargeDisposition,
            IFieldEdit scuNumber
        );

        public abstract IStateResult SDS_DeathInOR
        (
            IFieldEdit dischargeDisposition,
            IFieldEdit mainInterventionLine
        );

        public abstract IStateResult SDS_DeathLessTwoPO
        (
            IFieldEdit dischargeDisposition
        );

        public abstract IStateResult SDS_DeathTwoTenPO
        (
            IFieldEdit dischargeDisposition
        );

        public abstract IStateResult SDS_DeathGreaterTenPO
        (
            IFieldEdit dischargeDisposition
        );

        public abstract IStateResult SDS_DeathAfterAdmit
        (
            IFieldEdit dischargeDisposition
        );

        public abstract IStateResult SDS_TraumaDeath
        (
            IFieldEdit dischargeDisposition
        );

        public abstract IStateResult SDS_PregnancyDeath
        (
            IFieldEdit dischargeDisposition
        );

        public abstract IStateResult SDS_OtherDeath
        (
            IFieldEdit dischargeDisposition
        );

        /// <summary>
        /// Length of stay in days takes no inputs.
        /// </summary>
        public abstract IStateResult SDS_LOSDays();

        /// <summary>
        /// Completeness is judged from an isValid field supplied by the caller.
        /// </summary>
        public abstract IStateResult SDS_IsComplete(IFieldEdit isValid);

        /// <summary>
        /// The nineteen basic-option rules share one signature and receive the core controller and
        /// the module element instead of field values.
        /// </summary>
        public abstract IStateResult SDS_BasicOption1(
            ICoreController coreController,
            IModuleElement moduleElement);

        public abstract IStateResult SDS_BasicOption2(
            ICoreController coreController,
            IModuleElement moduleElement);

        public abstract IStateResult SDS_BasicOption3(
            ICoreController coreController,
            IModuleElement moduleElement);

        public abstract IStateResult SDS_BasicOption4(
            ICoreController coreController,
            IModuleElement moduleElement);

        public abstract IStateResult SDS_BasicOption5(
            ICoreController coreController,
            IModuleElement moduleElement);

        public abstract IStateResult SDS_BasicOption6(
            ICoreController coreController,
            IModuleElement moduleElement);

        public abstract IStateResult SDS_BasicOption7(
            ICoreController coreController,
            IModuleElement moduleElement);

        public abstract IStateResult SDS_BasicOption8(
            ICoreController coreController,
            IModuleElement moduleElement);

        public abstract IStateResult SDS_BasicOption9(
            ICoreController coreController,
            IModuleElement moduleElement);

        public abstract IStateResult SDS_BasicOption10(
            ICoreController coreController,
            IModuleElement moduleElement);

        public abstract IStateResult SDS_BasicOption11(
            ICoreController coreController,
            IModuleElement moduleElement);

        public abstract IStateResult SDS_BasicOption12(
            ICoreController coreController,
            IModuleElement moduleElement);

        public abstract IStateResult SDS_BasicOption13(
            ICoreController coreController,
            IModuleElement moduleElement);

        public abstract IStateResult SDS_BasicOption14(
            ICoreController coreController,
            IModuleElement moduleElement);

        public abstract IStateResult SDS_BasicOption15(
            ICoreController coreController,
            IModuleElement moduleElement);

        public abstract IStateResult SDS_BasicOption16(
            ICoreController coreController,
            IModuleElement moduleElement);

        public abstract IStateResult SDS_BasicOption17(
            ICoreController coreController,
            IModuleElement moduleElement);

        public abstract IStateResult SDS_BasicOption18(
            ICoreController coreController,
            IModuleElement moduleElement);

        public abstract IStateResult SDS_BasicOption19(
            ICoreController coreController,
            IModuleElement moduleElement);

        /// <summary>
        /// Same inputs as SDS_Weight, kept as a separate rule.
        /// </summary>
        public abstract IStateResult SDS_WeightKg
        (
            int ageDays,
            IFieldEdit institutionNumber,
            IFieldEdit entryCode,
            IFieldEdit birthDate
        );

        /// <summary>
        /// Height is evaluated from its own field only.
        /// </summary>
        public abstract IStateResult SDS_Height
        (
            IFieldEdit height
        );

        /// <summary>
        /// The joint identifier and revision reason rules depend on each other's columns. Each
        /// takes a cjrrInstitutionFlag string along with intervention codes, status attributes and
        /// out-of-hospital indicators. Only the joint identifier rule also receives the institution
        /// number.
        /// </summary>
        public abstract void SDS_IntervJointIdentifier
        (
        IStateResults stateResults,
        int occurrenceNumber,
        string cjrrInstitutionFlag,
        IFieldEdit institutionNumber,
        List<IFieldEdit> interventionCodes,
        List<IFieldEdit> statusAttributes,
        List<IFieldEdit> oohIndicators,
        List<IFieldEdit> revisionReasons,
        List<IFieldEdit> intervJointIdentifiers
        );

        public abstract void SDS_IntervRevisionReason
        (
        IStateResults stateResults,
        int occurrenceNumber,
        string cjrrInstitutionFlag,
        List<IFieldEdit> interventionCodes,
        List<IFieldEdit> statusAttributes,
        List<IFieldEdit> oohIndicators,
        List<IFieldEdit> revisionReasons,
        List<IFieldEdit> intervJointIdentifiers
        );

        /// <summary>
        /// The grid header state depends only on the flag string.
        /// </summary>
        public abstract IStateResult SDS_CJRR_GridHeader
        (
            string cjrrFlag
        );

        /// <summary>
        /// The nine product rules from here to SDS_ProteinC_OtherFactors cover the fields whose
        /// keys CheckBloodFields matches first. Any caller that passes one of these keys to that
        /// helper gets a disabled result, whatever the other values are. The parameter here is
        /// fEIBA, while the older rules above spell it FEIBA.
        /// </summary>
        public abstract IStateResult SDS_CryoprecipitatePlasma
        (
            string institutionType,
            IFieldEdit institutionNumber,
            IFieldEdit admitCategory,
            IFieldEdit transfusionIndicator,
            IFieldEdit redCell,
            IFieldEdit platelets,
            IFieldEdit plasma,
            IFieldEdit albumin,
            IFieldEdit otherBlood,
            IFieldEdit cryoprecipitatePlasma,
            IFieldEdit cryosupernatantPlasma,
            IFieldEdit iVIG_SCIG,
            IFieldEdit pCC,
            IFieldEdit fEIBA, 
            IFieldEdit antithrombinIII,
            IFieldEdit fibrinogen,
            IFieldEdit c1Inhibitor,
            IFieldEdit proteinC_OtherFactors
        );

        public abstract IStateResult SDS_CryosupernatantPlasma
        (
            string institutionType,
            IFieldEdit institutionNumber,
            IFieldEdit admitCategory,
            IFieldEdit transfusionIndicator,
            IFieldEdit redCell,
            IFieldEdit platelets,
            IFieldEdit plasma,
            IFieldEdit albumin,
            IFieldEdit otherBlood,
            IFieldEdit cryoprecipitatePlasma,
            IFieldEdit cryosupernatantPlasma,
            IFieldEdit iVIG_SCIG,
            IFieldEdit pCC,
            IFieldEdit fEIBA,
            IFieldEdit antithrombinIII,
            IFieldEdit fibrinogen,
            IFieldEdit c1Inhibitor,
            IFieldEdit proteinC_OtherFactors
        );

        public abstract IStateResult SDS_IVIG_SCIG
        (
            string institutionType,
            IFieldEdit institutionNumber,
            IFieldEdit admitCategory,
            IFieldEdit transfusionIndicator,
            IFieldEdit redCell,
            IFieldEdit platelets,
            IFieldEdit plasma,
            IFieldEdit albumin,
            IFieldEdit otherBlood,
            IFieldEdit cryoprecipitatePlasma,
            IFieldEdit cryosupernatantPlasma,
            IFieldEdit iVIG_SCIG,
            IFieldEdit pCC,
            IFieldEdit fEIBA,
            IFieldEdit antithrombinIII,
            IFieldEdit fibrinogen,
            IFieldEdit c1Inhibitor,
            IFieldEdit proteinC_OtherFactors
        );

        public abstract IStateResult SDS_Fibrinogen
        (
            string institutionType,
            IFieldEdit institutionNumber,
            IFieldEdit admitCategory,
            IFieldEdit transfusionIndicator,
            IFieldEdit redCell,
            IFieldEdit platelets,
            IFieldEdit plasma,
            IFieldEdit albumin,
            IFieldEdit otherBlood,
            IFieldEdit cryoprecipitatePlasma,
            IFieldEdit cryosupernatantPlasma,
            IFieldEdit iVIG_SCIG,
            IFieldEdit pCC,
            IFieldEdit fEIBA,
            IFieldEdit antithrombinIII,
            IFieldEdit fibrinogen,
            IFieldEdit c1Inhibitor,
            IFieldEdit proteinC_OtherFactors
        );

        public abstract IStateResult SDS_PCC
        (
            string institutionType,
            IFieldEdit institutionNumber,
            IFieldEdit admitCategory,
            IFieldEdit transfusionIndicator,
            IFieldEdit redCell,
            IFieldEdit platelets,
            IFieldEdit plasma,
            IFieldEdit albumin,
            IFieldEdit otherBlood,
            IFieldEdit cryoprecipitatePlasma,
            IFieldEdit cryosupernatantPlasma,
            IFieldEdit iVIG_SCIG,
            IFieldEdit pCC,
            IFieldEdit fEIBA,
            IFieldEdit antithrombinIII,
            IFieldEdit fibrinogen,
            IFieldEdit c1Inhibitor,
            IFieldEdit proteinC_OtherFactors
        );

        public abstract IStateResult SDS_FEIBA
        (
            string institutionType,
            IFieldEdit institutionNumber,
            IFieldEdit admitCategory,
            IFieldEdit transfusionIndicator,
            IFieldEdit redCell,
            IFieldEdit platelets,
            IFieldEdit plasma,
            IFieldEdit albumin,
            IFieldEdit otherBlood,
            IFieldEdit cryoprecipitatePlasma,
            IFieldEdit cryosupernatantPlasma,
            IFieldEdit iVIG_SCIG,
            IFieldEdit pCC,
            IFieldEdit fEIBA,
            IFieldEdit antithrombinIII,
            IFieldEdit fibrinogen,
            IFieldEdit c1Inhibitor,
            IFieldEdit proteinC_OtherFactors
        );

        public abstract IStateResult SDS_AntithrombinIII
        (
            string institutionType,
            IFieldEdit institutionNumber,
            IFieldEdit admitCategory,
            IFieldEdit transfusionIndicator,
            IFieldEdit redCell,
            IFieldEdit platelets,
            IFieldEdit plasma,
            IFieldEdit albumin,
            IFieldEdit otherBlood,
            IFieldEdit cryoprecipitatePlasma,
            IFieldEdit cryosupernatantPlasma,
            IFieldEdit iVIG_SCIG,
            IFieldEdit pCC,
            IFieldEdit fEIBA,
            IFieldEdit antithrombinIII,
            IFieldEdit fibrinogen,
            IFieldEdit c1Inhibitor,
            IFieldEdit proteinC_OtherFactors
        );

        public abstract IStateResult SDS_C1Inhibitor
        (
            string institutionType,
            IFieldEdit institutionNumber,
            IFieldEdit admitCategory,
            IFieldEdit transfusionIndicator,
            IFieldEdit redCell,
            IFieldEdit platelets,
            IFieldEdit plasma,
            IFieldEdit albumin,
            IFieldEdit otherBlood,
            IFieldEdit cryoprecipitatePlasma,
            IFieldEdit cryosupernatantPlasma,
            IFieldEdit iVIG_SCIG,
            IFieldEdit pCC,
            IFieldEdit fEIBA,
            IFieldEdit antithrombinIII,
            IFieldEdit fibrinogen,
            IFieldEdit c1Inhibitor,
            IFieldEdit proteinC_OtherFactors
        );

        public abstract IStateResult SDS_ProteinC_OtherFactors
        (
            string institutionType,
            IFieldEdit institutionNumber,
            IFieldEdit admitCategory,
            IFieldEdit transfusionIndicator,
            IFieldEdit redCell,
            IFieldEdit platelets,
            IFieldEdit plasma,
            IFieldEdit albumin,
            IFieldEdit otherBlood,
            IFieldEdit cryoprecipitatePlasma,
            IFieldEdit cryosupernatantPlasma,
            IFieldEdit iVIG_SCIG,
            IFieldEdit pCC,
            IFieldEdit fEIBA,
            IFieldEdit antithrombinIII,
            IFieldEdit fibrinogen,
            IFieldEdit c1Inhibitor,
            IFieldEdit proteinC_OtherFactors
        );

        /// <summary>
        /// The legal-status rules take institution type and the patient services column, plus their
        /// own field.
        /// </summary>
        public abstract IStateResult SDS_MHLegalStatusUponArrivalToED
        (
            string institutionType,
            List<IFieldEdit> patientServices,
            IFieldEdit entryCode,
            IFieldEdit mhLegalStatusUponArrivalToED
        );

        public abstract IStateResult SDS_MHLegalStatusAtAdmission
        (
            string institutionType,
            List<IFieldEdit> patientServices,
            IFieldEdit mhLegalStatusAtAdmission
        );

        public abstract IStateResult SDS_MHTypeOfRestraint01
        (
            string institutionType,
            List<IFieldEdit> patientServices,
            IFieldEdit mhTypeOfRestraint01
        );

        /// <summary>
        /// Each restraint type from 02 on receives the preceding frequency field. For 03 and 04 the
        /// second field is a frequency too, not the type being judged.
        /// </summary>
        public abstract IStateResult SDS_MHTypeOfRestraint02
        (
            string institutionType,
            List<IFieldEdit> patientServices,
            IFieldEdit mhFrequencyOfRestraint01,
            IFieldEdit mhTypeOfRestraint02
        );

        public abstract IStateResult SDS_MHTypeOfRestraint03
        (
            string institutionType,
            List<IFieldEdit> patientServices,
            IFieldEdit MHFrequencyOfRestraint02,
            IFieldEdit MHFrequencyOfRestraint03
        );

        public abstract IStateResult SDS_MHTypeOfRestraint04
        (
            string institutionType,
            List<IFieldEdit> patientServices,
            IFieldEdit MHFrequencyOfRestraint03,
            IFieldEdit MHFrequencyOfRestraint04
        );

        /// <summary>
        /// Each restraint frequency rule receives the type with the same number and its own
        /// frequency field.
        /// </summary>
        public abstract IStateResult SDS_MHFrequencyOfRestraint01
        (
            string institutionType,
            List<IFieldEdit> patientServices,
            IFieldEdit mhTypeOfRestraint01,
            IFieldEdit mhFrequencyOfRestraint01
        );

        public abstract IStateResult SDS_MHFrequencyOfRestraint02
        (
            string institutionType,
            List<IFieldEdit> patientServices,
            IFieldEdit mhTypeOfRestraint02,
            IFieldEdit mhFrequencyOfRestraint02
        );

        public abstract IStateResult SDS_MHFrequencyOfRestraint03
        (
            string institutionType,
            List<IFieldEdit> patientServices,
            IFieldEdit mhTypeOfRestraint03,
            IFieldEdit mhFrequencyOfRestraint03
        );

        public abstract IStateResult SDS_MHFrequencyOfRestraint04
        (
            string institutionType,
            List<IFieldEdit> patientServices,
            IFieldEdit mhTypeOfRestraint04,
            IFieldEdit mhFrequencyOfRestraint04
        );

        /// <summary>
        /// The institution-from and institution-to type rules take no inputs.
        /// </summary>
        public abstract IStateResult SDS_InstitutionFromType();

        public abstract IStateResult SDS_InstitutionToType();

        /// <summary>
        /// Overload of SDS_GestationalAge that also receives diagnosisCodes. Both overloads are
        /// abstract, so a derived class must implement each one separately.
        /// </summary>
        public abstract IStateResult SDS_GestationalAge(
            string reproductiveCare,
            string provinceCode,
            IFieldEdit previousTerm,
            IFieldEdit previousPreTerm,
            IFieldEdit previousSpontaneous,
            IFieldEdit previousTherapeutic,
            IFieldEdit gestationalAge,
            List<IFieldEdit> diagnosisCodes
        );

        /// <summary>
        /// Identity and group rules receive the whole module rather than individual fields.
        /// </summary>
        public abstract IStateResult SDS_IndigenousIdentity(IModule module);

        public abstract IStateResult SDS_RacializedGroups(IModule module);

        /// <summary>
        /// Classifies a chart into 0, 1 or 2 from institution type, entry code, admission category
        /// and diagnoses. Letter codes are compared after ToUpper, and code prefixes are compared
        /// through Left(n). Each diagnosis type is read at the code's OccurrenceNumber - 1, and
        /// only when that code's prefix already matched, because &amp;&amp; short-circuits.
        /// diagnosisCodes must be non-empty for non-"S" entries at type "1", since element 0 is
        /// read directly.
        /// </summary>
        protected virtual int CheckMaternalNewborn
        (
            string institutionType,
            IFieldEdit entryCode,
            IFieldEdit admissionCategory,
            List<IFieldEdit> diagnosisCodes,
            List<IFieldEdit> diagnosisTypes
        )
        {
            // Any institution type other than exactly "1", or an entry code of "S" in either case,
            // ends here with 0 before any diagnosis is read.
            if (institutionType != "1" ||
                entryCode.ValidateValue.ToUpper() == "S")
            {
                return 0;
            }
            else
            {
                // Entry "N" with a first diagnosis that is not P964 gives 1, for example entry "n"
                // with first code "Z380". An empty diagnosisCodes list makes this index throw.
                if (entryCode.ValidateValue.ToUpper() == "N" &&
                    diagnosisCodes[0].ValidateValue.ToUpper() != "P964")
                {
                    return 1;
                }
            }
            // Entry "N" reaches here only when the first code equals P964, because every other "N"
            // case returned 1 above. So this returns 0 for every remaining "N" entry, and all
            // later steps see a non-"N" entry code.
            if (entryCode.ValidateValue.ToUpper() == "N" &&
                diagnosisCodes[0].ValidateValue.ToUpper() == "P964")
            {
                return 0;
            }
            // hasZ37 marks a Z37 code outside Z371, Z374 and Z377 with a type in M, 1, 2, 3, W, X
            // or Y. hasZ37Type is set by an O04 code with a type in M, 1, 2, W, X or Y, a list
            // that leaves out "3".
            bool hasZ37             = false;
            bool hasZ37Type         = false;

            // This first pass only decides whether to return 1. Its flags are cleared before the
            // second pass.
            foreach (IFieldEdit diagnosisCode in diagnosisCodes)
            {
                // Example: a code whose Left(4) is "Z370" with type "M" sets hasZ37. "Z371" with
                // the same type does not, and neither does "Z370" with type "4".
                if (diagnosisCode.Left(3) == "Z37" &&
                    diagnosisCode.Left(4) != "Z371" &&
                    diagnosisCode.Left(4) != "Z374" &&
                    diagnosisCode.Left(4) != "Z377" &&
                    (diagnosisTypes[diagnosisCode.OccurrenceNumber - 1]
                        .ValidateValue.ToUpper() == "M" ||
                     diagnosisTypes[diagnosisCode.OccurrenceNumber - 1]
                        .ValidateValue.ToUpper() == "1" ||
                     diagnosisTypes[diagnosisCode.OccurrenceNumber - 1]
                        .ValidateValue.ToUpper() == "2" ||
                     diagnosisTypes[diagnosisCode.OccurrenceNumber - 1]
                        .ValidateValue.ToUpper() == "3" ||
                     diagnosisTypes[diagnosisCode.OccurrenceNumber - 1]
                        .ValidateValue.ToUpper() == "W" ||
                     diagnosisTypes[diagnosisCode.OccurrenceNumber - 1]
                        .ValidateValue.ToUpper() == "X" ||
                     diagnosisTypes[diagnosisCode.OccurrenceNumber - 1]
                        .ValidateValue.ToUpper() == "Y"))
                {
                    hasZ37 = true;
                }

                // Example: an O04 code of type "2" sets hasZ37Type, but the same code with type
                // "3" does not.
                if (diagnosisCode.Left(3) == "O04" &&
                    (diagnosisTypes[diagnosisCode.OccurrenceNumber - 1]
                        .ValidateValue.ToUpper() == "M" ||
                     diagnosisTypes[diagnosisCode.OccurrenceNumber - 1]
                        .ValidateValue.ToUpper() == "1" ||
                     diagnosisTypes[diagnosisCode.OccurrenceNumber - 1]
                        .ValidateValue.ToUpper() == "2" ||
                     diagnosisTypes[diagnosisCode.OccurrenceNumber - 1]
                        .ValidateValue.ToUpper() == "W" ||
                     diagnosisTypes[diagnosisCode.OccurrenceNumber - 1]
                        .ValidateValue.ToUpper() == "X" ||
                     diagnosisTypes[diagnosisCode.OccurrenceNumber - 1]
                        .ValidateValue.ToUpper() == "Y"))
                {
                    hasZ37Type = true;
                }
            }
            // A qualifying Z37 without a qualifying O04 gives 1. For example, entry "A" with codes
            // [Z370/M] returns 1 here.
            if (hasZ37 && !hasZ37Type)
            {
                return 1;
            }
            else
            {
                // The second pass re-reads the same lists with looser Z37 and Z37/3 tests.
                // has390Type is declared here but not read in the code shown.
                hasZ37          = false;
                hasZ37Type      = false;
                bool has390     = false;
                bool has390Type = false;
                bool hasZ37_3   = false;
                bool hasO04     = false;

                foreach (IFieldEdit diagnosisCode in diagnosisCodes)
                {
                    // Unlike the first pass, hasZ37 is now set by any Z37 code outside Z371, Z374
                    // and Z377, whatever its diagnosis type.
                    if (diagnosisCode.Left(3) == "Z37" &&
                        diagnosisCode.Left(4) != "Z371" &&
                        diagnosisCode.Left(4) != "Z374" &&
                        diagnosisCode.Left(4) != "Z377")
                    {
                        hasZ37 = true;
                    }

                    // Z390 counts only with a type in M, 1, 2, 3, W, X or Y, the same list the
                    // first pass used for Z37.
                    if (diagnosisCode.Left(4) == "Z390" &&
                        (diagnosisTypes[diagnosisCode.OccurrenceNumber - 1]
                            .ValidateValue.ToUpper() == "M" ||
                         diagnosisTypes[diagnosisCode.OccurrenceNumber - 1]
                            .ValidateValue.ToUpper() == "1" ||
                         diagnosisTypes[diagnosisCode.OccurrenceNumber - 1]
                            .ValidateValue.ToUpper() == "2" ||
                         diagnosisTypes[diagnosisCode.OccurrenceNumber - 1]
                            .ValidateValue.ToUpper() == "3" ||
                         diagnosisTypes[diagnosisCode.OccurrenceNumber - 1]
                            .ValidateValue.ToUpper() == "W" ||
                         diagnosisTypes[diagnosisCode.OccurrenceNumber - 1]
                            .ValidateValue.ToUpper() == "X" ||
                         diagnosisTypes[diagnosisCode.OccurrenceNumber - 1]
                            .ValidateValue.ToUpper() == "Y"))
                    {
                        has390 = true;
                    }

                    // hasZ37_3 ignores the Z371, Z374 and Z377 exclusions and needs diagnosis type
                    // "3" exactly.
                    if (diagnosisCode.Left(3) == "Z37" &&
                        diagnosisTypes[diagnosisCode.OccurrenceNumber - 1]
                            .ValidateValue.ToUpper() == "3")
                    {
                        hasZ37_3 = true;
                    }

                    // Same O04 test as the first pass, now recorded as hasO04 for the combined
                    // check below.
                    if (diagnosisCode.Left(3) == "O04" &&
                        (diagnosisTypes[diagnosisCode.OccurrenceNumber - 1]
                            .ValidateValue.ToUpper() == "M" ||
                         diagnosisTypes[diagnosisCode.OccurrenceNumber - 1]
                            .ValidateValue.ToUpper() == "1" ||
                         diagnosisTypes[diagnosisCode.OccurrenceNumber - 1]
                            .ValidateValue.ToUpper() == "2" ||
                         diagnosisTypes[diagnosisCode.OccurrenceNumber - 1]
                            .ValidateValue.ToUpper() == "W" ||
                         diagnosisTypes[diagnosisCode.OccurrenceNumber - 1]
                            .ValidateValue.ToUpper() == "X" ||
                         diagnosisTypes[diagnosisCode.OccurrenceNumber - 1]
                            .ValidateValue.ToUpper() == "Y"))
                    {
                        hasO04 = true;
                    }
                }
                // Returns 0 when there is no Z37 or Z390 and neither code is "N", or when a type-3
                // Z37 sits with a qualifying O04. Example: [O04x/M, Z370/3] skips the return of 1,
                // because the O04 sets hasZ37Type, and then returns 0 here through the second
                // clause.
                if ((!hasZ37 && !has390 &&
                    entryCode.ValidateValue.ToUpper() != "N" &&
                    admissionCategory.ValidateValue.ToUpper() != "N") ||
                    (hasZ37_3 && hasO04))
                {
                    return 0;
                }
            }
            // Everything else gives 2. Example: entry "A", admission "N", codes [I10/M]: no Z37 or
            // Z390, but admission is "N", and there is no Z37/3 and O04 pair, so the result is 2.
            return 2;
        }

        /// <summary>
        /// Returns true when at least one of the five prior-pregnancy fields holds any text. Length
        /// is checked rather than content, so a single space counts as filled.
        /// </summary>
        protected bool CheckReprodFieldsObs
        (
            IFieldEdit previousTerm,
            IFieldEdit previousPreTerm,
            IFieldEdit previousSpontaneous,
            IFieldEdit previousTherapeutic,
            IFieldEdit previousLiveBirth
        )
        {
            // The || chain stops at the first non-empty field. With only previousLiveBirth set to
            // "2", the first four tests fail and the fifth returns true.
            if (previousTerm.ValidateValue.Length        > 0 ||
                previousPreTerm.ValidateValue.Length     > 0 ||
                previousSpontaneous.ValidateValue.Length > 0 ||
                previousTherapeutic.ValidateValue.Length > 0 ||
                previousLiveBirth.ValidateValue.Length   > 0)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Same test as CheckReprodFieldsObs, with gestationalAge taking the place of
        /// previousLiveBirth.
        /// </summary>
        protected bool CheckReprodfieldsTA
        (
            IFieldEdit previousTerm,
            IFieldEdit previousPreTerm,
            IFieldEdit previousSpontaneous,
            IFieldEdit previousTherapeutic,
            IFieldEdit gestationalAge
        )
        {
            if (previousTerm.ValidateValue.Length        > 0 ||
                previousPreTerm.ValidateValue.Length     > 0 ||
                previousSpontaneous.ValidateValue.Length > 0 ||
                previousTherapeutic.ValidateValue.Length > 0 ||
                gestationalAge.ValidateValue.Length      > 0)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// True as soon as any patient service's first two characters from Left(2) equal "51". An
        /// empty list, or one with no such service, returns false.
        /// </summary>
        protected bool CheckPatientServiceObsDelivery
        (
            List<IFieldEdit> patientServices
        )
        {
            // The scan stops at the first match, so the order of services affects only how many
            // elements are read, not the answer.
            foreach (var patientService in patientServices)
            {
                if (patientService.Left(2) == "51")
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Builds the state for a mental health field from the flag and province code, using exact,
        /// case-sensitive string comparison. Flag "1" enables the field and adds a status unless
        /// the province is "MB". Flag "3" enables it with no status. Any other flag, including
        /// null, disables it.
        /// </summary>
        protected virtual IStateResult CheckMentalHealthIndicator
        (
            string fieldKey,
            string mentalHealthFlag,
            string provinceCode
        )
        {
            // This test must come before the plain flag "1" test. Otherwise an MB chart would fall
            // into the next branch and get SystemRequire. A province of "mb" in lower case does
            // not match and is treated like any other province.
            if (provinceCode == "MB" && mentalHealthFlag == "1")
            {
                return new cStateResult
                (
                    fieldKey,
                    (int)eFieldEnabled.Enable,
                    eFieldEnabled.Enable,
                    eFieldStatus.None,
                    false
                );
            }
            else if (mentalHealthFlag == "1")
            {
                // Flag "1" outside MB enables the field with status SystemRequire, the only branch
                // here that sets a status.
                return new cStateResult
                (
                    fieldKey,
                    (int)eFieldEnabled.Enable,
                    eFieldEnabled.Enable,
                    eFieldStatus.SystemRequire,
                    false
                );
            }
            
            else if (mentalHealthFlag == "3")
            {
                // Flag "3" enables the field with no status in every province.
                return new cStateResult
                (
                    fieldKey,
                    (int)eFieldEnabled.Enable,
                    eFieldEnabled.Enable,
                    eFieldStatus.None,
                    false
                );
            }

            // Fallback, for example flag "2" or an empty flag: the field is disabled. Here, and in
            // CheckBloodFields, the final true argument appears only on disabled results and false
            // only on enabled ones.
            return new cStateResult
            (
                fieldKey,
                (int)eFieldEnabled.Enable,
                eFieldEnabled.Disable,
                eFieldStatus.None,
                true
            );            
        }

        /// <summary>
        /// Decides the state of a blood product field identified by fieldKey. Nine product keys are
        /// disabled outright. The rest are disabled unless the transfusion indicator is "Y". When
        /// the indicator is "Y" but none of the five main products is "Y", institution number, type
        /// and admit category decide between CIHIError and no status.
        /// </summary>
        protected virtual IStateResult CheckBloodFields
        (
            string fieldKey,
            string institutionType,
            IFieldEdit institutionNumber,
            IFieldEdit admitCategory,
            IFieldEdit transfusionIndicator,
            IFieldEdit redCell,
            IFieldEdit platelets,
            IFieldEdit plasma,
            IFieldEdit albumin,
            IFieldEdit otherBlood,
            IFieldEdit cryoprecipitatePlasma,
            IFieldEdit cryosupernatantPlasma,
            IFieldEdit iVIG_SCIG,
            IFieldEdit pCC,
            IFieldEdit fEIBA,
            IFieldEdit antithrombinIII,
            IFieldEdit fibrinogen,
            IFieldEdit c1Inhibitor,
            IFieldEdit proteinC_OtherFactors
        )
        {
            // Compares fieldKey with the FieldKey of the nine newer product fields only. The red
            // cell, platelets, plasma, albumin and other blood keys never match here and go on to
            // the indicator test.
            if (cryoprecipitatePlasma.FieldKey     == fieldKey ||
                cryosupernatantPlasma.FieldKey     == fieldKey ||
                iVIG_SCIG.FieldKey                 == fieldKey ||
                pCC.FieldKey                       == fieldKey ||
                fEIBA.FieldKey                     == fieldKey ||
                antithrombinIII.FieldKey           == fieldKey ||
                fibrinogen.FieldKey                == fieldKey ||
                c1Inhibitor.FieldKey               == fieldKey ||
                proteinC_OtherFactors.FieldKey     == fieldKey)
            {
                return new cStateResult
                (
                    fieldKey,
                    (int)eFieldEnabled.Enable,
                    eFieldEnabled.Disable,
                    eFieldStatus.None,
                    true
                );
            }
            // Any indicator value other than "Y" in either case, including an empty one, disables
            // the field.
            if (transfusionIndicator.ValidateValue.ToUpper() != "Y")
            {
                return new cStateResult
                (
                    fieldKey,
                    (int)eFieldEnabled.Enable,
                    eFieldEnabled.Disable,
                    eFieldStatus.None,
                    true
                );
            }
            else
            {
                // Reached only when the indicator is "Y". The error branch needs all five main
                // products to be something other than "Y", so a single "y" among them leads to the
                // plain enabled result further down.
                if (redCell.ValidateValue.ToUpper() != "Y" &&
                    platelets.ValidateValue.ToUpper() != "Y" &&
                    plasma.ValidateValue.ToUpper() != "Y" &&
                    albumin.ValidateValue.ToUpper() != "Y" &&
                    otherBlood.ValidateValue.ToUpper() != "Y")
                {
                    // The second group holds for institution numbers starting with "3" or "6".
                    // Any admit category other than "S" or "R" with such a number gives INVALID,
                    // regardless of institution type.
                    if ((institutionNumber.Left(1) != "4" &&
                         institutionNumber.Left(1) != "9" &&
                         institutionType     == "1"       &&
                         admitCategory.ValidateValue.ToUpper() != "S" &&
                         admitCategory.ValidateValue.ToUpper() != "R") ||

                        ((institutionNumber.Left(1) == "3" ||
                          institutionNumber.Left(1) == "6") &&
                         admitCategory.ValidateValue.ToUpper() != "S" &&
                         admitCategory.ValidateValue.ToUpper() != "R"))
                    {
                        // Enabled with CIHIError. Example: institution number starting "5", type
                        // "1", admit "U" meets the first group. The same values with a number
                        // starting "4" meet neither group and take the next branch.
                        return new cStateResult
                        (
                            fieldKey,
                            (int)eFieldEnabled.Enable,
                            eFieldEnabled.Enable,
                            eFieldStatus.CIHIError,
                            false
                        );
                    }
                    else
                    {
                        // Indicator set and no main product marked, but the institution and admit
                        // category tests do not apply, for example admit "S" or "R". The field
                        // stays enabled with no status.
                        return new cStateResult
                        (
                            fieldKey,
                            (int)eFieldEnabled.Enable,
                            eFieldEnabled.Enable,
                            eFieldStatus.None,
                            false
                        );
                    }
                }
                else
                {
                    // At least one main product is "Y", so the field is enabled with no status
                    // whatever the institution values are.
                    return new cStateResult
                    (
                        fieldKey,
                        (int)eFieldEnabled.Enable,
                        eFieldEnabled.Enable,
                        eFieldStatus.None,
                        false
                    );
                }
            }
        }

        /// <summary>
        /// Translates a project data field's key into its security key, then hands the cache, key,
        /// occurrence and project ID to cGetProjectDataFieldState.Execute, whose result is returned
        /// unchanged.
        /// </summary>
        protected virtual IStateResult CheckProjectDataField
        (
            IFieldEdit dataField,
            int occurrenceNumber,
            int projectID
        )
        {
            // Any key not listed in the switch leaves this initial value in place and passes it on
            // as is.
            string securityFieldKey = "";

            // FK21704 to FK21720 map in order to DataFieldStatus1 to DataFieldStatus17. FK21721
            // and FK21722 have no case.
            switch (dataField.FieldKey)
            {
                case "FK21704": securityFieldKey = "DataFieldStatus1";  break;
                case "FK21705": securityFieldKey = "DataFieldStatus2";  break;
                case "FK21706": securityFieldKey = "DataFieldStatus3";  break;
                case "FK21707": securityFieldKey = "DataFieldStatus4";  break;
                case "FK21708": securityFieldKey = "DataFieldStatus5";  break;
                case "FK21709": securityFieldKey = "DataFieldStatus6";  break;
                case "FK21710": securityFieldKey = "DataFieldStatus7";  break;
                case "FK21711": securityFieldKey = "DataFieldStatus8";  break;
                case "FK21712": securityFieldKey = "DataFieldStatus9";  break;
                case "FK21713": securityFieldKey = "DataFieldStatus10"; break;
                case "FK21714": securityFieldKey = "DataFieldStatus11"; break;
                case "FK21715": securityFieldKey = "DataFieldStatus12"; break;
                case "FK21716": securityFieldKey = "DataFieldStatus13"; break;
                case "FK21717": securityFieldKey = "DataFieldStatus14"; break;
                case "FK21718": securityFieldKey = "DataFieldStatus15"; break;
                case "FK21719": securityFieldKey = "DataFieldStatus16"; break;
                case "FK21720": securityFieldKey = "DataFieldStatus17"; break;
                // The numbering resumes after the gap: FK21723 maps to DataFieldStatus18, not 20,
                // and FK21729 to DataFieldStatus24.
                case "FK21723": securityFieldKey = "DataFieldStatus18"; break;
                case "FK21724": securityFieldKey = "DataFieldStatus19"; break;
                case "FK21725": securityFieldKey = "DataFieldStatus20"; break;
                case "FK21726": securityFieldKey = "DataFieldStatus21"; break;
                case "FK21727": securityFieldKey = "DataFieldStatus22"; break;
                case "FK21728": securityFieldKey = "DataFieldStatus23"; break;
                case "FK21729": securityFieldKey = "DataFieldStatus24"; break;
            }

            return cGetProjectDataFieldState.Execute
            (
                CachedLookUps,
                dataField.FieldKey,
                occurrenceNumber,
                projectID,
                securityFieldKey
            );
        }

        /// <summary>
        /// True when any patient service's first two characters from Left(2) are "64" or "65". An
        /// empty list returns false.
        /// </summary>
        protected bool CheckPatientServiceMentalHealth
        (
            List<IFieldEdit> patientServices
        )
        {
            foreach (var patientService in patientServices)
            {
                // The first matching service ends the scan, so a "65" early in the list returns
                // before later services are read.
                if (patientService.Left(2) == "64" ||
                    patientService.Left(2) == "65")
                {
                    return true;
                }
            }

            return false;
        }
    }
}
