/*
 * Declares a static catalogue of public string constants. Each constant pairs a readable C# name
 * with a key made of "FK" and five digits; there are no methods, no state and no logic. The
 * section comments group the keys, and within most sections the digits rise by one from a shared
 * prefix. Repeating groups add header, occurrence and count keys around their item keys. Because
 * the members are const, C# copies each value into every compiled caller, so a changed value
 * reaches other assemblies only after they are rebuilt.
 */
namespace LORLANIX.ClassInterfaces
{
    /// <summary>
    /// A static class cannot be instantiated, so callers write FieldKeysNACRS.Name. Const strings
    /// are compile-time constants, so they can be used as switch case labels and attribute
    /// arguments, which a static readonly field could not. The compiler does not check that two
    /// names hold different strings, so before adding a key, search the whole class for its value.
    /// </summary>
    public static class FieldKeysNACRS
    {
        /// <summary>
        /// The opening run is numbered FK30001 through FK30009 in declaration order. The
        /// Administrative section picks up at FK30012, and no key in this class uses FK30010 or
        /// FK30011.
        /// </summary>
        public const string AbstractRecordID = "FK30001";

        public const string ModuleType = "FK30002";
        public const string ModuleID = "FK30003";
        public const string ModuleLink = "FK30004";

        public const string HiddenChartNumber = "FK30005";
        public const string AbstractLinkID = "FK30006";

        public const string VisitDate = "FK30007";
        public const string VisitTime = "FK30008";

        public const string SubmitRecordType = "FK30009";
        public const string SubmitRecordFiller = "FK10010";

        /// <summary>
        /// These five keys count downward one at a time, from FK39999 for VisitDiagnosisCode to
        /// FK39995 for IsUserSave. Every section below counts upward from a lower prefix instead.
        /// </summary>
        public const string VisitDiagnosisCode = "FK39999";
        public const string VisitInterventionCode = "FK39998";

        public const string IsAbstractProfile = "FK39997";
        public const string AbstractProfileName = "FK39996";
        public const string IsUserSave = "FK39995";

        // Administrative
        public const string RegionalLink = "FK30012";
        /// <summary>
        /// Administrative keys run without a gap from FK30012 (RegionalLink) to FK30041
        /// (InterfaceCoder). Date and time keys sit in adjacent pairs, such as InputDate FK30026
        /// with InputTime FK30027, and FinishDate FK30029 with FinishTime FK30030.
        /// </summary>
        public const string HospitalLink = "FK30013";

        public const string ReportingProvince = "FK30014";
        public const string ReportingFacility = "FK30015";

        public const string SubmissionFiscalYear = "FK30016";
        public const string SubmissionPeriod = "FK30017";

        public const string LastFileCreateDate = "FK30018";
        public const string CIHIReturnStatus = "FK30019";
        public const string AbstractIdentificationNumber = "FK30020";
        public const string CoderNumber = "FK30021";
        public const string ChartNumber = "FK30022";
        public const string VolumeNumber = "FK30023";
        public const string RegisterNumber = "FK30024";
        public const string SecondChartRegisterNumber = "FK30025";
        public const string InputDate = "FK30026";
        public const string InputTime = "FK30027";
        public const string InputCoderNumber = "FK30028";
        public const string FinishDate = "FK30029";
        public const string FinishTime = "FK30030";
        public const string AmCareTypeCode = "FK30031";
        public const string AmCareGroup = "FK30032";
        public const string FixChartNumber = "FK30033";
        public const string UserCode = "FK30034";
        public const string UserDescription = "FK30035";
        public const string RegionalPatientID = "FK30036";
        public const string UniversalEpisodeIdentifie = "FK30037";
        public const string HospitalAccountRecord = "FK30038";
        public const string InterfaceDate = "FK30039";
        public const string InterfaceTime = "FK30040";
        public const string InterfaceCoder = "FK30041";

        // Patient demographic
        public const string HealthCareNumber = "FK30102";
        /// <summary>
        /// Demographic keys run without a gap from FK30102 (HealthCareNumber) to FK30125
        /// (RacializedGroups). Like many sections here, the run starts at the 02 slot of its
        /// hundred, and the 01 slot stays unused.
        /// </summary>
        public const string HCNVersion = "FK30103";
        public const string HCNProvince = "FK30104";
        public const string ResponsibilityPayment = "FK30105";
        public const string PostalCode = "FK30106";
        public const string ResidenceCode = "FK30107";
        public const string Gender = "FK30108";
        public const string BirthDate = "FK30109";
        public const string BirthDateEstimated = "FK30110";
        public const string LivingArrangement = "FK30111";
        public const string ResidenceType = "FK30112";
        public const string HighestEducation = "FK30113";
        public const string MaritalStatus = "FK30114";
        public const string LanguageCode = "FK30115";
        public const string Occupation = "FK30116";
        public const string LastName = "FK30117";
        public const string MiddleName = "FK30118";
        public const string FirstName = "FK30119";
        public const string MaidenName = "FK30120";
        public const string AgeGroup = "FK30121";
        public const string AgeCode = "FK30122";
        public const string AgeNumber = "FK30123";
        public const string IndigenousIdentity = "FK30124";
        public const string RacializedGroups = "FK30125";

        // When patient presents
        public const string AdmitAmbulance = "FK30202";
        /// <summary>
        /// Arrival-side keys run from FK30202 to FK30219 without a gap. InstitutionFromType then
        /// jumps to FK30221, so no key in this class uses FK30220. Date and time keys are adjacent
        /// pairs, such as TriageDate FK30206 with TriageTime FK30207.
        /// </summary>
        public const string AmbulanceCallNumber = "FK30203";
        public const string ArrivalDate = "FK30204";
        public const string ArrivalTime = "FK30205";
        public const string TriageDate = "FK30206";
        public const string TriageTime = "FK30207";
        public const string TriageArrivalDifference = "FK30208";
        public const string TriageLevel = "FK30209";
        public const string RegistrationDate = "FK30210";
        public const string RegistrationTime = "FK30211";
        public const string ReferralSource = "FK30212";
        public const string InstitutionFrom = "FK30213";
        public const string AmbulanceArrivalDate = "FK30214";
        public const string AmbulanceArrivalTime = "FK30215";
        public const string AmbulanceTransferCareDate = "FK30216";
        public const string AmbulanceTransferCareTime = "FK30217";
        public const string StatusAfterTriage = "FK30218";
        public const string ArrivalMode = "FK30219";
        public const string InstitutionFromType = "FK30221";

        // When the patient leaves
        public const string ReferredTo = "FK30302";
        /// <summary>
        /// Departure-side keys run without a gap from FK30302 (ReferredTo) to FK30313
        /// (InstitutionToType). DischargeAgeCode and DischargeAgeNumber are paired at FK30311 and
        /// FK30312, mirroring AgeCode and AgeNumber in the demographic section.
        /// </summary>
        public const string InstitutionTo = "FK30303";
        public const string ReferralDate = "FK30304";
        public const string DispositionDate = "FK30305";
        public const string DispositionTime = "FK30306";
        public const string DatePatientLeftED = "FK30307";
        public const string TimePatientLeftED = "FK30308";
        public const string NextScheduleVisitDate = "FK30309";
        public const string NextScheduleVisitTime = "FK30310";
        public const string DischargeAgeCode = "FK30311";
        public const string DischargeAgeNumber = "FK30312";
        public const string InstitutionToType = "FK30313";

        // Ambulatory Care
        public const string FamilyPhysicianFlag = "FK30402";
        /// <summary>
        /// Ambulatory care keys run without a gap from FK30402 (FamilyPhysicianFlag) to FK30424
        /// (SiteNumber). The section has no header, occurrence or count keys, so each name is a
        /// single field rather than a repeating group.
        /// </summary>
        public const string AmbulatoryRegistrationNumber = "FK30403";
        public const string AmbulatoryRegistrationSequence = "FK30404";
        public const string VisitMIS = "FK30405";
        public const string VisitType = "FK30406";
        public const string AmbulatoryVisitStatus = "FK30407";
        public const string VisitContactMode = "FK30408";
        public const string VisitDisposition = "FK30409";
        public const string PCTASIndicator = "FK30410";
        public const string ProgramArea = "FK30411";
        public const string ScheduledEDVisitIndicator = "FK30412";
        public const string GlasgowComaScale = "FK30413";
        public const string SeatbeltIndicator = "FK30414";
        public const string HelmetIndicator = "FK30415";
        public const string CompleteRecord = "FK30416";
        public const string EDVisitIndicator = "FK30417";
        public const string UniqueLifetimeID = "FK30418";
        public const string VisitNurseArea = "FK30419";
        public const string AttendingPhysician = "FK30420";
        public const string ReferringProvider = "FK30421";
        public const string StakeHolderType = "FK30422";
        public const string SensitivityLevel = "FK30423";
        public const string SiteNumber = "FK30424";

        // ED Initial Assessment Dates
        public const string PhysicianInitialAssessmentDate = "FK30502";
        /// <summary>
        /// The initial-assessment section runs without a gap from FK30502 to FK30520.
        /// PhysicianInitialAssessmentTriageDifference takes the last number, FK30520, even though
        /// its physician-assessment neighbours sit at FK30502 to FK30504. The number therefore
        /// shows declaration position, not which keys belong together.
        /// </summary>
        public const string PhysicianInitialAssessmentTime = "FK30503";
        public const string PhysicianInitialAssessmentArrivalDifference = "FK30504";
        public const string DecisionAdmitDate = "FK30505";
        public const string DecisionAdmitTime = "FK30506";
        public const string DecisionAdmitCompletedDifference = "FK30507";
        public const string SubmissionLevelCode = "FK30508";
        public const string AccessPrimaryHealthCareCode = "FK30509";
        public const string NonPhysicianInitialAssessmentDate = "FK30510";
        public const string NonPhysicianInitialAssessmentTime = "FK30511";
        public const string NonPhysicianInitialAssessmentProvider = "FK30512";
        public const string NonPhysicianInitialAssessmentService = "FK30513";
        public const string NurseInitialAssessmentDate = "FK30514";
        public const string NurseInitialAssessmentTime = "FK30515";
        public const string NurseInitialAssessmentArrivalDifference = "FK30516";
        public const string TransferOverloadDate = "FK30517";
        public const string TransferOverloadTime = "FK30518";
        public const string TransferOverloadCompletedDifference = "FK30519";
        public const string PhysicianInitialAssessmentTriageDifference = "FK30520";

        // Provider and Problem
        public const string ProviderOccCount = "FK30611";
        /// <summary>
        /// In the provider group the count key is declared first but numbered last.
        /// ProviderOccCount is FK30611, one past the nine item keys FK30602 to FK30610, so source
        /// order and numeric order differ within this group.
        /// </summary>
        public const string ProviderOccurrence = "FK30602";
        public const string ProviderType = "FK30603";
        public const string ProviderNumber = "FK30604";
        public const string ProviderService = "FK30605";
        public const string ProviderCallDate = "FK30606";
        public const string ProviderCallTime = "FK30607";
        public const string ProviderArrivalDate = "FK30608";
        public const string ProviderArrivalTime = "FK30609";
        public const string ProviderTotalTime = "FK30610";

        /// <summary>
        /// The problem group has its count key FK30710 directly after the items FK30702 to FK30709.
        /// SNOMED_CT_ID then follows the count at FK30711, so a count key is not always the highest
        /// number in its group.
        /// </summary>
        public const string ProblemOccCount = "FK30710";
        public const string ProblemOccurrence = "FK30702";
        public const string ProblemPrefix = "FK30703";
        public const string ProblemCode = "FK30704";
        public const string ProblemType = "FK30705";
        public const string ProblemCluster = "FK30706";
        public const string ProvincialDiagnosticCode = "FK30707";
        public const string OHIPServiceCode = "FK30708";
        public const string OHIPServiceCodeSuffix = "FK30709";
        public const string SNOMED_CT_ID = "FK30711";

        // Intervention
        public const string InterventionOccCount = "FK30826";
        /// <summary>
        /// InterventionOccCount is FK30826, just after the contiguous item keys FK30802 to FK30825.
        /// IntervRevisionReason and IntervAnaesthetistService follow at FK30828 and FK30829, and no
        /// key in this class uses FK30827.
        /// </summary>
        public const string InterventionOccurrence = "FK30802";
        public const string InterventionEpisodeNumber = "FK30803";
        public const string InterventionStartDate = "FK30804";
        public const string InterventionStartTime = "FK30805";
        public const string InterventionCode = "FK30806";
        public const string InterventionSuffix = "FK30807";
        public const string InterventionAttributeStatus = "FK30808";
        public const string InterventionAttributeLocation = "FK30809";
        public const string InterventionAttributeExtent = "FK30810";
        public const string InterventionLocationCode = "FK30811";
        public const string Anaesthetist = "FK30812";
        public const string AnaestheticTechnique = "FK30813";
        public const string OOHIndicator = "FK30814";
        public const string OOHInstitution = "FK30815";
        public const string InterventionProviderNumber = "FK30816";
        public const string InterventionProviderService = "FK30817";
        public const string TissueCode = "FK30818";
        public const string UnplannedReturnInterventionLocation = "FK30819";
        public const string InterventionEndDate = "FK30820";
        public const string InterventionEndTime = "FK30821";
        public const string InterventionDuration = "FK30822";
        public const string InterventionEUL = "FK30823";
        public const string InterventionExtra = "FK30824";
        public const string InterventionTripNumber = "FK30825";
        public const string IntervRevisionReason = "FK30828";
        public const string IntervAnaesthetistService = "FK30829";


        // Blood Transfusion
        public const string BloodTransfusionIndicator = "FK30902";
        /// <summary>
        /// From FK30903 to FK30922 each blood product takes four consecutive keys in a fixed order:
        /// the product, then Typed, Unit and CrossMatched. For example, Platelets is FK30907,
        /// PlateletsTyped FK30908, PlateletsUnit FK30909 and PlateletsCrossMatched FK30910.
        /// AutologousTransfusion closes the run at FK30923.
        /// </summary>
        public const string RedBloodCell = "FK30903";
        public const string RedBloodCellsTyped = "FK30904";
        public const string RedBloodUnit = "FK30905";
        public const string RedBloodCrossMatched = "FK30906";
        public const string Platelets = "FK30907";
        public const string PlateletsTyped = "FK30908";
        public const string PlateletsUnit = "FK30909";
        public const string PlateletsCrossMatched = "FK30910";
        public const string Plasma = "FK30911";
        public const string PlasmaTyped = "FK30912";
        public const string PlasmaUnit = "FK30913";
        public const string PlasmaCrossMatched = "FK30914";
        public const string Albumin = "FK30915";
        public const string AlbuminTyped = "FK30916";
        public const string AlbuminUnit = "FK30917";
        public const string AlbuminCrossMatched = "FK30918";
        public const string OtherBloodProducts = "FK30919";
        public const string OtherBloodTyped = "FK30920";
        public const string OtherBloodUnit = "FK30921";
        public const string OtherBloodCrossMatched = "FK30922";
        public const string AutologousTransfusion = "FK30923";

        /// <summary>
        /// From here each product has a single key, but the numbers still step by four.
        /// CryoprecipitatePlasma is FK30924, CryosupernatantPlasma FK30928, and so on up to
        /// ProteinC_OtherFactors at FK30956. The three numbers after each of these keys are not
        /// used by any name in this class.
        /// </summary>
        public const string CryoprecipitatePlasma = "FK30924";

        public const string CryosupernatantPlasma = "FK30928";

        public const string IVIG_SCIG = "FK30932";

        public const string Fibrinogen = "FK30936";

        public const string PCC = "FK30940";

        public const string FEIBA = "FK30944";

        public const string AntithrombinIII = "FK30948";

        public const string C1Inhibitor = "FK30952";

        public const string ProteinC_OtherFactors = "FK30956";

        // Reproductive Care Data
        public const string NumberPreviousTermDeliveries = "FK31002";
        /// <summary>
        /// Reproductive care keys are not contiguous. They run FK31002 to FK31005, then FK31007,
        /// FK31010, FK31012 and FK31013 to FK31018, so FK31006, FK31008, FK31009 and FK31011 are
        /// not used here. A new key's number cannot be worked out from its neighbours.
        /// </summary>
        public const string NumberPreviousPreTermDeliveries = "FK31003";
        public const string NumberPreviousSpontaneousAbortions = "FK31004";
        public const string NumberPreviousTherapeuticAbortions = "FK31005";
        public const string GestationalAge = "FK31007";

        public const string LastMensesDate = "FK31010";
        public const string InitialOR = "FK31012";
        public const string SubsequentOR = "FK31013";
        public const string Sterilization = "FK31014";
        public const string Complication1 = "FK31015";
        public const string Complication2 = "FK31016";
        public const string Complication3 = "FK31017";
        public const string ReproductiveCareComments = "FK31018";

        // MIS data
        public const string MISOccCount = "FK31107";
        /// <summary>
        /// The MIS group numbers its count FK31107, directly after the item keys FK31102 to
        /// FK31106. MISCodeDesc then takes FK31108, after the count.
        /// </summary>
        public const string MISOccurrence = "FK31102";
        public const string MISCode = "FK31103";
        public const string MISCodeDesc = "FK31108";
        public const string MISDirectCost = "FK31104";
        public const string MISIndirectCost = "FK31105";
        public const string MISSupplyCost = "FK31106";

        // Project-specific variables
        public const string ProjectOccCount = "FK31221";
        /// <summary>
        /// Project data fields 1 to 17 map to FK31203 plus the field number (field 1 is FK31204,
        /// field 17 is FK31220). ProjectOccCount takes FK31221, and FK31222 is unused. Fields 18 to
        /// 24 then map to FK31205 plus the field number, so field 18 is FK31223 and field 24 is
        /// FK31229.
        /// </summary>
        public const string ProjectOccurrence = "FK31202";
        public const string ProjectNumber = "FK31203";
        public const string ProjectDataField1 = "FK31204";
        public const string ProjectDataField2 = "FK31205";
        public const string ProjectDataField3 = "FK31206";
        public const string ProjectDataField4 = "FK31207";
        public const string ProjectDataField5 = "FK31208";
        public const string ProjectDataField6 = "FK31209";
        public const string ProjectDataField7 = "FK31210";
        public const string ProjectDataField8 = "FK31211";
        public const string ProjectDataField9 = "FK31212";
        public const string ProjectDataField10 = "FK31213";
        public const string ProjectDataField11 = "FK31214";
        public const string ProjectDataField12 = "FK31215";
        public const string ProjectDataField13 = "FK31216";
        public const string ProjectDataField14 = "FK31217";
        public const string ProjectDataField15 = "FK31218";
        public const string ProjectDataField16 = "FK31219";
        public const string ProjectDataField17 = "FK31220";
        public const string ProjectDataField18 = "FK31223";
        public const string ProjectDataField19 = "FK31224";
        public const string ProjectDataField20 = "FK31225";
        public const string ProjectDataField21 = "FK31226";
        public const string ProjectDataField22 = "FK31227";
        public const string ProjectDataField23 = "FK31228";
        public const string ProjectDataField24 = "FK31229";

        // Clinic Decision Unit
        public const string ClinicDecisionUnitFlag = "FK31302";
        /// <summary>
        /// Clinic decision unit keys run without a gap from FK31302 to FK31306. The date and time
        /// for entry and for exit each form an adjacent pair.
        /// </summary>
        public const string ClinicDecisionUnitDateIn = "FK31303";
        public const string ClinicDecisionUnitTimeIn = "FK31304";
        public const string ClinicDecisionUnitDateOut = "FK31305";
        public const string ClinicDecisionUnitTimeOut = "FK31306";

        // ED Specialist Consult Request 
        public const string SpecialistConsultRequestDate = "FK31402";
        /// <summary>
        /// The single specialist consult request uses FK31402 to FK31405 without a gap. The
        /// repeating consult group below has its own 315xx range with occurrence and count keys.
        /// </summary>
        public const string SpecialistConsultRequestTime = "FK31403";
        public const string SpecialistConsultRequestProvider = "FK31404";
        public const string SpecialistConsultRequestService = "FK31405";

        /// <summary>
        /// In the repeating consult group, ConsultOccurrence is FK31502 and the item keys run
        /// FK31503 to FK31508. ConsultOccCount is numbered last at FK31509 even though it is
        /// declared first.
        /// </summary>
        public const string ConsultOccCount = "FK31509";
        public const string ConsultOccurrence = "FK31502";
        public const string ConsultRequestDate = "FK31503";
        public const string ConsultRequestTime = "FK31504";
        public const string ConsultProvider = "FK31505";
        public const string ConsultService = "FK31506";
        public const string ConsultArrivalDate = "FK31507";
        public const string ConsultArrivalTime = "FK31508";

        // Presenting Complaints
        public const string PresentingComplaintsListHeader = "FK31601";
        /// <summary>
        /// The presenting complaints group uses four consecutive keys: header FK31601, occurrence
        /// FK31602, the complaint FK31603 and count FK31604. Here the count follows the single item
        /// key.
        /// </summary>
        public const string PresentingComplaintsOccCount = "FK31604";
        public const string PresentingComplaintsOccurrence = "FK31602";
        public const string PresentingComplaint = "FK31603";

        // Discharge Diagnosis
        public const string DischargeDiagnosisDataHeader = "FK31701";
        /// <summary>
        /// The discharge diagnosis group follows the same order as presenting complaints: header
        /// FK31701, occurrence FK31702, item FK31703, count FK31704. SNOMED_CT_ID_Discharge then
        /// sits after the count at FK31705.
        /// </summary>
        public const string DischargeDiagnosisOccCount = "FK31704";
        public const string DischargeDiagnosisOccurrence = "FK31702";
        public const string EDDischargeDiagnosis = "FK31703";
        public const string SNOMED_CT_ID_Discharge = "FK31705";

        /// <summary>
        /// The trailing number of each ancillary name equals the last two digits of its key, so
        /// AncillaryField11 is FK31811 and AncillaryField27 is FK31827. The numbering starts at 11.
        /// </summary>
        public const string AncillaryField11 = "FK31811";
        public const string AncillaryField12 = "FK31812";
        public const string AncillaryField13 = "FK31813";
        public const string AncillaryField14 = "FK31814";
        public const string AncillaryField15 = "FK31815";
        public const string AncillaryField16 = "FK31816";
        public const string AncillaryField17 = "FK31817";
        public const string AncillaryField18 = "FK31818";
        public const string AncillaryField19 = "FK31819";
        public const string AncillaryField20 = "FK31820";
        public const string AncillaryField21 = "FK31821";
        public const string AncillaryField22 = "FK31822";
        public const string AncillaryField23 = "FK31823";
        public const string AncillaryField24 = "FK31824";
        public const string AncillaryField25 = "FK31825";
        public const string AncillaryField26 = "FK31826";
        public const string AncillaryField27 = "FK31827";

        // Special
        public const string BasicOptionBox1 = "FK31902";
        /// <summary>
        /// BasicOptionBox keys are offset by one from their names: box n maps to FK319 followed by
        /// the two digits of n plus one. So BasicOptionBox1 is FK31902, BasicOptionBox10 is FK31911
        /// and BasicOptionBox19 is FK31920.
        /// </summary>
        public const string BasicOptionBox2 = "FK31903";
        public const string BasicOptionBox3 = "FK31904";
        public const string BasicOptionBox4 = "FK31905";
        public const string BasicOptionBox5 = "FK31906";
        public const string BasicOptionBox6 = "FK31907";
        public const string BasicOptionBox7 = "FK31908";
        public const string BasicOptionBox8 = "FK31909";
        public const string BasicOptionBox9 = "FK31910";
        public const string BasicOptionBox10 = "FK31911";
        public const string BasicOptionBox11 = "FK31912";
        public const string BasicOptionBox12 = "FK31913";
        public const string BasicOptionBox13 = "FK31914";
        public const string BasicOptionBox14 = "FK31915";
        public const string BasicOptionBox15 = "FK31916";
        public const string BasicOptionBox16 = "FK31917";
        public const string BasicOptionBox17 = "FK31918";
        public const string BasicOptionBox18 = "FK31919";
        public const string BasicOptionBox19 = "FK31920";

        // Psychiatric Data
        public const string SourceReferral = "FK32002";
        /// <summary>
        /// Psychiatric keys run without a gap from FK32002 to FK32022. The four restraint slots
        /// alternate type and frequency: slot n uses FK32013 plus 2n for its type and FK32014 plus
        /// 2n for its frequency. For example, slot 3 gives MHRestraintType03 FK32019 and
        /// MHRestraintFrequencyUse03 FK32020.
        /// </summary>
        public const string MethodAdmission = "FK32003";
        public const string ChangeLegalStatus = "FK32004";
        public const string AWOL = "FK32005";
        public const string Suicide = "FK32006";
        public const string PreviousPsychiatricAdmission = "FK32007";
        public const string MentalReferredTo = "FK32008";
        public const string ECTTreatment = "FK32009";
        public const string NumberECTTreatments = "FK32010";
        public const string MentalEducation = "FK32011";
        public const string EmploymentStatus = "FK32012";
        public const string FinancialSupport = "FK32013";
        public const string MHLegalStatusUponArrivalED = "FK32014";
        public const string MHRestraintType01 = "FK32015";
        public const string MHRestraintFrequencyUse01 = "FK32016";
        public const string MHRestraintType02 = "FK32017";
        public const string MHRestraintFrequencyUse02 = "FK32018";
        public const string MHRestraintType03 = "FK32019";
        public const string MHRestraintFrequencyUse03 = "FK32020";
        public const string MHRestraintType04 = "FK32021";
        public const string MHRestraintFrequencyUse04 = "FK32022";

        // Disposition and Disposition Date
        public const string AutopsyPerformed = "FK32102";
        /// <summary>
        /// Disposition keys run without a gap from FK32102 (AutopsyPerformed) to FK32109
        /// (OtherMedicalDeath). Each is a separate key rather than one value from a shared list.
        /// </summary>
        public const string CoronerCase = "FK32103";
        public const string DiedDuringIntervention = "FK32104";
        public const string DeathOnArrival = "FK32105";
        public const string DeathInER = "FK32106";
        public const string DeathTrauma = "FK32107";
        public const string PregnancyDeath = "FK32108";
        public const string OtherMedicalDeath = "FK32109";

        // Injury 
        public const string Injury = "FK32202";
        /// <summary>
        /// Injury keys run without a gap from FK32202 (Injury) to FK32206
        /// (InjuryActivityDescription).
        /// </summary>
        public const string InjuryDate = "FK32203";
        public const string InjuryLocation = "FK32204";
        public const string InjuryActivity = "FK32205";
        public const string InjuryActivityDescription = "FK32206";

        // Task status fields
        public const string IsValid = "FK32302";
        /// <summary>
        /// Status keys run without a gap from FK32302 (IsValid) to FK32309 (IsLiteStatus).
        /// CJRR_IsFile and CJRR_IsCorrect in the CJRR group are separate keys with their own
        /// numbers.
        /// </summary>
        public const string IsComplete = "FK32303";
        public const string IsFileCreate = "FK32304";
        public const string IsFileCorrect = "FK32305";
        public const string IsDelete = "FK32306";
        public const string IsReciprocalBill = "FK32307";
        public const string IsCustomValid = "FK32308";
        public const string IsLiteStatus = "FK32309";

        // ED Length of Stay
        public const string LOSDays = "FK32402";
        /// <summary>
        /// Length-of-stay keys run without a gap from FK32402 to FK32405, in the order days, hours,
        /// minutes, then total time.
        /// </summary>
        public const string LOSHours = "FK32403";
        public const string LOSMinutes = "FK32404";
        public const string LOSTotalTime = "FK32405";

        // CJRR
        public const string CJRR_Header = "FK32901";
        /// <summary>
        /// Unlike the presenting complaints and discharge groups, the CJRR group puts its count
        /// before its occurrence: header FK32901, count FK32902, occurrence FK32903. The item keys
        /// then run without a gap from FK32904 to FK32919.
        /// </summary>
        public const string CJRR_OccCount = "FK32902";
        public const string CJRR_Occurrence = "FK32903";
        public const string CJRR_JointIdentifier = "FK32904";
        public const string CJRR_Side = "FK32905";
        public const string CJRR_Cement = "FK32906";
        public const string CJRR_CementOther = "FK32907";
        public const string CJRR_CementProductNumber = "FK32908";
        public const string CJRR_CementLotNumber = "FK32909";
        public const string CJRR_Component1 = "FK32910";
        public const string CJRR_Component2 = "FK32911";
        public const string CJRR_Component3 = "FK32912";
        public const string CJRR_Intervention = "FK32913";
        public const string CJRR_Status = "FK32914";
        public const string CJRR_Location = "FK32915";
        public const string CJRR_IsFile = "FK32916";
        public const string CJRR_IsCorrect = "FK32917";
        public const string CJRR_JointType = "FK32918";
        public const string CJRR_IntervDate = "FK32919";

        /// <summary>
        /// The CJRR part group repeats the header, count, occurrence layout at FK32951 to FK32953.
        /// Four more occurrence-named keys follow at FK32954 to FK32957, then manufacturer, product
        /// number and lot number keys up to FK32961.
        /// </summary>
        public const string CJRR_PartHeader = "FK32951";
        public const string CJRR_PartOccCount = "FK32952";
        public const string CJRR_PartOccurrence = "FK32953";
        public const string CJRR_PartOccurrenceFile = "FK32954";
        public const string CJRR_PartOccurrenceJoint = "FK32955";
        public const string CJRR_PartOccurrenceComponent = "FK32956";
        public const string CJRR_PartOccurrencePart = "FK32957";
        public const string CJRR_PartManufacturer = "FK32958";
        public const string CJRR_PartManufacturerOther = "FK32959";
        public const string CJRR_PartProductNumber = "FK32960";
        public const string CJRR_PartLotNumber = "FK32961";

        // Hospital Acquired Harm
        public const string Harm_Header = "FK33001";
        /// <summary>
        /// Harm keys run without a gap from FK33001 (Harm_Header) to FK33004 (Harm_Desc).
        /// </summary>
        public const string Harm_Version = "FK33002";
        public const string Harm_Group = "FK33003";
        public const string Harm_Desc = "FK33004";

        // Grouper Defintion and Output CACS
        public const string CACS_GrouperOccurrence = "FK38002";
        /// <summary>
        /// CACS grouper keys run from FK38002 to FK38016, then from FK38018 to FK38020. No key in
        /// this class uses FK38017.
        /// </summary>
        public const string CACS_GrouperYear = "FK38003";
        public const string CACS_InterventionCode = "FK38004";
        public const string CACS_Cell = "FK38005";
        public const string CACS_Description = "FK38006";
        public const string CACS_MAC = "FK38007";
        public const string CACS_ACW = "FK38008";
        public const string CACS_ACW_HBAM = "FK38009";
        public const string CACS_ACW_Base = "FK38010";
        public const string CACS_AgeCategory = "FK38011";
        public const string CACS_AnaestheticCategory = "FK38012";
        public const string CACS_MITTotalCount = "FK38013";
        public const string CACS_InterventionStatus = "FK38014";
        public const string CACS_InterventionLocation = "FK38015";
        public const string CACS_InterventionExtent = "FK38016";
        public const string CACS_BatchGroupDate = "FK38018";
        public const string CACS_IsFixed = "FK38019";
        public const string CACS_ExpiryDate = "FK38020";

        // CACS Investigate
        public const string CACS_Investigate_Occurrence = "FK38052";
        /// <summary>
        /// After the occurrence, grouper year and partition keys (FK38052 to FK38054), ten category
        /// and count pairs follow. Pair n uses FK38053 plus 2n for the category and FK38054 plus 2n
        /// for the count. For example, pair 7 gives MIT_Category_07 FK38067 and
        /// MIT_Category_Count_07 FK38068, and pair 10 ends at FK38074.
        /// </summary>
        public const string CACS_Investigate_GrouperYear = "FK38053";
        public const string CACS_Investigate_Partition = "FK38054";
        public const string CACS_Investigate_MIT_Category_01 = "FK38055";
        public const string CACS_Investigate_MIT_Category_Count_01 = "FK38056";
        public const string CACS_Investigate_MIT_Category_02 = "FK38057";
        public const string CACS_Investigate_MIT_Category_Count_02 = "FK38058";
        public const string CACS_Investigate_MIT_Category_03 = "FK38059";
        public const string CACS_Investigate_MIT_Category_Count_03 = "FK38060";
        public const string CACS_Investigate_MIT_Category_04 = "FK38061";
        public const string CACS_Investigate_MIT_Category_Count_04 = "FK38062";
        public const string CACS_Investigate_MIT_Category_05 = "FK38063";
        public const string CACS_Investigate_MIT_Category_Count_05 = "FK38064";
        public const string CACS_Investigate_MIT_Category_06 = "FK38065";
        public const string CACS_Investigate_MIT_Category_Count_06 = "FK38066";
        public const string CACS_Investigate_MIT_Category_07 = "FK38067";
        public const string CACS_Investigate_MIT_Category_Count_07 = "FK38068";
        public const string CACS_Investigate_MIT_Category_08 = "FK38069";
        public const string CACS_Investigate_MIT_Category_Count_08 = "FK38070";
        public const string CACS_Investigate_MIT_Category_09 = "FK38071";
        public const string CACS_Investigate_MIT_Category_Count_09 = "FK38072";
        public const string CACS_Investigate_MIT_Category_10 = "FK38073";
        public const string CACS_Investigate_MIT_Category_Count_10 = "FK38074";

        // ED Intervention Pick List
        public const string EDInterventionPickListHeader = "FK32501";
        /// <summary>
        /// This section is declared after the CACS keys but numbered in the 325xx range, below the
        /// CJRR keys at 329xx. Source order does not follow numeric order, so checking for a free
        /// number means scanning the whole class. The layout is header, count, occurrence, item:
        /// FK32501 to FK32504.
        /// </summary>
        public const string EDInterventionPicklistOccCount = "FK32502";
        public const string EDInterventionPicklistOccurrence = "FK32503";
        public const string EDInterventionPicklist = "FK32504";

        // ED Investigative Technologies
        public const string EDInvestigativeTechnologyHeader = "FK32551";
        /// <summary>
        /// Investigative technology uses the same header, count, occurrence, item layout at FK32551
        /// to FK32554. NumberEDInvestigativeTechnologyPerformed follows at FK32555.
        /// </summary>
        public const string EDInvestigativeTechnologyOccCount = "FK32552";
        public const string EDInvestigativeTechnologyOccurrence = "FK32553";
        public const string EDInvestigativeTechnology = "FK32554";
        public const string NumberEDInvestigativeTechnologyPerformed = "FK32555";

        //ED Value Sets
        public const string EDVS_Header = "FK32561";
        /// <summary>
        /// The value set group runs header FK32561, count FK32562, occurrence FK32563, then three
        /// item keys from FK32564 to FK32566.
        /// </summary>
        public const string EDVSOccCount = "FK32562";
        public const string EDVSOccurrence = "FK32563";
        public const string EDVS_InterventionType = "FK32564";
        public const string EDVS_EDInterventionValueSet = "FK32565";
        public const string EDVS_NumberEDInterventionTechnologiesPerformed = "FK32566";

        // Cancer Care Management
        public const string ZENVAFEN_CancerCareInformation = "FK32601";
        /// <summary>
        /// The first ZENVAFEN run starts at the 01 slot with ZENVAFEN_CancerCareInformation
        /// (FK32601) and runs without a gap to ZENVAFEN_HCPNumber (FK32611).
        /// </summary>
        public const string ZENVAFEN_CancerCareVisit = "FK32602";
        public const string ZENVAFEN_VisitProgramCode = "FK32603";
        public const string ZENVAFEN_ZENVAFENVisitType = "FK32604";
        public const string ZENVAFEN_InpatientFlag = "FK32605";
        public const string ZENVAFEN_RadiationReviewFlag = "FK32606";
        public const string ZENVAFEN_ChemoFlag = "FK32607";
        public const string ZENVAFEN_ClinicalTrialFlag = "FK32608";
        public const string ZENVAFEN_HealthCareProviderNumber = "FK32609";
        public const string ZENVAFEN_Weight = "FK32610";
        public const string ZENVAFEN_HCPNumber = "FK32611";


        /// <summary>
        /// The drug delivery run starts at FK32621, with its count key at FK32622 and occurrence
        /// key at FK32623 ahead of the items. The item keys run without a gap from FK32624 to
        /// FK32635.
        /// </summary>
        public const string ZENVAFEN_SystemicDrugDelivery = "FK32621";
        public const string ZENVAFEN_SystemicDrugDeliveryCounts = "FK32622";
        public const string ZENVAFEN_DrugDeliveryOccurrence = "FK32623";
        public const string ZENVAFEN_CCORegimen = "FK32624";
        public const string ZENVAFEN_CCODrugCode = "FK32625";
        public const string ZENVAFEN_CCMDIN = "FK32626";
        public const string ZENVAFEN_DrugOriginFlag = "FK32627";
        public const string ZENVAFEN_BodySurfaceArea = "FK32628";
        public const string ZENVAFEN_DoseAdministered = "FK32629";
        public const string ZENVAFEN_MeasurementUnit = "FK32630";
        public const string ZENVAFEN_Route = "FK32631";
        public const string ZENVAFEN_IntentOfSystemicTreatment = "FK32632";
        public const string ZENVAFEN_LineOfTherapy = "FK32633";
        public const string ZENVAFEN_ArrivedByNotTreatedFlag = "FK32634";
        public const string ZENVAFEN_CMIR_Severity = "FK32635";

        /// <summary>
        /// The radiation run starts at FK32641 and runs without a gap to ZENVAFEN_RTProtocol at
        /// FK32652. It has no count or occurrence keys.
        /// </summary>
        public const string ZENVAFEN_Radiation = "FK32641";
        public const string ZENVAFEN_CourseOfRadiationTreatment = "FK32642";
        public const string ZENVAFEN_CourseCompleteFlag = "FK32643";
        public const string ZENVAFEN_NHPIPCode = "FK32644";
        public const string ZENVAFEN_BodyRegionCode = "FK32645";
        public const string ZENVAFEN_DosePerFraction = "FK32646";
        public const string ZENVAFEN_IntentOfRadiationTreatment = "FK32647";
        public const string ZENVAFEN_DecisionToTreatDate = "FK32648";
        public const string ZENVAFEN_ReadyToTreatDate = "FK32649";
        public const string ZENVAFEN_UrgencyCategory = "FK32650";
        public const string ZENVAFEN_TreatmentUnitName = "FK32651";
        public const string ZENVAFEN_RTProtocol = "FK32652";

        /// <summary>
        /// The smoking keys start at FK32662 and run to FK32665. No key in this class uses FK32661.
        /// </summary>
        public const string ZENVAFEN_SmokeIndicator = "FK32662";
        public const string ZENVAFEN_SmokeAdvised = "FK32663";
        public const string ZENVAFEN_SmokeReferral = "FK32664";
        public const string ZENVAFEN_SmokeAskDate = "FK32665";

        // User defined fields

        public const string UserDateField1 = "FK38702";
        /// <summary>
        /// User fields come in five blocks of thirty keys. Block k (0 to 4) starts at FK38700 plus
        /// 50k and holds field numbers 5k+1 to 5k+5 for each kind. Offsets are fixed within a
        /// block: dates at 02 to 06, times at 07 to 11, lookups at 12 to 16, numerics at 17 to 21,
        /// texts at 22 to 26 and notes at 27 to 31.
        /// </summary>
        public const string UserDateField2 = "FK38703";
        public const string UserDateField3 = "FK38704";
        public const string UserDateField4 = "FK38705";
        public const string UserDateField5 = "FK38706";
        public const string UserTimeField1 = "FK38707";
        public const string UserTimeField2 = "FK38708";
        public const string UserTimeField3 = "FK38709";
        public const string UserTimeField4 = "FK38710";
        public const string UserTimeField5 = "FK38711";
        public const string UserLookUpField1 = "FK38712";
        public const string UserLookUpField2 = "FK38713";
        public const string UserLookUpField3 = "FK38714";
        public const string UserLookUpField4 = "FK38715";
        public const string UserLookUpField5 = "FK38716";
        public const string UserNumericField1 = "FK38717";
        public const string UserNumericField2 = "FK38718";
        public const string UserNumericField3 = "FK38719";
        public const string UserNumericField4 = "FK38720";
        public const string UserNumericField5 = "FK38721";
        public const string UserTextField1 = "FK38722";
        public const string UserTextField2 = "FK38723";
        public const string UserTextField3 = "FK38724";
        public const string UserTextField4 = "FK38725";
        public const string UserTextField5 = "FK38726";
        public const string UserNoteField1 = "FK38727";
        public const string UserNoteField2 = "FK38728";
        public const string UserNoteField3 = "FK38729";
        public const string UserNoteField4 = "FK38730";
        public const string UserNoteField5 = "FK38731";

        /// <summary>
        /// The second block starts at FK38750 and covers field numbers 6 to 10. So UserDateField6
        /// takes offset 02 (FK38752) and UserNoteField10 takes offset 31 (FK38781). The numbers
        /// from FK38732 to FK38751 between blocks are not used.
        /// </summary>
        public const string UserDateField6 = "FK38752";
        public const string UserDateField7 = "FK38753";
        public const string UserDateField8 = "FK38754";
        public const string UserDateField9 = "FK38755";
        public const string UserDateField10 = "FK38756";
        public const string UserTimeField6 = "FK38757";
        public const string UserTimeField7 = "FK38758";
        public const string UserTimeField8 = "FK38759";
        public const string UserTimeField9 = "FK38760";
        public const string UserTimeField10 = "FK38761";
        public const string UserLookUpField6 = "FK38762";
        public const string UserLookUpField7 = "FK38763";
        public const string UserLookUpField8 = "FK38764";
        public const string UserLookUpField9 = "FK38765";
        public const string UserLookUpField10 = "FK38766";
        public const string UserNumericField6 = "FK38767";
        public const string UserNumericField7 = "FK38768";
        public const string UserNumericField8 = "FK38769";
        public const string UserNumericField9 = "FK38770";
        public const string UserNumericField10 = "FK38771";
        public const string UserTextField6 = "FK38772";
        public const string UserTextField7 = "FK38773";
        public const string UserTextField8 = "FK38774";
        public const string UserTextField9 = "FK38775";
        public const string UserTextField10 = "FK38776";
        public const string UserNoteField6 = "FK38777";
        public const string UserNoteField7 = "FK38778";
        public const string UserNoteField8 = "FK38779";
        public const string UserNoteField9 = "FK38780";
        public const string UserNoteField10 = "FK38781";


        /// <summary>
        /// Worked example from the third block: UserTextField13 has k = 2, so the base is FK38800.
        /// It is the third text field of the block, so its offset is 22 + 2 = 24, giving FK38824,
        /// which matches the declaration below.
        /// </summary>
        public const string UserDateField11 = "FK38802";
        public const string UserDateField12 = "FK38803";
        public const string UserDateField13 = "FK38804";
        public const string UserDateField14 = "FK38805";
        public const string UserDateField15 = "FK38806";
        public const string UserTimeField11 = "FK38807";
        public const string UserTimeField12 = "FK38808";
        public const string UserTimeField13 = "FK38809";
        public const string UserTimeField14 = "FK38810";
        public const string UserTimeField15 = "FK38811";
        public const string UserLookUpField11 = "FK38812";
        public const string UserLookUpField12 = "FK38813";
        public const string UserLookUpField13 = "FK38814";
        public const string UserLookUpField14 = "FK38815";
        public const string UserLookUpField15 = "FK38816";
        public const string UserNumericField11 = "FK38817";
        public const string UserNumericField12 = "FK38818";
        public const string UserNumericField13 = "FK38819";
        public const string UserNumericField14 = "FK38820";
        public const string UserNumericField15 = "FK38821";
        public const string UserTextField11 = "FK38822";
        public const string UserTextField12 = "FK38823";
        public const string UserTextField13 = "FK38824";
        public const string UserTextField14 = "FK38825";
        public const string UserTextField15 = "FK38826";
        public const string UserNoteField11 = "FK38827";
        public const string UserNoteField12 = "FK38828";
        public const string UserNoteField13 = "FK38829";
        public const string UserNoteField14 = "FK38830";
        public const string UserNoteField15 = "FK38831";

        /// <summary>
        /// The fourth block starts at FK38850 and covers field numbers 16 to 20. For example,
        /// UserLookUpField18 is the third lookup of the block, so its offset is 12 + 2 = 14, giving
        /// FK38864.
        /// </summary>
        public const string UserDateField16 = "FK38852";
        public const string UserDateField17 = "FK38853";
        public const string UserDateField18 = "FK38854";
        public const string UserDateField19 = "FK38855";
        public const string UserDateField20 = "FK38856";
        public const string UserTimeField16 = "FK38857";
        public const string UserTimeField17 = "FK38858";
        public const string UserTimeField18 = "FK38859";
        public const string UserTimeField19 = "FK38860";
        public const string UserTimeField20 = "FK38861";
        public const string UserLookUpField16 = "FK38862";
        public const string UserLookUpField17 = "FK38863";
        public const string UserLookUpField18 = "FK38864";
        public const string UserLookUpField19 = "FK38865";
        public const string UserLookUpField20 = "FK38866";
        public const string UserNumericField16 = "FK38867";
        public const string UserNumericField17 = "FK38868";
        public const string UserNumericField18 = "FK38869";
        public const string UserNumericField19 = "FK38870";
        public const string UserNumericField20 = "FK38871";
        public const string UserTextField16 = "FK38872";
        public const string UserTextField17 = "FK38873";
        public const string UserTextField18 = "FK38874";
        public const string UserTextField19 = "FK38875";
        public const string UserTextField20 = "FK38876";
        public const string UserNoteField16 = "FK38877";
        public const string UserNoteField17 = "FK38878";
        public const string UserNoteField18 = "FK38879";
        public const string UserNoteField19 = "FK38880";
        public const string UserNoteField20 = "FK38881";


        /// <summary>
        /// The fifth block starts at FK38900 and covers field numbers 21 to 25. Its last key,
        /// UserNoteField25, takes offset 31, giving FK38931, the highest number among the
        /// user-defined keys.
        /// </summary>
        public const string UserDateField21 = "FK38902";
        public const string UserDateField22 = "FK38903";
        public const string UserDateField23 = "FK38904";
        public const string UserDateField24 = "FK38905";
        public const string UserDateField25 = "FK38906";
        public const string UserTimeField21 = "FK38907";
        public const string UserTimeField22 = "FK38908";
        public const string UserTimeField23 = "FK38909";
        public const string UserTimeField24 = "FK38910";
        public const string UserTimeField25 = "FK38911";
        public const string UserLookUpField21 = "FK38912";
        public const string UserLookUpField22 = "FK38913";
        public const string UserLookUpField23 = "FK38914";
        public const string UserLookUpField24 = "FK38915";
        public const string UserLookUpField25 = "FK38916";
        public const string UserNumericField21 = "FK38917";
        public const string UserNumericField22 = "FK38918";
        public const string UserNumericField23 = "FK38919";
        public const string UserNumericField24 = "FK38920";
        public const string UserNumericField25 = "FK38921";
        public const string UserTextField21 = "FK38922";
        public const string UserTextField22 = "FK38923";
        public const string UserTextField23 = "FK38924";
        public const string UserTextField24 = "FK38925";
        public const string UserTextField25 = "FK38926";
        public const string UserNoteField21 = "FK38927";
        public const string UserNoteField22 = "FK38928";
        public const string UserNoteField23 = "FK38929";
        public const string UserNoteField24 = "FK38930";
        public const string UserNoteField25 = "FK38931";
    }
}
