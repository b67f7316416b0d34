/*
 * Gives readable C# names to fixed string codes of the form FK plus five digits, all held as
 * public const members of a single static class with no methods or state. Related codes share a
 * hundreds prefix, such as FK101 or FK113, and blank lines in the source split those prefixes into
 * groups. Declaration order does not always match value order, so the numeric sequence can only be
 * read from the values themselves. Because the members are const, the compiler copies each string
 * into every assembly that references it, so changing a value means rebuilding those assemblies.
 */
namespace LORLANIX.ClassInterfaces
{
    /// <summary>
    /// Being static, the class cannot be instantiated or inherited; members are reached only as
    /// FieldKeysDAD.Name. Callers use the strings themselves and not the member names, so renaming
    /// a member keeps its code, while editing a value changes the code callers see. Two members
    /// given the same string could not be told apart wherever the strings are compared. The const
    /// values can also serve as switch case labels and attribute arguments, which a static readonly
    /// field cannot.
    /// </summary>
    public static class FieldKeysDAD
    {
        /// <summary>
        /// The FK100 run starts here and climbs by one from FK10001 to FK10010. RecordID is FK10001
        /// and BatchRecordFiller is FK10010.
        /// </summary>
        public const string RecordID = "FK10001";
        public const string ModuleType = "FK10002";
        public const string ModuleID = "FK10003";
        public const string ModuleLink = "FK10004";
        public const string HiddenChartNumber = "FK10005";
        public const string LinkID = "FK10006";
        public const string VisitDate = "FK10007";
        public const string VisitTime = "FK10008";
        public const string RecordType = "FK10009";
        public const string BatchRecordFiller = "FK10010";
        /// <summary>
        /// These five codes sit in the first group but count down from the top of the range instead
        /// of following FK10010: VisitDiagnosisCode is FK19999 and IsUserSave is FK19995. Anyone
        /// adding codes near FK199xx should check these values first.
        /// </summary>
        public const string VisitDiagnosisCode = "FK19999";
        public const string VisitInterventionCode = "FK19998";
        public const string IsAbstractProfile = "FK19997";
        public const string AbstractProfileName = "FK19996";
        public const string IsUserSave = "FK19995";

        /// <summary>
        /// The FK100 prefix carries on after the blank line, resuming at FK10012; FK10011 is
        /// skipped. It climbs one per member up to InterfaceCoder at FK10038, so RegionalLink
        /// through InterfaceCoder take 27 consecutive values.
        /// </summary>
        public const string RegionalLink = "FK10012";
        public const string HospitalLink = "FK10013";
        public const string InstitutionNumber = "FK10014";
        public const string BatchYear = "FK10015";
        public const string BatchPeriod = "FK10016";
        public const string BatchNumber = "FK10017";
        public const string AbstractNumber = "FK10018";
        public const string CoderNumber = "FK10019";
        public const string ChartNumber = "FK10020";
        public const string VolumeNumber = "FK10021";
        public const string RegisterNumber = "FK10022";
        public const string SecondChartRegisterNumber = "FK10023";
        public const string MaternalNewbornChartNumber = "FK10024";
        public const string FixChartNumber = "FK10025";
        public const string InputDate = "FK10026";
        public const string InputTime = "FK10027";
        public const string InputCoderNumber = "FK10028";
        public const string FinishDate = "FK10029";
        public const string FinishTime = "FK10030";
        public const string UserCode = "FK10031";
        public const string UserDescription = "FK10032";
        public const string RegionalPatientID = "FK10033";
        public const string UniversalEpisodeIdentifie = "FK10034";
        public const string HospitalAccountRecord = "FK10035";
        public const string InterfaceDate = "FK10036";
        public const string InterfaceTime = "FK10037";
        public const string InterfaceCoder = "FK10038";

        /// <summary>
        /// The FK101 prefix spans this block and the next three, even though blank lines separate
        /// them. HealthCareNumber is FK10102, and the run has no break through RacializedGroups at
        /// FK10122. The FK10101 slot is not taken.
        /// </summary>
        public const string HealthCareNumber = "FK10102";
        public const string HCNVersion = "FK10103";
        public const string PostalCode = "FK10104";
        public const string ResidenceCode = "FK10105";
        public const string Gender = "FK10106";
        public const string HCNProvince = "FK10107";
        public const string ResponsibleForPayment = "FK10108";

        /// <summary>
        /// This block continues the numbering of the block above. ResponsibleForPayment ends there
        /// at FK10108, and BirthDate here takes FK10109.
        /// </summary>
        public const string BirthDate = "FK10109";
        public const string AgeGroup = "FK10110";
        public const string AdmissionAgeNumber = "FK10111";
        public const string AdmissionAgeCode = "FK10112";
        public const string BirthDateEstimated = "FK10113";

        public const string MaritalStatus = "FK10114";
        public const string LastName = "FK10115";
        public const string MiddleName = "FK10116";
        public const string FirstName = "FK10117";
        public const string MaidenName = "FK10118";

        /// <summary>
        /// WeightKilo (FK10120), Weight (FK10502) and MADE_Weight (FK12008) are three separate
        /// codes. A name containing Weight therefore does not point to a single code, and the exact
        /// member has to be chosen.
        /// </summary>
        public const string Height = "FK10119";
        public const string WeightKilo = "FK10120";
        public const string IndigenousIdentity = "FK10121";
        public const string RacializedGroups = "FK10122";

        /// <summary>
        /// Each AncillaryFieldN code is FK102 followed by N in two digits. AncillaryField11 is
        /// FK10211 and AncillaryField27 is FK10227, so the members cover N from 11 to 27 without
        /// gaps.
        /// </summary>
        public const string AncillaryField11 = "FK10211";
        public const string AncillaryField12 = "FK10212";
        public const string AncillaryField13 = "FK10213";
        public const string AncillaryField14 = "FK10214";
        public const string AncillaryField15 = "FK10215";
        public const string AncillaryField16 = "FK10216";
        public const string AncillaryField17 = "FK10217";
        public const string AncillaryField18 = "FK10218";
        public const string AncillaryField19 = "FK10219";
        public const string AncillaryField20 = "FK10220";
        public const string AncillaryField21 = "FK10221";
        public const string AncillaryField22 = "FK10222";
        public const string AncillaryField23 = "FK10223";
        public const string AncillaryField24 = "FK10224";
        public const string AncillaryField25 = "FK10225";
        public const string AncillaryField26 = "FK10226";
        public const string AncillaryField27 = "FK10227";

        /// <summary>
        /// The FK103 group runs from FK10302 to FK10318 in declaration order. The emergency
        /// department dates, times and waits (FK10309 to FK10313, then WaitTimeEDHours at FK10318)
        /// are spread through it rather than grouped together.
        /// </summary>
        public const string AdmissionDate = "FK10302";
        public const string AdmissionTime = "FK10303";
        public const string InstitutionFrom = "FK10304";
        public const string AdmitCategory = "FK10305";
        public const string EntryCode = "FK10306";
        public const string AdmitAmbulance = "FK10307";
        public const string ReadmissionCode = "FK10308";
        public const string DatePatientLeftED = "FK10309";
        public const string TimePatientLeftED = "FK10310";
        public const string WaitTimeED = "FK10311";
        public const string DateDecisionAdmitED = "FK10312";
        public const string TimeDecisionAdmitED = "FK10313";
        public const string UnplannedReadmission = "FK10314";
        public const string AdmitNurseArea = "FK10315";
        public const string ChiefComplaint = "FK10316";
        public const string InstitutionFromType = "FK10317";
        public const string WaitTimeEDHours = "FK10318";

        /// <summary>
        /// The FK104 group skips FK10408: NurseArea ends at FK10407 and NewbornDischargeDate takes
        /// FK10409. The group then runs to InstitutionToType at FK10412.
        /// </summary>
        public const string DischargeDate = "FK10402";
        public const string DischargeTime = "FK10403";
        public const string InstitutionTo = "FK10404";
        public const string DischargeDisposition = "FK10405";
        public const string DateReadyDischarge = "FK10406";
        public const string DischargeNurseArea = "FK10407";
        public const string NewbornDischargeDate = "FK10409";
        public const string DischargeAgeNumber = "FK10410";
        public const string DischargeAgeCode = "FK10411";
        public const string InstitutionToType = "FK10412";

        /// <summary>
        /// The FK105 group starts at FK10502 and climbs by one per member to SensitivityLevel at
        /// FK10512.
        /// </summary>
        public const string Weight = "FK10502";
        public const string AbstractOverflow = "FK10503";
        public const string GlasgowComaScale = "FK10504";
        public const string UniqueLifetimeID = "FK10505";
        public const string SiteNumber = "FK10506";
        public const string EncounterNumber = "FK10507";
        public const string MISCode = "FK10508";
        public const string VisitNurseArea = "FK10509";
        public const string AttendingPhysician = "FK10510";
        public const string ReferringProvider = "FK10511";
        public const string SensitivityLevel = "FK10512";

        /// <summary>
        /// The MADE_ prefix does not select one numeric range. Its members appear in the FK106,
        /// FK107, FK120, FK121 and FK123 to FK125 groups, so the value has to be read and cannot be
        /// inferred from the prefix.
        /// </summary>
        public const string MADE_AbstractType = "FK10602";
        public const string MADE_DeclarationNumber = "FK10603";
        public const string MADE_ERDateArrival = "FK10604";
        public const string MADE_ERTimeArrival = "FK10605";
        public const string MADE_TransferFromFacilityNumber = "FK10606";
        public const string MADE_TransferToFacilityNumber = "FK10607";
        public const string MADE_MentalHealthElopements = "FK10608";
        public const string MADE_MentalHealthLeaveCertificates = "FK10609";
        public const string MADE_Autopsy = "FK10610";
        public const string MADE_ALCDurationTotal = "FK10611";

        public const string MADE_PreviousName = "FK10702";
        public const string MADE_TelephoneNumber = "FK10703";
        public const string MADE_PermanentHomeAddressLine1 = "FK10704";
        public const string MADE_PermanentHomeAddressLine2 = "FK10705";
        public const string MADE_PatientRegistrantEmployer = "FK10706";
        public const string MADE_RegistrantSurname = "FK10707";
        public const string MADE_RegistrantGivenName = "FK10708";
        public const string MADE_HCNExpiredDate = "FK10709";

        /// <summary>
        /// The count member is declared first but holds FK10813, after the per-entry codes FK10802
        /// to FK10812. The two provider codes below continue past it at FK10814 and FK10815. In
        /// this group a value above the count does not mean the code belongs to a different group.
        /// </summary>
        public const string TransferWorksheetOccCount = "FK10813";
        public const string TransferWorksheetOccurrence = "FK10802";
        public const string TransferWorksheetService = "FK10803";
        public const string TransferWorksheetType = "FK10804";
        public const string TransferWorksheetDays = "FK10805";
        public const string TransferWorksheetPriority = "FK10806";
        public const string TransferWorksheetNurseArea = "FK10807";
        public const string TransferWorksheetNurseUnits = "FK10808";
        public const string TransferWorksheetInDate = "FK10809";
        public const string TransferWorksheetInTime = "FK10810";
        public const string TransferWorksheetOutDate = "FK10811";
        public const string TransferWorksheetOutTime = "FK10812";
        public const string TransferWorksheetProviderNumber = "FK10814";
        public const string TransferWorksheetProviderService = "FK10815";
        
        /// <summary>
        /// The FK109 group uses its xx01 slot for a title code, which is also done by IntervTitle
        /// (FK11301), SCUTitle (FK11401), CJRR_Header (FK12901) and Harm_Header (FK13001). The
        /// count code FK10912 is the highest value here, one above PatientServiceOutTime at
        /// FK10911.
        /// </summary>
        public const string PatientServiceTitle = "FK10901";
        public const string PatientServiceOccCount = "FK10912";
        public const string PatientServiceOccurrence = "FK10902";
        public const string PatientService = "FK10903";
        public const string PatientServiceType = "FK10904";
        public const string PatientServiceDays = "FK10905";
        public const string PatientServiceNurseArea = "FK10906";
        public const string PatientServiceNurseUnits = "FK10907";
        public const string PatientServiceInDate = "FK10908";
        public const string PatientServiceInTime = "FK10909";
        public const string PatientServiceOutDate = "FK10910";
        public const string PatientServiceOutTime = "FK10911";

        /// <summary>
        /// ProviderOccCount holds FK11008, the highest value in the FK110 group, while the other
        /// members run from FK11002 to FK11007.
        /// </summary>
        public const string ProviderOccCount = "FK11008";
        public const string ProviderOccurrence = "FK11002";
        public const string ProviderType = "FK11003";
        public const string ProviderNumber = "FK11004";
        public const string ProviderService = "FK11005";
        public const string ProviderNumberMedicalConsultations = "FK11006";
        public const string ProviderNumberNonMedicalConsultations = "FK11007";

        /// <summary>
        /// The count takes FK11107 right after DiagnosisCluster at FK11106, and SNOMED_CT_ID
        /// continues at FK11108, past the count.
        /// </summary>
        public const string DiagnosisOccCount = "FK11107";
        public const string DiagnosisOccurrence = "FK11102";
        public const string DiagnosisPrefix = "FK11103";
        /// <summary>
        /// DiagnosisCode (FK11104) is not the same code as VisitDiagnosisCode (FK19999),
        /// SCUDiagnosisCode (FK11410) or CMG_DiagnosisCode (FK18005). Each name maps to its own
        /// string.
        /// </summary>
        public const string DiagnosisCode = "FK11104";
        public const string DiagnosisType = "FK11105";
        public const string DiagnosisCluster = "FK11106";
        public const string SNOMED_CT_ID = "FK11108";

        /// <summary>
        /// The FK112 group has no title, count or occurrence member. It is seven consecutive codes
        /// from FK11202 to FK11208.
        /// </summary>
        public const string ClinicalTumor = "FK11202";
        public const string ClinicalNode = "FK11203";
        public const string ClinicalMetastasis = "FK11204";
        public const string PathologicalTumor = "FK11205";
        public const string PathologicalNode = "FK11206";
        public const string PathologicalMetastasis = "FK11207";
        public const string SummaryStage = "FK11208";
        
        /// <summary>
        /// The FK113 group runs its per-entry codes unbroken from FK11302 (IntervOccurrence) to
        /// FK11326 (IntervTripNumber). The count follows at FK11327, FK11328 is skipped, and
        /// FlaggedIntervention through IntervAnaesthetistService continue from FK11329 to FK11334.
        /// </summary>
        public const string IntervTitle = "FK11301";
        public const string IntervOccCount = "FK11327";
        public const string IntervOccurrence = "FK11302";
        public const string IntervEpisodeNumber = "FK11303";
        public const string IntervEpisodeStartDate = "FK11304";
        public const string IntervEpisodeStartTime = "FK11305";
        public const string IntervEpisodeEndDate = "FK11306";
        public const string IntervEpisodeEndTime = "FK11307";
        public const string IntervEpisodeDuration = "FK11308";
        /// <summary>
        /// InterventionCode (FK11309) is separate from VisitInterventionCode (FK19998),
        /// CMG_InterventionCode (FK18007) and CACS_InterventionCode (FK18054).
        /// </summary>
        public const string InterventionCode = "FK11309";
        public const string InterventionSuffix = "FK11310";
        public const string IntervAttributeStatus = "FK11311";
        public const string IntervAttributeLocation = "FK11312";
        public const string IntervAttributeExtent = "FK11313";
        public const string IntervLocationCode = "FK11314";
        public const string IntervTissueCode = "FK11315";
        public const string IntervProviderNumber = "FK11316";
        public const string IntervProviderService = "FK11317";
        public const string IntervAnaesthetist = "FK11318";
        public const string IntervAnaestheticTechnique = "FK11319";
        public const string IntervOOHIndicator = "FK11320";
        public const string IntervOOHInstitution = "FK11321";
        public const string IntervUnplannedReturn = "FK11322";
        public const string IntervPreAdmitFlag = "FK11323";
        public const string IntervEUL = "FK11324";
        public const string IntervExtra = "FK11325";
        public const string IntervTripNumber = "FK11326";
        public const string FlaggedIntervention = "FK11329";
        public const string ORURN = "FK11330";
        public const string IntervJointIdentifier = "FK11331";
        public const string IntervRevisionReason = "FK11332";
        public const string IntervComments = "FK11333";
        public const string IntervAnaesthetistService = "FK11334";

        /// <summary>
        /// The FK114 group has the same layout as the FK109 group: title at FK11401, per-entry
        /// codes FK11402 to FK11410, and the count as the highest value at FK11411.
        /// </summary>
        public const string SCUTitle = "FK11401";
        public const string SCUOccCount = "FK11411";
        public const string SCUOccurrence = "FK11402";
        public const string SCUNumber = "FK11403";
        public const string SCUAdmitDate = "FK11404";
        public const string SCUAdmitTime = "FK11405";
        public const string SCUDischargeDate = "FK11406";
        public const string SCUDischargeTime = "FK11407";
        public const string SCULOSDays = "FK11408";
        public const string SCULOSHours = "FK11409";
        public const string SCUDiagnosisCode = "FK11410";

        /// <summary>
        /// Each BasicOptionBoxN code is FK115 followed by N + 1 in two digits. Box 1 is FK11502 and
        /// box 19 is FK11520, because the xx01 slot is not used in this group.
        /// </summary>
        public const string BasicOptionBox1 = "FK11502";
        public const string BasicOptionBox2 = "FK11503";
        public const string BasicOptionBox3 = "FK11504";
        public const string BasicOptionBox4 = "FK11505";
        public const string BasicOptionBox5 = "FK11506";
        public const string BasicOptionBox6 = "FK11507";
        public const string BasicOptionBox7 = "FK11508";
        public const string BasicOptionBox8 = "FK11509";
        public const string BasicOptionBox9 = "FK11510";
        public const string BasicOptionBox10 = "FK11511";
        public const string BasicOptionBox11 = "FK11512";
        public const string BasicOptionBox12 = "FK11513";
        public const string BasicOptionBox13 = "FK11514";
        public const string BasicOptionBox14 = "FK11515";
        public const string BasicOptionBox15 = "FK11516";
        public const string BasicOptionBox16 = "FK11517";
        public const string BasicOptionBox17 = "FK11518";
        public const string BasicOptionBox18 = "FK11519";
        public const string BasicOptionBox19 = "FK11520";

        /// <summary>
        /// The FK116 group climbs by one from MHSourceReferral at FK11602 to
        /// MHFrequencyOfRestraint04 at FK11623, with no gaps.
        /// </summary>
        public const string MHSourceReferral = "FK11602";
        public const string MHMethodAdmission = "FK11603";
        public const string MHChangeLegalStatus = "FK11604";
        public const string MHAWOL = "FK11605";
        public const string MHSuicide = "FK11606";
        public const string MHPreviousPsychiatricAdmission = "FK11607";
        public const string MHReferredTo = "FK11608";
        public const string MHECTTreatment = "FK11609";
        public const string MHNumberECTTreatments = "FK11610";
        public const string MHEducation = "FK11611";
        public const string MHEmploymentStatus = "FK11612";
        public const string MHFinancialSupport = "FK11613";
        public const string MHLegalStatusUponArrivalToED = "FK11614";
        public const string MHLegalStatusAtAdmission = "FK11615";
        /// <summary>
        /// The restraint codes come in type/frequency pairs. For pair k, the type code is FK11616 +
        /// 2(k − 1) and the frequency code is one higher. For k = 4 that gives FK11622 and FK11623,
        /// matching the last two members.
        /// </summary>
        public const string MHTypeOfRestraint01 = "FK11616";
        public const string MHFrequencyOfRestraint01 = "FK11617";
        public const string MHTypeOfRestraint02 = "FK11618";
        public const string MHFrequencyOfRestraint02 = "FK11619";
        public const string MHTypeOfRestraint03 = "FK11620";
        public const string MHFrequencyOfRestraint03 = "FK11621";
        public const string MHTypeOfRestraint04 = "FK11622";
        public const string MHFrequencyOfRestraint04 = "FK11623";

        /// <summary>
        /// The count sits in the middle of this group at FK11721, not at its end. ProjectDataFieldN
        /// equals FK11703 + N for N from 1 to 17, so field 17 is FK11720, right below the count.
        /// </summary>
        public const string ProjectOccCount = "FK11721";
        public const string ProjectOccurrence = "FK11702";
        public const string ProjectNumber = "FK11703";
        public const string ProjectDataField1 = "FK11704";
        public const string ProjectDataField2 = "FK11705";
        public const string ProjectDataField3 = "FK11706";
        public const string ProjectDataField4 = "FK11707";
        public const string ProjectDataField5 = "FK11708";
        public const string ProjectDataField6 = "FK11709";
        public const string ProjectDataField7 = "FK11710";
        public const string ProjectDataField8 = "FK11711";
        public const string ProjectDataField9 = "FK11712";
        public const string ProjectDataField10 = "FK11713";
        public const string ProjectDataField11 = "FK11714";
        public const string ProjectDataField12 = "FK11715";
        public const string ProjectDataField13 = "FK11716";
        public const string ProjectDataField14 = "FK11717";
        public const string ProjectDataField15 = "FK11718";
        public const string ProjectDataField16 = "FK11719";
        public const string ProjectDataField17 = "FK11720";
        /// <summary>
        /// From field 18 the offset changes to FK11705 + N, because FK11721 is the count and
        /// FK11722 is skipped. Field 18 is FK11723 and field 24 is FK11729, so a single formula for
        /// all 24 fields would be wrong from field 18 onward.
        /// </summary>
        public const string ProjectDataField18 = "FK11723";
        public const string ProjectDataField19 = "FK11724";
        public const string ProjectDataField20 = "FK11725";
        public const string ProjectDataField21 = "FK11726";
        public const string ProjectDataField22 = "FK11727";
        public const string ProjectDataField23 = "FK11728";
        public const string ProjectDataField24 = "FK11729";

        /// <summary>
        /// After the indicator at FK11802, five products each take four consecutive codes in the
        /// order base, Typed, Units, XMatch. RedBloodCell uses FK11803 to FK11806, and OtherBlood
        /// uses FK11819 to FK11822, matching 11803 + 4 × 4.
        /// </summary>
        public const string BloodTransfusionIndicator = "FK11802";
        public const string RedBloodCell = "FK11803";
        public const string RedBloodCellTyped = "FK11804";
        public const string RedBloodCellUnits = "FK11805";
        public const string RedBloodCellXMatch = "FK11806";
        public const string Platelets = "FK11807";
        public const string PlateletsTyped = "FK11808";
        public const string PlateletsUnits = "FK11809";
        public const string PlateletsXMatch = "FK11810";
        public const string Plasma = "FK11811";
        public const string PlasmaTyped = "FK11812";
        public const string PlasmaUnits = "FK11813";
        public const string PlasmaXMatch = "FK11814";
        public const string Albumin = "FK11815";
        public const string AlbuminTyped = "FK11816";
        public const string AlbuminUnits = "FK11817";
        public const string AlbuminXMatch = "FK11818";
        public const string OtherBlood = "FK11819";
        public const string OtherBloodTyped = "FK11820";
        public const string OtherBloodUnits = "FK11821";
        public const string OtherBloodXMatch = "FK11822";
        /// <summary>
        /// AutologousTransfusion is a single code at FK11823, placed right after the last four-code
        /// product.
        /// </summary>
        public const string AutologousTransfusion = "FK11823";
        /// <summary>
        /// From here each product has only its base member, and the values step by four.
        /// CryoprecipitatePlasma is FK11824 and ProteinC_OtherFactors, the ninth in the run, is
        /// FK11824 + 4 × 8 = FK11856.
        /// </summary>
        public const string CryoprecipitatePlasma = "FK11824";
        public const string CryosupernatantPlasma = "FK11828";
        public const string IVIG_SCIG = "FK11832";
        public const string Fibrinogen = "FK11836";
        public const string PCC = "FK11840";
        public const string FEIBA = "FK11844";
        public const string AntithrombinIII = "FK11848";
        public const string C1Inhibitor = "FK11852";
        public const string ProteinC_OtherFactors = "FK11856";

        /// <summary>
        /// The FK119 group runs by one from FK11902 to LaborLOSHour at FK11920, with no gaps.
        /// </summary>
        public const string NumberPreviousTermDeliveries = "FK11902";
        public const string NumberPreviousPreTermDeliveries = "FK11903";
        public const string NumberPreviousSpontaneousAbortions = "FK11904";
        public const string NumberPreviousTherapeuticAbortions = "FK11905";
        public const string NumberPreviousLiveBirths = "FK11906";
        public const string GestationalAge = "FK11907";
        public const string DeliveryDate = "FK11908";
        public const string DeliveryTime = "FK11909";
        public const string DateLastMenses = "FK11910";
        public const string BreastfeedingDischarge = "FK11911";
        public const string InitialOR = "FK11912";
        public const string SubsequentOR = "FK11913";
        public const string Sterilization = "FK11914";
        public const string Complication1 = "FK11915";
        public const string Complication2 = "FK11916";
        public const string Complication3 = "FK11917";
        public const string ReproductiveCareComments = "FK11918";
        public const string LaborLOS = "FK11919";
        public const string LaborLOSHour = "FK11920";

        /// <summary>
        /// MADE_NumberPrenatalVisitsOld (FK12004) and MADE_NumberPrenatalVisits (FK12005) are
        /// separate codes, as are the two presentation codes in the next group, so the two names in
        /// each pair do not share a code. The FK120 group runs without gaps from FK12002 to
        /// FK12024.
        /// </summary>
        public const string MADE_AnalgesicDuringLabor = "FK12002";
        public const string MADE_DateFirstPrenatalVisit = "FK12003";
        public const string MADE_NumberPrenatalVisitsOld = "FK12004";
        public const string MADE_NumberPrenatalVisits = "FK12005";
        public const string MADE_Gravida = "FK12006";
        public const string MADE_Para = "FK12007";
        public const string MADE_Weight = "FK12008";
        public const string MADE_Education = "FK12009";
        public const string MADE_SmokingCigarettesDay = "FK12010";
        public const string MADE_SmokingQuitDate = "FK12011";
        public const string MADE_AlcoholUseDuringPregnancy = "FK12012";
        public const string MADE_DaysAlcoholConsumed = "FK12013";
        public const string MADE_DrinksDay = "FK12014";
        public const string MADE_PreConceptionFolicAcid = "FK12015";
        public const string MADE_PostConceptionFolicAcid = "FK12016";
        public const string MADE_StartDateFirstStageLabour = "FK12017";
        public const string MADE_StartTimeFirstStageLabour = "FK12018";
        public const string MADE_DurationFirstStageLabour = "FK12019";
        public const string MADE_StartDateSecondStageLabour = "FK12020";
        public const string MADE_StartTimeSecondStageLabour = "FK12021";
        public const string MADE_DurationSecondStageLabour = "FK12022";
        public const string MADE_SmokingInPregnancy = "FK12023";
        public const string MADE_AlcoholQuitDate = "FK12024";

        /// <summary>
        /// The FK121 group climbs by one from FK12102 to MADE_MothersPHIN at FK12117.
        /// </summary>
        public const string MADE_PresentationDeliveryOld = "FK12102";
        public const string MADE_PresentationDelivery = "FK12103";
        public const string MADE_PositionDelivery = "FK12104";
        public const string MADE_RoutineCare = "FK12105";
        public const string MADE_FreeFlowOxygen = "FK12106";
        public const string MADE_BagMaskVentilationResuscitation = "FK12107";
        public const string MADE_IntubationReasonsOther = "FK12108";
        public const string MADE_MedicationsAdministeredResuscitation = "FK12109";
        public const string MADE_NarcanNaloxoneAdministration = "FK12110";
        public const string MADE_ChestCompression = "FK12111";
        public const string MADE_Feeding = "FK12112";
        public const string MADE_Meconium = "FK12113";
        public const string MADE_Apgar1Minute = "FK12114";
        public const string MADE_Apgar5Minute = "FK12115";
        public const string MADE_Gestation = "FK12116";
        public const string MADE_MothersPHIN = "FK12117";

        /// <summary>
        /// The FK122 group is eleven consecutive codes from FK12202 to FK12212.
        /// </summary>
        public const string DeathInOR = "FK12202";
        public const string DeathInSCU = "FK12203";
        public const string AutopsyPerformed = "FK12204";
        public const string CoronerCase = "FK12205";
        public const string DeathLessTwoDaysPostOP = "FK12206";
        public const string DeathBetweenTwoTenDaysPostOP = "FK12207";
        public const string DeathGreaterTenDaysPostOP = "FK12208";
        public const string DeathTwoDaysAfterAdmission = "FK12209";
        public const string DeathTrauma = "FK12210";
        public const string PregnancyDeath = "FK12211";
        public const string OtherDeath = "FK12212";

        /// <summary>
        /// The three MADE_ groups from FK123 to FK125 each place their count as the highest value:
        /// FK12307, FK12405 and FK12505. Their occurrence code sits at xx02, and the per-entry
        /// codes lie between.
        /// </summary>
        public const string MADE_ALCOccCount = "FK12307";
        public const string MADE_ALCOccurrence = "FK12302";
        public const string MADE_DateDesignatedALC = "FK12303";
        public const string MADE_DateReassignedAcute = "FK12304";
        public const string MADE_ALCReasonCode = "FK12305";
        public const string MADE_ALCDuration = "FK12306";

        public const string MADE_NonALCOccCount = "FK12405";
        public const string MADE_NonALCOccurrence = "FK12402";
        public const string MADE_NonALCDuration = "FK12403";
        public const string MADE_NonALCReason = "FK12404";

        public const string MADE_FacilityStudyOccCount = "FK12505";
        public const string MADE_FacilityStudyOccurrence = "FK12502";
        public const string MADE_FacilityStudyDate = "FK12503";
        public const string MADE_FacilityStudyCode = "FK12504";

        /// <summary>
        /// The FK126 group holds eight consecutive codes from FK12602 to FK12609. The class stores
        /// only these code strings; it holds no flag values or dates of its own.
        /// </summary>
        public const string IsValid = "FK12602";
        public const string IsComplete = "FK12603";
        public const string IsFileCreate = "FK12604";
        public const string IsFileCorrect = "FK12605";
        public const string IsDelete = "FK12606";
        public const string LastFileCreateDate = "FK12607";
        public const string IsCustomValid = "FK12608";
        public const string IsReciprocalBill = "FK12609";

        /// <summary>
        /// The FK127 group runs from LOSDays at FK12702 to PostOpDays at FK12711, with no gaps.
        /// </summary>
        public const string LOSDays = "FK12702";
        public const string LOSHours = "FK12703";
        public const string LOSMinutes = "FK12704";
        public const string LOSTotal = "FK12705";
        public const string AcuteLOS = "FK12706";
        public const string ALCLOS = "FK12707";
        public const string Comorbidity = "FK12708";
        public const string SurgicalCase = "FK12709";
        public const string PreOpDays = "FK12710";
        public const string PostOpDays = "FK12711";

        /// <summary>
        /// The FK128 group has two title/count pairs: FK12801/FK12802, and FK12806/FK12807.
        /// NursingAreaCount takes FK12803, and FK12804 and FK12805 are not assigned here.
        /// </summary>
        public const string GALNEVIK_AdmittingNursingTitle = "FK12801";
        public const string GALNEVIK_AdmittingNursingCount = "FK12802";
        public const string GALNEVIK_NursingAreaCount = "FK12803";
        public const string GALNEVIK_ProcesureTitle = "FK12806";
        public const string GALNEVIK_ProcesureCount = "FK12807";

        /// <summary>
        /// In this group the count sits right after the header at FK12902, unlike the groups that
        /// put the count last. The per-joint codes run from FK12903 to FK12915, then jump to
        /// FK12918 and FK12919.
        /// </summary>
        public const string CJRR_Header = "FK12901";
        public const string CJRR_OccCount = "FK12902";
        public const string CJRR_Occurrence = "FK12903";
        public const string CJRR_JointIdentifier = "FK12904";
        public const string CJRR_Side = "FK12905";
        public const string CJRR_Cement = "FK12906";
        public const string CJRR_CementOther = "FK12907";
        public const string CJRR_CementProductNumber = "FK12908";
        public const string CJRR_CementLotNumber = "FK12909";
        public const string CJRR_Component1 = "FK12910";
        public const string CJRR_Component2 = "FK12911";
        public const string CJRR_Component3 = "FK12912";
        public const string CJRR_Intervention = "FK12913";
        public const string CJRR_Status = "FK12914";
        public const string CJRR_Location = "FK12915";
        public const string CJRR_JointType = "FK12918";
        public const string CJRR_IntervDate = "FK12919";
        /// <summary>
        /// The part codes share the FK129 prefix but start at FK12951, which keeps them apart from
        /// the joint codes below FK12920. The occurrence code FK12953 is followed by four more
        /// occurrence codes, FK12954 to FK12957.
        /// </summary>
        public const string CJRR_PartHeader = "FK12951";
        public const string CJRR_PartOccCount = "FK12952";
        public const string CJRR_PartOccurrence = "FK12953";
        public const string CJRR_PartOccurrenceFile = "FK12954";
        public const string CJRR_PartOccurrenceJoint = "FK12955";
        public const string CJRR_PartOccurrenceComponent = "FK12956";
        public const string CJRR_PartOccurrencePart = "FK12957";
        public const string CJRR_PartManufacturer = "FK12958";
        public const string CJRR_PartManufacturerOther = "FK12959";
        public const string CJRR_PartProductNumber = "FK12960";
        public const string CJRR_PartLotNumber = "FK12961";

        /// <summary>
        /// The FK130 group is four consecutive codes, with the header in the xx01 slot as in the
        /// title-led groups above.
        /// </summary>
        public const string Harm_Header = "FK13001";
        public const string Harm_Version = "FK13002";
        public const string Harm_Group = "FK13003";
        public const string Harm_Desc = "FK13004";

        /// <summary>
        /// The four grouper groups (CMG_, CACS_, FI_, HIG_) begin 50 apart at FK18002, FK18052,
        /// FK18102 and FK18152, and each opens with GrouperOccurrence followed by GrouperYear.
        /// FK18004 is skipped here, so CMG_DiagnosisCode is FK18005.
        /// </summary>
        public const string CMG_GrouperOccurrence = "FK18002";
        public const string CMG_GrouperYear = "FK18003";
        public const string CMG_DiagnosisCode = "FK18005";
        public const string CMG_DiagnosisType = "FK18006";
        public const string CMG_InterventionCode = "FK18007";
        public const string CMG = "FK18008";
        public const string CMG_MCC = "FK18009";
        public const string CMG_RIW = "FK18010";
        public const string CMG_RIW_Dollar = "FK18011";
        public const string CMG_ELOS = "FK18012";
        public const string CMG_Trim = "FK18013";
        public const string CMG_Description = "FK18014";
        public const string CMG_AgeCategory = "FK18015";
        public const string CMG_ComorbidityLevel = "FK18016";
        public const string CMG_FlaggedInterventionFactorCount = "FK18017";
        public const string CMG_InterventionEventCount = "FK18018";
        public const string CMG_InpatientRIWAtypicalCode = "FK18019";
        public const string CMG_InterventionOOHCount = "FK18020";
        public const string CMG_InpatientRILevel = "FK18021";
        public const string CMG_Partition = "FK18022";
        public const string CMG_Tenth_Percent = "FK18023";
        public const string CMG_TwentyfifthPercent = "FK18024";
        public const string CMG_FiftiethPercent = "FK18025";
        public const string CMG_BatchGroupDate = "FK18026";
        public const string CMG_IsFixed = "FK18027";
        /// <summary>
        /// CMG_ExpiryDate is FK18030, declared after CMG_IsFixed (FK18027), yet FK18028 and FK18029
        /// belong to the VendorID members declared further down.
        /// </summary>
        public const string CMG_ExpiryDate = "FK18030";
        public const string CMG_LOS = "FK18031";
        public const string CMG_AcuteLOS = "FK18032";
        public const string CMG_ALCLOS = "FK18033";
        /// <summary>
        /// These two members take FK18028 and FK18029 but are declared after CMG_ALCLOS at FK18033.
        /// FK18033 is the highest value in this range, even though the last line of the group shows
        /// FK18029.
        /// </summary>
        public const string VendorIDGrouper = "FK18028";
        public const string VendorIDAbstract = "FK18029";

        /// <summary>
        /// The CACS_ group runs by one from FK18052 to FK18060.
        /// </summary>
        public const string CACS_GrouperOccurrence = "FK18052";
        public const string CACS_GrouperYear = "FK18053";
        public const string CACS_InterventionCode = "FK18054";
        public const string CACS = "FK18055";
        public const string CACS_Description = "FK18056";
        public const string CACS_MAC = "FK18057";
        public const string CACS_AgeCategory = "FK18058";
        public const string CACS_AnaestheticCategory = "FK18059";
        public const string CACS_MIT_TotalCount = "FK18060";

        /// <summary>
        /// The FI_ group runs by one from FK18102 to FI_CMGTransplantFlag at FK18135, staying below
        /// the HIG_ start at FK18152.
        /// </summary>
        public const string FI_GrouperOccurrence = "FK18102";
        public const string FI_GrouperYear = "FK18103";
        public const string FI_CMG_ReturnCode = "FK18104";
        public const string FI_IntervAttStatus = "FK18105";
        public const string FI_IntervAttLocation = "FK18106";
        public const string FI_IntervAttExtent = "FK18107";
        public const string FI_InterventionEpisode = "FK18108";
        public const string FI_InpatientRITotalFactor = "FK18109";
        public const string FI_ComorbidityTotalFactor = "FK18110";
        public const string FI_PreDeliveryFlag = "FK18111";
        public const string FI_CardioversionFlag = "FK18112";
        public const string FI_CellSaverFlag = "FK18113";
        public const string FI_ChemotherapyFlag = "FK18114";
        public const string FI_DialysisFlag = "FK18115";
        public const string FI_HeartResuscitationFlag = "FK18116";
        public const string FI_MechanicalVentGreat96Hours = "FK18117";
        public const string FI_MechanicalVentLess96Hours = "FK18118";
        public const string FI_FeedingTubeFlag = "FK18119";
        public const string FI_ParacentesisFlag = "FK18120";
        public const string FI_ParenteralNutritionFlag = "FK18121";
        public const string FI_PleurocentesisFlag = "FK18122";
        public const string FI_RadiotherapyFlag = "FK18123";
        public const string FI_TracheostomyFlag = "FK18124";
        public const string FI_VascularAccessDdeviceFlag = "FK18125";
        public const string FI_BiopsyFlag = "FK18126";
        public const string FI_EndoscopyFlag = "FK18127";
        public const string FI_ECMOFlag = "FK18128";
        public const string FI_MedicalCMG = "FK18129";
        public const string FI_InpatientTypicalRIW = "FK18130";
        public const string FI_HL_CMG = "FK18131";
        public const string FI_CMGCareLevel = "FK18132";
        public const string FI_CMGProviderService = "FK18133";
        public const string FI_CMGProviderServiceGroup = "FK18134";
        public const string FI_CMGTransplantFlag = "FK18135";


        /// <summary>
        /// The HIG_ group runs by one from FK18152 to HIG_IsFixed at FK18168.
        /// </summary>
        public const string HIG_GrouperOccurrence = "FK18152";
        public const string HIG_GrouperYear = "FK18153";
        public const string HIG_Code = "FK18154";
        public const string HIG_Weight = "FK18155";
        public const string HIG_Description = "FK18156";
        public const string HIG_AgeCategory = "FK18157";
        public const string HIG_AtypicalCode = "FK18158";
        public const string HIG_ELOS = "FK18159";
        public const string HIG_FI_TotalCount = "FK18160";
        public const string HIG_HomeCareFlag = "FK18161";
        public const string HIG_MaternalAgeFlag = "FK18162";
        public const string HIG_PalliativeCareFlag = "FK18163";
        public const string HIG_OOHFlag = "FK18164";
        public const string HIG_SCUFlag = "FK18165";
        public const string HIG_LongStayTrimDays = "FK18166";
        public const string HIG_ShortStayTrimDays = "FK18167";
        public const string HIG_IsFixed = "FK18168";

            /// <summary>
            /// The user fields come in five blocks of thirty codes, starting at FK18702, FK18752,
            /// FK18802, FK18852 and FK18902, which hold fields 1–5, 6–10, 11–15, 16–20 and 21–25.
            /// Inside a block the code is the block start, plus 0, 5, 10, 15, 20 or 25 for Date,
            /// Time, LookUp, Numeric, Text or Note, plus the field's position in the block. For
            /// UserNoteField19: FK18852 + 25 + 3 = FK18880.
            /// </summary>
            public const string UserDateField1 = "FK18702";
        public const string UserDateField2 = "FK18703";
        public const string UserDateField3 = "FK18704";
        public const string UserDateField4 = "FK18705";
        public const string UserDateField5 = "FK18706";
        public const string UserTimeField1 = "FK18707";
        public const string UserTimeField2 = "FK18708";
        public const string UserTimeField3 = "FK18709";
        public const string UserTimeField4 = "FK18710";
        public const string UserTimeField5 = "FK18711";
        public const string UserLookUpField1 = "FK18712";
        public const string UserLookUpField2 = "FK18713";
        public const string UserLookUpField3 = "FK18714";
        public const string UserLookUpField4 = "FK18715";
        public const string UserLookUpField5 = "FK18716";
        public const string UserNumericField1 = "FK18717";
        public const string UserNumericField2 = "FK18718";
        public const string UserNumericField3 = "FK18719";
        public const string UserNumericField4 = "FK18720";
        public const string UserNumericField5 = "FK18721";
        public const string UserTextField1 = "FK18722";
        public const string UserTextField2 = "FK18723";
        public const string UserTextField3 = "FK18724";
        public const string UserTextField4 = "FK18725";
        public const string UserTextField5 = "FK18726";
        public const string UserNoteField1 = "FK18727";
        public const string UserNoteField2 = "FK18728";
        public const string UserNoteField3 = "FK18729";
        public const string UserNoteField4 = "FK18730";
        public const string UserNoteField5 = "FK18731";
        /// <summary>
        /// The second block starts 50 above the first. UserDateField6 is FK18752, and
        /// UserNoteField10 ends it at FK18752 + 25 + 4 = FK18781.
        /// </summary>
        public const string UserDateField6 = "FK18752";
        public const string UserDateField7 = "FK18753";
        public const string UserDateField8 = "FK18754";
        public const string UserDateField9 = "FK18755";
        public const string UserDateField10 = "FK18756";
        public const string UserTimeField6 = "FK18757";
        public const string UserTimeField7 = "FK18758";
        public const string UserTimeField8 = "FK18759";
        public const string UserTimeField9 = "FK18760";
        public const string UserTimeField10 = "FK18761";
        public const string UserLookUpField6 = "FK18762";
        public const string UserLookUpField7 = "FK18763";
        public const string UserLookUpField8 = "FK18764";
        public const string UserLookUpField9 = "FK18765";
        public const string UserLookUpField10 = "FK18766";
        public const string UserNumericField6 = "FK18767";
        public const string UserNumericField7 = "FK18768";
        public const string UserNumericField8 = "FK18769";
        public const string UserNumericField9 = "FK18770";
        public const string UserNumericField10 = "FK18771";
        public const string UserTextField6 = "FK18772";
        public const string UserTextField7 = "FK18773";
        public const string UserTextField8 = "FK18774";
        public const string UserTextField9 = "FK18775";
        public const string UserTextField10 = "FK18776";
        public const string UserNoteField6 = "FK18777";
        public const string UserNoteField7 = "FK18778";
        public const string UserNoteField8 = "FK18779";
        public const string UserNoteField9 = "FK18780";
        public const string UserNoteField10 = "FK18781";
        /// <summary>
        /// The third block starts at FK18802. As a check, UserTextField13 is FK18802 + 20 + 2 =
        /// FK18824.
        /// </summary>
        public const string UserDateField11 = "FK18802";
        public const string UserDateField12 = "FK18803";
        public const string UserDateField13 = "FK18804";
        public const string UserDateField14 = "FK18805";
        public const string UserDateField15 = "FK18806";
        public const string UserTimeField11 = "FK18807";
        public const string UserTimeField12 = "FK18808";
        public const string UserTimeField13 = "FK18809";
        public const string UserTimeField14 = "FK18810";
        public const string UserTimeField15 = "FK18811";
        public const string UserLookUpField11 = "FK18812";
        public const string UserLookUpField12 = "FK18813";
        public const string UserLookUpField13 = "FK18814";
        public const string UserLookUpField14 = "FK18815";
        public const string UserLookUpField15 = "FK18816";
        public const string UserNumericField11 = "FK18817";
        public const string UserNumericField12 = "FK18818";
        public const string UserNumericField13 = "FK18819";
        public const string UserNumericField14 = "FK18820";
        public const string UserNumericField15 = "FK18821";
        public const string UserTextField11 = "FK18822";
        public const string UserTextField12 = "FK18823";
        public const string UserTextField13 = "FK18824";
        public const string UserTextField14 = "FK18825";
        public const string UserTextField15 = "FK18826";
        public const string UserNoteField11 = "FK18827";
        public const string UserNoteField12 = "FK18828";
        public const string UserNoteField13 = "FK18829";
        public const string UserNoteField14 = "FK18830";
        public const string UserNoteField15 = "FK18831";
        public const string UserDateField16 = "FK18852";
        public const string UserDateField17 = "FK18853";
        public const string UserDateField18 = "FK18854";
        public const string UserDateField19 = "FK18855";
        public const string UserDateField20 = "FK18856";
        public const string UserTimeField16 = "FK18857";
        public const string UserTimeField17 = "FK18858";
        public const string UserTimeField18 = "FK18859";
        public const string UserTimeField19 = "FK18860";
        public const string UserTimeField20 = "FK18861";
        public const string UserLookUpField16 = "FK18862";
        public const string UserLookUpField17 = "FK18863";
        public const string UserLookUpField18 = "FK18864";
        public const string UserLookUpField19 = "FK18865";
        public const string UserLookUpField20 = "FK18866";
        public const string UserNumericField16 = "FK18867";
        public const string UserNumericField17 = "FK18868";
        public const string UserNumericField18 = "FK18869";
        public const string UserNumericField19 = "FK18870";
        public const string UserNumericField20 = "FK18871";
        public const string UserTextField16 = "FK18872";
        public const string UserTextField17 = "FK18873";
        public const string UserTextField18 = "FK18874";
        public const string UserTextField19 = "FK18875";
        public const string UserTextField20 = "FK18876";
        public const string UserNoteField16 = "FK18877";
        public const string UserNoteField17 = "FK18878";
        public const string UserNoteField18 = "FK18879";
        public const string UserNoteField19 = "FK18880";
        public const string UserNoteField20 = "FK18881";
        public const string UserDateField21 = "FK18902";
        public const string UserDateField22 = "FK18903";
        public const string UserDateField23 = "FK18904";
        public const string UserDateField24 = "FK18905";
        public const string UserDateField25 = "FK18906";
        public const string UserTimeField21 = "FK18907";
        public const string UserTimeField22 = "FK18908";
        public const string UserTimeField23 = "FK18909";
        public const string UserTimeField24 = "FK18910";
        public const string UserTimeField25 = "FK18911";
        public const string UserLookUpField21 = "FK18912";
        public const string UserLookUpField22 = "FK18913";
        public const string UserLookUpField23 = "FK18914";
        public const string UserLookUpField24 = "FK18915";
        public const string UserLookUpField25 = "FK18916";
        public const string UserNumericField21 = "FK18917";
        public const string UserNumericField22 = "FK18918";
        public const string UserNumericField23 = "FK18919";
        public const string UserNumericField24 = "FK18920";
        public const string UserNumericField25 = "FK18921";
        public const string UserTextField21 = "FK18922";
        public const string UserTextField22 = "FK18923";
        public const string UserTextField23 = "FK18924";
        public const string UserTextField24 = "FK18925";
        public const string UserTextField25 = "FK18926";
        public const string UserNoteField21 = "FK18927";
        public const string UserNoteField22 = "FK18928";
        public const string UserNoteField23 = "FK18929";
        public const string UserNoteField24 = "FK18930";
        public const string UserNoteField25 = "FK18931";
        /// <summary>
        /// UserFieldsInformationNurseArea takes FK18951, and NurseAreaN is FK18951 + N, so
        /// NurseArea1 is FK18952 and NurseArea10 is FK18961.
        /// </summary>
        public const string UserFieldsInformationNurseArea = "FK18951";
        public const string NurseArea1 = "FK18952";
        public const string NurseArea2 = "FK18953";
        public const string NurseArea3 = "FK18954";
        public const string NurseArea4 = "FK18955";
        public const string NurseArea5 = "FK18956";
        public const string NurseArea6 = "FK18957";
        public const string NurseArea7 = "FK18958";
        public const string NurseArea8 = "FK18959";
        public const string NurseArea9 = "FK18960";
        public const string NurseArea10 = "FK18961";

        /// <summary>
        /// Six therapy/units pairs take FK19142 to FK19153. Each therapy code is even and its units
        /// code is the next odd value, so Physiotherapy/PhysioUnits are FK19142/FK19143 and
        /// SecondOptionalTherapy/SecondOptionalUnits are FK19152/FK19153.
        /// </summary>
        public const string Physiotherapy = "FK19142";
        public const string PhysioUnits = "FK19143";
        public const string OccupationalTheraphy = "FK19144";
        public const string OccupationalUnits = "FK19145";
        public const string SpeechTherapy = "FK19146";
        public const string SpeechUnits = "FK19147";
        public const string RespiratoryTherapy = "FK19148";
        public const string RespiratoryUnits = "FK19149";
        public const string FirstOptionalTherapy = "FK19150";
        public const string FirstOptionalUnits = "FK19151";
        public const string SecondOptionalTherapy = "FK19152";
        public const string SecondOptionalUnits = "FK19153";
    }
}
