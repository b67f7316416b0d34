/*
 * Gives readable member names to OCAN field keys so other code can say FieldKeysOCAN.ChartNumber
 * instead of the literal "FK600106". The class holds only public string constants, with no state,
 * methods or required call order. The constants are grouped by topic, and the digits follow those
 * groups: after "FK60" come a three-digit block and a two-digit item, so FoodActions, "FK601807",
 * is block 018, item 07. Because the members are const, C# copies their values into the code that
 * references them at compile time, so a changed value reaches other assemblies only after they are
 * rebuilt.
 */
namespace LORLANIX.ClassInterfaces;
/// <summary>
/// Being static, the class cannot be instantiated or inherited. Its members are compile-time
/// constants, so they can also serve where C# needs a constant, such as switch case labels and
/// attribute arguments. Ordinary string equality is case-sensitive, so a key held as "fk600001"
/// would not equal RecordID.
/// </summary>
public static class FieldKeysOCAN
{
    /// <summary>
    /// Block 000 starts at item 01, while the later blocks start at item 02 or higher. Its items
    /// are not contiguous: ModuleType through VisitTime run from 02 to 08, and UserCode resumes at
    /// 11. Keys therefore cannot be produced by counting up from RecordID.
    /// </summary>
    public const string RecordID = "FK600001";
    public const string ModuleType = "FK600002";
    public const string ModuleID = "FK600003";
    public const string ModuleLink = "FK600004";
    public const string HiddenChartNumber = "FK600005";
    public const string LinkID = "FK600006";
    public const string VisitDate = "FK600007";
    public const string VisitTime = "FK600008";
    public const string UserCode = "FK600011";
    public const string UserDescription = "FK600012";
    public const string IsUserSave = "FK600013";
    /// <summary>
    /// Block 001 starts at item 03 rather than 02. It runs to item 25 and has no key at item 22,
    /// because SelfAssessOther is "FK600121" and InterfaceDate is "FK600123".
    /// </summary>
    public const string RegionalLink = "FK600103";
    public const string HospitalLink = "FK600104";
    public const string InstitutionNumber = "FK600105";
    public const string ChartNumber = "FK600106";
    public const string VolumeID = "FK600107";
    public const string FixChartNumber = "FK600108";
    public const string RegionPatientID = "FK600109";
    public const string UniversalEpisodeIdentifier = "FK600110";
    public const string HospitalAccountRecord = "FK600111";
    public const string OCANType = "FK600112";
    public const string StartDate = "FK600113";
    public const string CompletionDate = "FK600114";
    public const string LeadComplete = "FK600115";
    public const string CoderNumber = "FK600116";
    public const string ReasonOCAN = "FK600117";
    public const string ReasonChangeOCAN = "FK600118";
    public const string SelfAssessComplete = "FK600119";
    public const string SelfAssessIncompleteReason = "FK600120";
    public const string SelfAssessOther = "FK600121";
    /// <summary>
    /// InterfaceDate, InterfaceTime and InterfaceCoder form a date, time and coder trio. It
    /// parallels InputDate, InputTime and InputCoder in block 080 and FinishDate and FinishTime
    /// there, but these are separate keys with their own values.
    /// </summary>
    public const string InterfaceDate = "FK600123";
    public const string InterfaceTime = "FK600124";
    public const string InterfaceCoder = "FK600125";
    /// <summary>
    /// Block 002 runs without gaps from item 02 (FirstName) to item 21 (MaritalStatus). Each
    /// address part, such as AddressLine1 and City, has its own key rather than one combined
    /// address key.
    /// </summary>
    public const string FirstName = "FK600202";
    public const string MiddleName = "FK600203";
    public const string LastName = "FK600204";
    public const string PreferredName = "FK600205";
    public const string AddressLine1 = "FK600206";
    public const string AddressLine2 = "FK600207";
    public const string City = "FK600208";
    public const string Province = "FK600209";
    public const string PostalCode = "FK600210";
    public const string Email = "FK600211";
    /// <summary>
    /// BirthDateEstimated is a separate key next to BirthDate, "FK600213" against "FK600212", so
    /// the two values are held under different keys.
    /// </summary>
    public const string BirthDate = "FK600212";
    public const string BirthDateEstimated = "FK600213";
    /// <summary>
    /// HealthCareNumber, HCNVersion and HCNProvince occupy items 14 to 16. The short prefix HCN is
    /// used here as the names stand.
    /// </summary>
    public const string HealthCareNumber = "FK600214";
    public const string HCNVersion = "FK600215";
    public const string HCNProvince = "FK600216";
    public const string RecipientLocation = "FK600217";
    public const string ResideLHIN = "FK600218";
    public const string Gender = "FK600219";
    public const string GenderOther = "FK600220";
    public const string MaritalStatus = "FK600221";
    /// <summary>
    /// Repeating groups in this class share one layout: a Count key at item 02, an Occurrence key
    /// at item 03, and the per-entry fields from item 04. Here ConsumerPhoneNumber is "FK600304".
    /// The same Count and Occurrence pair opens blocks 004, 007, 008, 030, 037, 077 and 078.
    /// </summary>
    public const string ConsumerPhoneCount = "FK600302";
    public const string ConsumerPhoneOccurrence = "FK600303";
    public const string ConsumerPhoneNumber = "FK600304";
    public const string ConsumerPhoneExt = "FK600305";
    /// <summary>
    /// Block 004 starts with the MIS Count and Occurrence pair and runs to ExitDisposition at item
    /// 30. The organisation, program and functional-centre keys come in four-key runs of Number,
    /// Name, NumberOther and NameOther. For example, OrgNumber through OrgNameOther are items 09 to
    /// 12, and ProgramNumber through ProgramNameOther are items 13 to 16.
    /// </summary>
    public const string MISCount = "FK600402";
    public const string MISOccurrence = "FK600403";
    public const string OCANLead = "FK600404";
    public const string StaffWorkerName = "FK600405";
    public const string StaffWorkerPhone = "FK600406";
    public const string StaffWorkerExt = "FK600407";
    public const string OrgLHIN = "FK600408";
    public const string OrgNumber = "FK600409";
    public const string OrgName = "FK600410";
    public const string OrgNumberOther = "FK600411";
    public const string OrgNameOther = "FK600412";
    public const string ProgramNumber = "FK600413";
    public const string ProgramName = "FK600414";
    public const string ProgramNumberOther = "FK600415";
    public const string ProgramNameOther = "FK600416";
    /// <summary>
    /// The names shorten this group to FuncCentre, so a search for the full word will not find
    /// FuncCentreNumber ("FK600417") through FuncCentreNameOther ("FK600420").
    /// </summary>
    public const string FuncCentreNumber = "FK600417";
    public const string FuncCentreName = "FK600418";
    public const string FuncCentreNumberOther = "FK600419";
    public const string FuncCentreNameOther = "FK600420";
    public const string SubFunction = "FK600421";
    /// <summary>
    /// ServiceDeliveryLHIN ("FK600422") is a different key from OrgLHIN ("FK600408") and from
    /// ResideLHIN in block 002 ("FK600218"). LHIN is used here as the names stand.
    /// </summary>
    public const string ServiceDeliveryLHIN = "FK600422";
    public const string ReferralSource = "FK600423";
    public const string ReferralSourceOther = "FK600424";
    /// <summary>
    /// Three dates are keyed here: RequestServiceDate, ServiceDecisionDate and
    /// ServiceInitiationDate. Accepted sits between the second and the third, so the date keys do
    /// not occupy consecutive items 25 to 27.
    /// </summary>
    public const string RequestServiceDate = "FK600425";
    public const string ServiceDecisionDate = "FK600426";
    public const string Accepted = "FK600427";
    public const string ServiceInitiationDate = "FK600428";
    public const string ExitDate = "FK600429";
    public const string ExitDisposition = "FK600430";    
    /// <summary>
    /// Blocks 005 and 006 use the same item layout. Item 02 holds the top key, 03 the full name, 04
    /// and 05 the address lines, then city, province, postal code, phone, extension and email, with
    /// last seen at item 12. A doctor key and its psychiatrist counterpart differ only in the block
    /// digit, for example DoctorCity "FK600506" and PsychiatristCity "FK600606".
    /// </summary>
    public const string FamilyDoctor = "FK600502";
    public const string DoctorFullName = "FK600503";
    public const string DoctorAddressLine1 = "FK600504";
    public const string DoctorAddressLine2 = "FK600505";
    public const string DoctorCity = "FK600506";
    public const string DoctorProvince = "FK600507";
    public const string DoctorPostalCode = "FK600508";
    public const string DoctorPhoneNumber = "FK600509";
    public const string DoctorPhoneExt = "FK600510";
    public const string DoctorEmail = "FK600511";
    public const string DoctorLastSeen = "FK600512";
    /// <summary>
    /// Psychiatrist mirrors the doctor block item for item. For example, PsychiatristLastSeen is
    /// "FK600612" and DoctorLastSeen is "FK600512".
    /// </summary>
    public const string Psychiatrist = "FK600602";
    public const string PsychiatristFullName = "FK600603";
    public const string PsychiatristAddressLine1 = "FK600604";
    public const string PsychiatristAddressLine2 = "FK600605";
    public const string PsychiatristCity = "FK600606";
    public const string PsychiatristProvince = "FK600607";
    public const string PsychiatristPostalCode = "FK600608";
    public const string PsychiatristPhoneNumber = "FK600609";
    public const string PsychiatristPhoneExt = "FK600610";
    public const string PsychiatristEmail = "FK600611";
    public const string PsychiatristLastSeen = "FK600612";
    /// <summary>
    /// Block 007 starts with the Count and Occurrence pair and adds OtherContactType at item 05.
    /// This shifts the contact fields three items later than in the doctor block:
    /// OtherContactFullName is item 06, where DoctorFullName is item 03, and OtherContactLastSeen
    /// is item 15.
    /// </summary>
    public const string OtherContactCount = "FK600702";
    public const string OtherContactOccurrence = "FK600703";
    public const string OtherContact = "FK600704";
    public const string OtherContactType = "FK600705";
    public const string OtherContactFullName = "FK600706";
    public const string OtherContactAddressLine1 = "FK600707";
    public const string OtherContactAddressLine2 = "FK600708";
    public const string OtherContactCity = "FK600709";
    public const string OtherContactProvince = "FK600710";
    public const string OtherContactPostalCode = "FK600711";
    public const string OtherContactPhoneNumber = "FK600712";
    public const string OtherContactPhoneExt = "FK600713";
    public const string OtherContactEmail = "FK600714";
    public const string OtherContactLastSeen = "FK600715";
    /// <summary>
    /// Block 008 has no key at item 05, so OtherAgencyFullName starts at item 06. That lines the
    /// agency fields up with the contact fields in block 007: OtherAgencyFullName "FK600806" pairs
    /// with OtherContactFullName "FK600706", through OtherAgencyLastSeen "FK600815" and
    /// OtherContactLastSeen "FK600715".
    /// </summary>
    public const string OtherAgencyCount = "FK600802";
    public const string OtherAgencyOccurrence = "FK600803";
    public const string OtherAgencyContact = "FK600804";
    public const string OtherAgencyFullName = "FK600806";
    public const string OtherAgencyAddressLine1 = "FK600807";
    public const string OtherAgencyAddressLine2 = "FK600808";
    public const string OtherAgencyCity = "FK600809";
    public const string OtherAgencyProvince = "FK600810";
    public const string OtherAgencyPostalCode = "FK600811";
    public const string OtherAgencyPhoneNumber = "FK600812";
    public const string OtherAgencyPhoneExt = "FK600813";
    public const string OtherAgencyEmail = "FK600814";
    public const string OtherAgencyLastSeen = "FK600815";
    /// <summary>
    /// Block 009 holds three five-key groups of flag, Name, Address, Phone and Ext: PACare at items
    /// 02 to 06, PAProperty at 07 to 11 and Guardian at 12 to 16. FinanceProperty and
    /// TreatmentDecisions follow at 17 and 18. Unlike the doctor block, the address here is a
    /// single key rather than two lines.
    /// </summary>
    public const string PACare = "FK600902";
    public const string PACareName = "FK600903";
    public const string PACareAddress = "FK600904";
    public const string PACarePhone = "FK600905";
    public const string PACareExt = "FK600906";
    public const string PAProperty = "FK600907";
    public const string PAPropertyName = "FK600908";
    public const string PAPropertyAddress = "FK600909";
    public const string PAPropertyPhone = "FK600910";
    public const string PAPropertyExt = "FK600911";
    public const string Guardian = "FK600912";
    public const string GuardianName = "FK600913";
    public const string GuardianAddress = "FK600914";
    public const string GuardianPhone = "FK600915";
    public const string GuardianExt = "FK600916";
    public const string FinanceProperty = "FK600917";
    public const string TreatmentDecisions = "FK600918";
    /// <summary>
    /// Block 010 pairs a Number key with a companion key for onset and hospitalisation ages, at
    /// items 02 to 05. RecentEnterDate is item 06 and RecentEnter is item 08, with no key at item
    /// 07. Items 14 to 18 are also unassigned before the language keys start at 19.
    /// </summary>
    public const string AgeOnsetNumber = "FK601002";
    public const string AgeOnset = "FK601003";
    public const string AgeHospNumber = "FK601004";
    public const string AgeHosp = "FK601005";
    public const string RecentEnterDate = "FK601006";
    public const string RecentEnter = "FK601008";
    public const string EthnicGroup = "FK601009";
    public const string EthnicGroupOther = "FK601010";
    public const string CitizenshipStatus = "FK601011";
    public const string BornCanada = "FK601012";
    public const string ArriveCanada = "FK601013";
    /// <summary>
    /// The language keys come in value-and-Other pairs for the comfort language, service language
    /// and mother tongue at items 19 to 24. OfficialLanguage at item 25 has no Other partner, and
    /// GeneralComment jumps to item 29.
    /// </summary>
    public const string ComfortLanguage = "FK601019";
    public const string ComfortLanguageOther = "FK601020";
    public const string ServiceLanguage = "FK601021";
    public const string ServiceLanguageOther = "FK601022";
    public const string MotherTongue = "FK601023";
    public const string MotherTongueOther = "FK601024";
    public const string OfficialLanguage = "FK601025";
    public const string GeneralComment = "FK601029";
    /// <summary>
    /// Block 011 gives each immigration option its own key, with the suffix codes used as they
    /// stand. None, CDA and UNK take items 02 to 04. The item order follows the declaration order,
    /// not the digits in the suffixes: I8 is item 10 ("FK601110") and I6 is item 11. The _OTH
    /// option key is followed by ImmigrationIssueOther, a separate key.
    /// </summary>
    public const string Immigration_None = "FK601102";
    public const string Immigration_CDA = "FK601103";
    public const string Immigration_UNK = "FK601104";
    public const string Immigration_I1 = "FK601105";
    public const string Immigration_I2 = "FK601106";
    public const string Immigration_I3 = "FK601107";
    public const string Immigration_I4 = "FK601108";
    public const string Immigration_EWIT = "FK601109";
    public const string Immigration_I8 = "FK601110";
    public const string Immigration_I6 = "FK601111";
    public const string Immigration_OTH = "FK601112";
    public const string ImmigrationIssueOther = "FK601113";
    public const string ImmigrationExperience = "FK601114";
    /// <summary>
    /// Block 012 opens with CDA at item 02 and has no None key, unlike the immigration block. Its
    /// last option is named _Other rather than _OTH. ExpDiscriminationOther does not follow it
    /// here; its value "FK601313" lies in block 013 among the LegalIssues keys.
    /// </summary>
    public const string Discrimination_CDA = "FK601202";
    public const string Discrimination_UNK = "FK601203";
    public const string Discrimination_Disability = "FK601204";
    public const string Discrimination_Ethnicity = "FK601205";
    public const string Discrimination_Gender = "FK601206";
    public const string Discrimination_Immigration = "FK601207";
    public const string Discrimination_MentalIll = "FK601208";
    public const string Discrimination_Race = "FK601209";
    public const string Discrimination_Religion = "FK601210";
    public const string Discrimination_SexOrient = "FK601211";
    public const string Discrimination_Other = "FK601212";
    /// <summary>
    /// Block 013 runs from LegalIssues_None at item 02 to LegalIssuesComment at item 07. Items 08
    /// to 12 are unassigned, and item 13 holds ExpDiscriminationOther, so grouping by value mixes
    /// the legal and discrimination keys.
    /// </summary>
    public const string LegalIssues_None = "FK601302";
    public const string LegalIssues_CDA = "FK601303";
    public const string LegalIssues_UNK = "FK601304";
    public const string LegalIssues_Civil = "FK601305";
    public const string LegalIssues_Criminal = "FK601306";
    public const string LegalIssuesComment = "FK601307";
    public const string ExpDiscriminationOther = "FK601313";
    /// <summary>
    /// In block 014, CDA and UNK take items 02 and 03, and L01 to L22 follow in order from item 04.
    /// The item for a code is its number plus 3. For example, L10 gives item 13, "FK601413", and
    /// L22 gives item 25, "FK601425".
    /// </summary>
    public const string LegalStatus_CDA = "FK601402";
    public const string LegalStatus_UNK = "FK601403";
    public const string LegalStatus_L01 = "FK601404";
    public const string LegalStatus_L02 = "FK601405";
    public const string LegalStatus_L03 = "FK601406";
    public const string LegalStatus_L04 = "FK601407";
    public const string LegalStatus_L05 = "FK601408";
    public const string LegalStatus_L06 = "FK601409";
    public const string LegalStatus_L07 = "FK601410";
    public const string LegalStatus_L08 = "FK601411";
    public const string LegalStatus_L09 = "FK601412";
    public const string LegalStatus_L10 = "FK601413";
    public const string LegalStatus_L11 = "FK601414";
    public const string LegalStatus_L12 = "FK601415";
    public const string LegalStatus_L13 = "FK601416";
    public const string LegalStatus_L14 = "FK601417";
    public const string LegalStatus_L15 = "FK601418";
    public const string LegalStatus_L16 = "FK601419";
    public const string LegalStatus_L17 = "FK601420";
    public const string LegalStatus_L18 = "FK601421";
    public const string LegalStatus_L19 = "FK601422";
    public const string LegalStatus_L20 = "FK601423";
    public const string LegalStatus_L21 = "FK601424";
    public const string LegalStatus_L22 = "FK601425";
    /// <summary>
    /// Accommodation is the first domain to use an eight-key layout: the main key at item 02, then
    /// HelpFriends, HelpReceiveService, HelpNeedService, Comments, Actions, ByWhom and ReviewDate
    /// at items 03 to 09. Extra domain keys follow from item 10. Here those are WhereLive,
    /// WhereLiveOther and AccommodationReceiveSupport at items 10 to 12.
    /// </summary>
    public const string Accommodation = "FK601502";
    public const string AccommodationHelpFriends = "FK601503";
    public const string AccommodationHelpReceiveService = "FK601504";
    public const string AccommodationHelpNeedService = "FK601505";
    public const string AccommodationComments = "FK601506";
    public const string AccommodationActions = "FK601507";
    public const string AccommodationByWhom = "FK601508";
    public const string AccommodationReviewDate = "FK601509";
    public const string WhereLive = "FK601510";
    public const string WhereLiveOther = "FK601511";
    public const string AccommodationReceiveSupport = "FK601512";
    /// <summary>
    /// Block 017 gives each living arrangement its own key. CDA and UNK are at items 02 and 03, the
    /// arrangements run from 04 to Living_Other at 10, and LiveWithAnyoneOther follows at item 11.
    /// </summary>
    public const string Living_CDA = "FK601702";
    public const string Living_UNK = "FK601703";
    public const string Living_OnOwn = "FK601704";
    public const string Living_Spouse = "FK601705";
    public const string Living_Children = "FK601706";
    public const string Living_Parents = "FK601707";
    public const string Living_Relatives = "FK601708";
    public const string Living_NonRelatives = "FK601709";
    public const string Living_Other = "FK601710";
    public const string LiveWithAnyoneOther = "FK601711";
    /// <summary>
    /// Food repeats the eight-key layout in block 018, and block 019 has no keys here. Later
    /// domains reuse the same items in their own blocks, so a key can be worked out. For example,
    /// TransportByWhom is block 069 plus item 08, giving "FK606908".
    /// </summary>
    public const string Food = "FK601802";
    public const string FoodHelpFriends = "FK601803";
    public const string FoodHelpReceiveService = "FK601804";
    public const string FoodHelpNeedService = "FK601805";
    public const string FoodComments = "FK601806";
    public const string FoodActions = "FK601807";
    public const string FoodByWhom = "FK601808";
    public const string FoodReviewDate = "FK601809";
    /// <summary>
    /// Home occupies block 020 with the eight-key layout only, from "FK602002" to HomeReviewDate
    /// "FK602009".
    /// </summary>
    public const string Home = "FK602002";
    public const string HomeHelpFriends = "FK602003";
    public const string HomeHelpReceiveService = "FK602004";
    public const string HomeHelpNeedService = "FK602005";
    public const string HomeComments = "FK602006";
    public const string HomeActions = "FK602007";
    public const string HomeByWhom = "FK602008";
    public const string HomeReviewDate = "FK602009";
    public const string SelfCare = "FK602202";
    public const string SelfCareHelpFriends = "FK602203";
    public const string SelfCareHelpReceiveService = "FK602204";
    public const string SelfCareHelpNeedService = "FK602205";
    public const string SelfCareComments = "FK602206";
    public const string SelfCareActions = "FK602207";
    public const string SelfCareByWhom = "FK602208";
    public const string SelfCareReviewDate = "FK602209";
    /// <summary>
    /// The main key here is DaytimeActivities, but the seven helper keys use the shorter prefix
    /// Daytime, so a search on the full name misses them. EmploymentStatus, School and SchoolOther
    /// extend the block at items 10 to 12.
    /// </summary>
    public const string DaytimeActivities = "FK602402";
    public const string DaytimeHelpFriends = "FK602403";
    public const string DaytimeHelpReceiveService = "FK602404";
    public const string DaytimeHelpNeedService = "FK602405";
    public const string DaytimeComments = "FK602406";
    public const string DaytimeActions = "FK602407";
    public const string DaytimeByWhom = "FK602408";
    public const string DaytimeReviewDate = "FK602409";
    public const string EmploymentStatus = "FK602410";
    public const string School = "FK602411";
    public const string SchoolOther = "FK602412";
    /// <summary>
    /// Block 026 has a CDA key at item 02, option keys under suffix codes used as they stand at
    /// items 03 to 18, and _OTH at 19. The separate BarriersOther at 20 and BarriersComment at 21
    /// close the block. There is no UNK key here.
    /// </summary>
    public const string Barriers_CDA = "FK602602";
    public const string Barriers_ADD = "FK602603";
    public const string Barriers_CAB = "FK602604";
    public const string Barriers_CON = "FK602605";
    public const string Barriers_CTM = "FK602606";
    public const string Barriers_DIS = "FK602607";
    public const string Barriers_FOC = "FK602608";
    public const string Barriers_FFT = "FK602609";
    public const string Barriers_LOR = "FK602610";
    public const string Barriers_LGC = "FK602611";
    public const string Barriers_LIT = "FK602612";
    public const string Barriers_MSE = "FK602613";
    public const string Barriers_PHY = "FK602614";
    public const string Barriers_PCO = "FK602615";
    public const string Barriers_STG = "FK602616";
    public const string Barriers_SYM = "FK602617";
    public const string Barriers_TRN = "FK602618";
    public const string Barriers_OTH = "FK602619";
    public const string BarriersOther = "FK602620";
    public const string BarriersComment = "FK602621";
    /// <summary>
    /// The helper keys are prefixed PhysHealth rather than PhysicalHealth.
    /// MedicationsAddInformation also sits in this block at item 14 ("FK602714"), after unassigned
    /// items 10 to 13, not with the medication keys in block 030.
    /// </summary>
    public const string PhysicalHealth = "FK602702";
    public const string PhysHealthHelpFriends = "FK602703";
    public const string PhysHealthHelpReceiveService = "FK602704";
    public const string PhysHealthHelpNeedService = "FK602705";
    public const string PhysHealthComments = "FK602706";
    public const string PhysHealthActions = "FK602707";
    public const string PhysHealthByWhom = "FK602708";
    public const string PhysHealthReviewDate = "FK602709";
    public const string MedicationsAddInformation = "FK602714";
    /// <summary>
    /// Block 029 gives each condition its own key: CDA and UNK at items 02 and 03, conditions from
    /// 04 to Medical_OTH at 40, then Medical_Other at 41 and Medical_Comments at 42. The four
    /// diabetes entries are separate keys at items 13 to 16.
    /// </summary>
    public const string Medical_CDA = "FK602902";
    public const string Medical_UNK = "FK602903";
    public const string Medical_ABI = "FK602904";
    public const string Medical_Alzheimers = "FK602905";
    public const string Medical_Arthritis = "FK602906";
    public const string Medical_Autism = "FK602907";
    public const string Medical_SpecAutism = "FK602908";
    public const string Medical_BreathProb = "FK602909";
    public const string Medical_Cancer = "FK602910";
    public const string Medical_Cirrhosis = "FK602911";
    public const string Medical_CommuDisease = "FK602912";
    public const string Medical_Diabetes1 = "FK602913";
    public const string Medical_Diabetes2 = "FK602914";
    public const string Medical_Diabetes3 = "FK602915";
    public const string Medical_DiabetesOth = "FK602916";
    public const string Medical_EatingDis = "FK602917";
    public const string Medical_Epilepsy = "FK602918";
    public const string Medical_HearImp = "FK602919";
    public const string Medical_HeartCond = "FK602920";
    public const string Medical_HepatitisA = "FK602921";
    public const string Medical_HepatitisB = "FK602922";
    public const string Medical_HepatitisC = "FK602923";
    public const string Medical_HepatitisD = "FK602924";
    public const string Medical_HIV = "FK602925";
    public const string Medical_HighBlood = "FK602926";
    public const string Medical_HighChol = "FK602927";
    public const string Medical_IntDisability = "FK602928";
    public const string Medical_LowBlood = "FK602929";
    public const string Medical_Obesity = "FK602930";
    public const string Medical_Osteoporosis = "FK602931";
    public const string Medical_Pregnancy = "FK602932";
    public const string Medical_Seizure = "FK602933";
    public const string Medical_STI = "FK602934";
    public const string Medical_SleepProb = "FK602935";
    public const string Medical_SkinCond = "FK602936";
    public const string Medical_Stroke = "FK602937";
    public const string Medical_Thyroid = "FK602938";
    public const string Medical_VisionImp = "FK602939";
    public const string Medical_OTH = "FK602940";
    public const string Medical_Other = "FK602941";
    public const string Medical_Comments = "FK602942";
    /// <summary>
    /// Block 030 follows the repeating-group layout, and each medication entry's fields run from
    /// Medication at item 04 to MedicationsHelpNeeded at item 09.
    /// </summary>
    public const string MedicationsCount = "FK603002";
    public const string MedicationsOccurrence = "FK603003";
    public const string Medication = "FK603004";
    public const string SourceInformation = "FK603005";
    public const string Dosage = "FK603006";
    public const string TakenAsPrescribed = "FK603007";
    public const string MedicationsHelpProvided = "FK603008";
    public const string MedicationsHelpNeeded = "FK603009";
    /// <summary>
    /// Psychotic symptoms use the eight-key layout in block 031. The helper keys share the prefix
    /// Psychotic rather than the main name PsychoticSymptoms.
    /// </summary>
    public const string PsychoticSymptoms = "FK603102";
    public const string PsychoticHelpFriends = "FK603103";
    public const string PsychoticHelpReceiveService = "FK603104";
    public const string PsychoticHelpNeedService = "FK603105";
    public const string PsychoticComments = "FK603106";
    public const string PsychoticActions = "FK603107";
    public const string PsychoticByWhom = "FK603108";
    public const string PsychoticReviewDate = "FK603109";
    /// <summary>
    /// Block 033 holds hospital and treatment-history keys at items 02 to 07. These keys carry the
    /// prefix Psych, which is distinct from the Psychotic and PsychDistress blocks.
    /// </summary>
    public const string PsychHospitalMentalHealth = "FK603302";
    public const string PsychNumberAdmission = "FK603303";
    public const string PsychNumberHospital = "FK603304";
    public const string PsychNumberVisitED = "FK603305";
    public const string PsychCommTreatOrder = "FK603306";
    public const string PsychAddInformation = "FK603307";
    /// <summary>
    /// Block 034 starts with Symptoms_Agitation at item 02 and has no CDA or UNK keys, unlike the
    /// other option blocks. The options run to item 17, and SymptomsComments takes item 18.
    /// </summary>
    public const string Symptoms_Agitation = "FK603402";
    public const string Symptoms_Apathy = "FK603403";
    public const string Symptoms_Delusions = "FK603404";
    public const string Symptoms_DiffThink = "FK603405";
    public const string Symptoms_DisorgThink = "FK603406";
    public const string Symptoms_EmoUnrespon = "FK603407";
    public const string Symptoms_Grandiosity = "FK603408";
    public const string Symptoms_Hallucinations = "FK603409";
    public const string Symptoms_Hostility = "FK603410";
    public const string Symptoms_LackDrive = "FK603411";
    public const string Symptoms_LackSpont = "FK603412";
    public const string Symptoms_Physical = "FK603413";
    public const string Symptoms_PoorCommunication = "FK603414";
    public const string Symptoms_SocWithdrawal = "FK603415";
    public const string Symptoms_StereoThink = "FK603416";
    public const string Symptoms_Suspicious = "FK603417";
    public const string SymptomsComments = "FK603418";
    /// <summary>
    /// The main key is ConditionTreatment, while the helpers use the prefix Condition. The block
    /// follows the eight-key layout from "FK603502" to "FK603509".
    /// </summary>
    public const string ConditionTreatment = "FK603502";
    public const string ConditionHelpFriends = "FK603503";
    public const string ConditionHelpReceiveService = "FK603504";
    public const string ConditionHelpNeedService = "FK603505";
    public const string ConditionComments = "FK603506";
    public const string ConditionActions = "FK603507";
    public const string ConditionByWhom = "FK603508";
    public const string ConditionReviewDate = "FK603509";
    /// <summary>
    /// Block 037 is a repeating group. After the Count and Occurrence pair, each entry has
    /// DiagCategories at item 04 and DiagCatSourceDiagnosis at item 05.
    /// </summary>
    public const string DiagCatCount = "FK603702";
    public const string DiagCatOccurrence = "FK603703";
    public const string DiagCategories = "FK603704";
    public const string DiagCatSourceDiagnosis = "FK603705";
    /// <summary>
    /// In block 039, None, CDA and UNK take items 02 to 04, and D1 to D7 take items 05 to 11, so
    /// the item is the code number plus 4. For example, D3 gives item 07, "FK603907". The key after
    /// _OTH is named DisabilitiesOther, not Disability_Other.
    /// </summary>
    public const string Disability_None = "FK603902";
    public const string Disability_CDA = "FK603903";
    public const string Disability_UNK = "FK603904";
    public const string Disability_D1 = "FK603905";
    public const string Disability_D2 = "FK603906";
    public const string Disability_D3 = "FK603907";
    public const string Disability_D4 = "FK603908";
    public const string Disability_D5 = "FK603909";
    public const string Disability_D6 = "FK603910";
    public const string Disability_D7 = "FK603911";
    public const string Disability_OTH = "FK603912";
    public const string DisabilitiesOther = "FK603913";
    /// <summary>
    /// PsychDistress uses the eight-key layout in block 040, from "FK604002" to "FK604009".
    /// </summary>
    public const string PsychDistress = "FK604002";
    public const string PsychDistressHelpFriends = "FK604003";
    public const string PsychDistressHelpReceiveService = "FK604004";
    public const string PsychDistressHelpNeedService = "FK604005";
    public const string PsychDistressComments = "FK604006";
    public const string PsychDistressActions = "FK604007";
    public const string PsychDistressByWhom = "FK604008";
    public const string PsychDistressReviewDate = "FK604009";
    /// <summary>
    /// SafetySelf uses the eight-key layout plus three extra keys at items 10 to 12:
    /// AttemptSuicide, SuicidalThoughts and ConcernSafety.
    /// </summary>
    public const string SafetySelf = "FK604202";
    public const string SafetySelfHelpFriends = "FK604203";
    public const string SafetySelfHelpReceiveService = "FK604204";
    public const string SafetySelfHelpNeedService = "FK604205";
    public const string SafetySelfComments = "FK604206";
    public const string SafetySelfActions = "FK604207";
    public const string SafetySelfByWhom = "FK604208";
    public const string SafetySelfReviewDate = "FK604209";
    public const string AttemptSuicide = "FK604210";
    public const string SuicidalThoughts = "FK604211";
    public const string ConcernSafety = "FK604212";
    /// <summary>
    /// Block 044 has risk option keys at items 02 to 06, followed by RisksOther, which uses the
    /// plural prefix, at item 07. It has no CDA or UNK keys.
    /// </summary>
    public const string Risk_AbuseNeglect = "FK604402";
    public const string Risk_AccidentalHarm = "FK604403";
    public const string Risk_DeliberateHarm = "FK604404";
    public const string Risk_Exploitation = "FK604405";
    public const string Risk_Other = "FK604406";
    public const string RisksOther = "FK604407";
    /// <summary>
    /// SafetyOthers mirrors SafetySelf's eight-key layout in block 045 but has no extra keys after
    /// item 09.
    /// </summary>
    public const string SafetyOthers = "FK604502";
    public const string SafetyOthersHelpFriends = "FK604503";
    public const string SafetyOthersHelpReceiveService = "FK604504";
    public const string SafetyOthersHelpNeedService = "FK604505";
    public const string SafetyOthersComments = "FK604506";
    public const string SafetyOthersActions = "FK604507";
    public const string SafetyOthersByWhom = "FK604508";
    public const string SafetyOthersReviewDate = "FK604509";
    /// <summary>
    /// Alcohol adds OftenAlcohol, NumberDrinks and AlcoholStageOfChange at items 10 to 12. The
    /// stage-of-change key has a different value in each addiction area: "FK604712" here,
    /// DrugStageOfChange "FK605113" and TypeAdd_StageOfChange "FK605406".
    /// </summary>
    public const string Alcohol = "FK604702";
    public const string AlcoholHelpFriends = "FK604703";
    public const string AlcoholHelpReceiveService = "FK604704";
    public const string AlcoholHelpNeedService = "FK604705";
    public const string AlcoholComments = "FK604706";
    public const string AlcoholActions = "FK604707";
    public const string AlcoholByWhom = "FK604708";
    public const string AlcoholReviewDate = "FK604709";
    public const string OftenAlcohol = "FK604710";
    public const string NumberDrinks = "FK604711";
    public const string AlcoholStageOfChange = "FK604712";
    /// <summary>
    /// Drugs uses the eight-key layout in block 049. The per-substance keys are not here: block 050
    /// has none, and they start in block 051 under the singular prefix Drug_.
    /// </summary>
    public const string Drugs = "FK604902";
    public const string DrugsHelpFriends = "FK604903";
    public const string DrugsHelpReceiveService = "FK604904";
    public const string DrugsHelpNeedService = "FK604905";
    public const string DrugsComments = "FK604906";
    public const string DrugsActions = "FK604907";
    public const string DrugsByWhom = "FK604908";
    public const string DrugsReviewDate = "FK604909";
    /// <summary>
    /// Block 051 has one key per substance at items 02 to 09, with Drug_OTH at 10 and Drug_Other at
    /// 11. SubstanceInjected and DrugStageOfChange follow at items 12 and 13.
    /// </summary>
    public const string Drug_Marijuana = "FK605102";
    public const string Drug_Cocaine = "FK605103";
    public const string Drug_Hallucinogen = "FK605104";
    public const string Drug_Stimulants = "FK605105";
    public const string Drug_Opiates = "FK605106";
    public const string Drug_Sedatives = "FK605107";
    public const string Drug_OverCounter = "FK605108";
    public const string Drug_Solvents = "FK605109";
    public const string Drug_OTH = "FK605110";
    public const string Drug_Other = "FK605111";
    public const string SubstanceInjected = "FK605112";
    public const string DrugStageOfChange = "FK605113";
    /// <summary>
    /// The main key is OtherAddiction, but the helpers use the shorter prefix OtherAdd, from
    /// "FK605203" to "FK605209".
    /// </summary>
    public const string OtherAddiction = "FK605202";
    public const string OtherAddHelpFriends = "FK605203";
    public const string OtherAddHelpReceiveService = "FK605204";
    public const string OtherAddHelpNeedService = "FK605205";
    public const string OtherAddComments = "FK605206";
    public const string OtherAddActions = "FK605207";
    public const string OtherAddByWhom = "FK605208";
    public const string OtherAddReviewDate = "FK605209";
    /// <summary>
    /// Block 054 mixes the prefixes TypeAdd_ and TypeAddiction. The option keys for gambling,
    /// nicotine and other are items 02 to 04, followed by TypeAddictionOther at 05 and
    /// TypeAdd_StageOfChange at 06.
    /// </summary>
    public const string TypeAdd_Gambling = "FK605402";
    public const string TypeAdd_Nicotine = "FK605403";
    public const string TypeAdd_Other = "FK605404";
    public const string TypeAddictionOther = "FK605405";
    public const string TypeAdd_StageOfChange = "FK605406";
    public const string Company = "FK605502";
    public const string CompanyHelpFriends = "FK605503";
    public const string CompanyHelpReceiveService = "FK605504";
    public const string CompanyHelpNeedService = "FK605505";
    public const string CompanyComments = "FK605506";
    public const string CompanyActions = "FK605507";
    public const string CompanyByWhom = "FK605508";
    public const string CompanyReviewDate = "FK605509";
    /// <summary>
    /// The main key is IntimateRelationship, but the seven helper keys use the prefix Relation.
    /// </summary>
    public const string IntimateRelationship = "FK605702";
    public const string RelationHelpFriends = "FK605703";
    public const string RelationHelpReceiveService = "FK605704";
    public const string RelationHelpNeedService = "FK605705";
    public const string RelationComments = "FK605706";
    public const string RelationActions = "FK605707";
    public const string RelationByWhom = "FK605708";
    public const string RelationReviewDate = "FK605709";
    /// <summary>
    /// SexualExpression's helpers use the prefix Sexual, and SexualOrient and SexualOrientOther
    /// extend block 059 at items 10 and 11.
    /// </summary>
    public const string SexualExpression = "FK605902";
    public const string SexualHelpFriends = "FK605903";
    public const string SexualHelpReceiveService = "FK605904";
    public const string SexualHelpNeedService = "FK605905";
    public const string SexualComments = "FK605906";
    public const string SexualActions = "FK605907";
    public const string SexualByWhom = "FK605908";
    public const string SexualReviewDate = "FK605909";
    public const string SexualOrient = "FK605910";
    public const string SexualOrientOther = "FK605911";
    public const string ChildCare = "FK606102";
    public const string ChildCareHelpFriends = "FK606103";
    public const string ChildCareHelpReceiveService = "FK606104";
    public const string ChildCareHelpNeedService = "FK606105";
    public const string ChildCareComments = "FK606106";
    public const string ChildCareActions = "FK606107";
    public const string ChildCareByWhom = "FK606108";
    public const string ChildCareReviewDate = "FK606109";
    /// <summary>
    /// OtherDependants' helpers use the prefix OtherDep, within the eight-key layout of block 063.
    /// </summary>
    public const string OtherDependants = "FK606302";
    public const string OtherDepHelpFriends = "FK606303";
    public const string OtherDepHelpReceiveService = "FK606304";
    public const string OtherDepHelpNeedService = "FK606305";
    public const string OtherDepComments = "FK606306";
    public const string OtherDepActions = "FK606307";
    public const string OtherDepByWhom = "FK606308";
    public const string OtherDepReviewDate = "FK606309";
    /// <summary>
    /// BasicEducation's helpers use the prefix BasicEd. LevelEducation extends block 065 at item 10
    /// ("FK606510").
    /// </summary>
    public const string BasicEducation = "FK606502";
    public const string BasicEdHelpFriends = "FK606503";
    public const string BasicEdHelpReceiveService = "FK606504";
    public const string BasicEdHelpNeedService = "FK606505";
    public const string BasicEdComments = "FK606506";
    public const string BasicEdActions = "FK606507";
    public const string BasicEdByWhom = "FK606508";
    public const string BasicEdReviewDate = "FK606509";
    public const string LevelEducation = "FK606510";
    public const string Communication = "FK606702";
    public const string CommunicationHelpFriends = "FK606703";
    public const string CommunicationHelpReceiveService = "FK606704";
    public const string CommunicationHelpNeedService = "FK606705";
    public const string CommunicationComments = "FK606706";
    public const string CommunicationActions = "FK606707";
    public const string CommunicationByWhom = "FK606708";
    public const string CommunicationReviewDate = "FK606709";
    public const string Transport = "FK606902";
    public const string TransportHelpFriends = "FK606903";
    public const string TransportHelpReceiveService = "FK606904";
    public const string TransportHelpNeedService = "FK606905";
    public const string TransportComments = "FK606906";
    public const string TransportActions = "FK606907";
    public const string TransportByWhom = "FK606908";
    public const string TransportReviewDate = "FK606909";
    /// <summary>
    /// Money adds four income keys after the eight-key layout, from SourceIncome "FK607110" to
    /// IncomeSupport "FK607113".
    /// </summary>
    public const string Money = "FK607102";
    public const string MoneyHelpFriends = "FK607103";
    public const string MoneyHelpReceiveService = "FK607104";
    public const string MoneyHelpNeedService = "FK607105";
    public const string MoneyComments = "FK607106";
    public const string MoneyActions = "FK607107";
    public const string MoneyByWhom = "FK607108";
    public const string MoneyReviewDate = "FK607109";
    public const string SourceIncome = "FK607110";
    public const string SourceIncomeOther = "FK607111";
    public const string FamilyIncome = "FK607112";
    public const string IncomeSupport = "FK607113";
    public const string Benefits = "FK607302";
    public const string BenefitsHelpFriends = "FK607303";
    public const string BenefitsHelpReceiveService = "FK607304";
    public const string BenefitsHelpNeedService = "FK607305";
    public const string BenefitsComments = "FK607306";
    public const string BenefitsActions = "FK607307";
    public const string BenefitsByWhom = "FK607308";
    public const string BenefitsReviewDate = "FK607309";
    /// <summary>
    /// Block 075 holds five standalone keys at items 02 to 06, with none of the helper keys the
    /// need domains carry.
    /// </summary>
    public const string Skills = "FK607502";
    public const string Goals = "FK607503";
    public const string Needs = "FK607504";
    public const string Spirituality = "FK607505";
    public const string Culture = "FK607506";
    /// <summary>
    /// Block 076 gives each presenting issue its own key, with suffix codes used as they stand. The
    /// items follow declaration order, not the digits in the codes: P11 is item 02, P04 is item 04
    /// and P02 is item 14. _OTH is item 17 and PresIssuesOther is item 18.
    /// </summary>
    public const string PresIssues_P11 = "FK607602";
    public const string PresIssues_ATMPS = "FK607603";
    public const string PresIssues_P04 = "FK607604";
    public const string PresIssues_P07 = "FK607605";
    public const string PresIssues_P06 = "FK607606";
    public const string PresIssues_P08 = "FK607607";
    public const string PresIssues_P05 = "FK607608";
    public const string PresIssues_PHYSAB = "FK607609";
    public const string PresIssues_PWA = "FK607610";
    public const string PresIssues_P09 = "FK607611";
    public const string PresIssues_PWSA = "FK607612";
    public const string PresIssues_SEXAB = "FK607613";
    public const string PresIssues_P02 = "FK607614";
    public const string PresIssues_TTO = "FK607615";
    public const string PresIssues_TTS = "FK607616";
    public const string PresIssues_OTH = "FK607617";
    public const string PresIssuesOther = "FK607618";
    /// <summary>
    /// Block 077 is a repeating group. Each entry has SumActPriority, SumActDomain and SumActions
    /// at items 04 to 06.
    /// </summary>
    public const string SumActCount = "FK607702";
    public const string SumActOccurrence = "FK607703";
    public const string SumActPriority = "FK607704";
    public const string SumActDomain = "FK607705";
    public const string SumActions = "FK607706";
    /// <summary>
    /// In block 078, each referral entry has an optimal and an actual referral, each with a Specify
    /// key (items 04 to 07). SumRefReasonDiff at 08 and SumReferralStatus at 09 follow.
    /// </summary>
    public const string SumRefCount = "FK607802";
    public const string SumRefOccurrence = "FK607803";
    public const string SumRefOptimalReferral = "FK607804";
    public const string SumRefOptimalSpecify = "FK607805";
    public const string SumRefActualReferral = "FK607806";
    public const string SumRefActualSpecify = "FK607807";
    public const string SumRefReasonDiff = "FK607808";
    public const string SumReferralStatus = "FK607809";
    /// <summary>
    /// Block 079 has no key at item 03, so IsComplete is "FK607904", not "FK607903". Status and
    /// file flags continue through IsDelete at item 08.
    /// </summary>
    public const string IsValid = "FK607902";
    public const string IsComplete = "FK607904";
    public const string AssessStatus = "FK607905";
    public const string IsFileCreate = "FK607906";
    public const string IsFileCorrect = "FK607907";
    public const string IsDelete = "FK607908";
    /// <summary>
    /// Block 080 runs from ConsumerID at item 02 to FinishTime at item 22, with no key at item 08,
    /// between FileID (07) and IARViewConsent (09). Each date is followed by its time at the next
    /// item, for example DateConsentGiven 11 and TimeConsentGiven 12.
    /// </summary>
    public const string ConsumerID = "FK608002";
    public const string AssessmentID = "FK608003";
    public const string OCANVersion = "FK608004";
    public const string SchemaVersion = "FK608005";
    public const string AssessRevisionNum = "FK608006";
    public const string FileID = "FK608007";
    public const string IARViewConsent = "FK608009";
    public const string DateEffected = "FK608010";
    public const string DateConsentGiven = "FK608011";
    public const string TimeConsentGiven = "FK608012";
    public const string WhoObtainedConsent = "FK608013";
    public const string DateInformationEnter = "FK608014";
    public const string TimeInformationEnter = "FK608015";
    public const string BatchYear = "FK608016";
    public const string BatchPeriod = "FK608017";
    public const string InputDate = "FK608018";
    public const string InputTime = "FK608019";
    public const string InputCoder = "FK608020";
    public const string FinishDate = "FK608021";
    public const string FinishTime = "FK608022";
    /// <summary>
    /// The numbered slots come in groups of five for Date, Time, LookUp, Number, Text and Note. The
    /// key for slot k is 608102, plus 50 for each full five before k, plus the type offset (Date 0,
    /// Time 5, LookUp 10, Number 15, Text 20, Note 25), plus (k-1) mod 5. For example, Note23 gives
    /// 608102 + 200 + 25 + 2 = 608329, matching "FK608329".
    /// </summary>
    public const string Date1 = "FK608102";
    public const string Date2 = "FK608103";
    public const string Date3 = "FK608104";
    public const string Date4 = "FK608105";
    public const string Date5 = "FK608106";
    public const string Time1 = "FK608107";
    public const string Time2 = "FK608108";
    public const string Time3 = "FK608109";
    public const string Time4 = "FK608110";
    public const string Time5 = "FK608111";
    public const string LookUp1 = "FK608112";
    public const string LookUp2 = "FK608113";
    public const string LookUp3 = "FK608114";
    public const string LookUp4 = "FK608115";
    public const string LookUp5 = "FK608116";
    public const string Number1 = "FK608117";
    public const string Number2 = "FK608118";
    public const string Number3 = "FK608119";
    public const string Number4 = "FK608120";
    public const string Number5 = "FK608121";
    public const string Text1 = "FK608122";
    public const string Text2 = "FK608123";
    public const string Text3 = "FK608124";
    public const string Text4 = "FK608125";
    public const string Text5 = "FK608126";
    public const string Note1 = "FK608127";
    public const string Note2 = "FK608128";
    public const string Note3 = "FK608129";
    public const string Note4 = "FK608130";
    public const string Note5 = "FK608131";
    /// <summary>
    /// Slots 6 to 10 start 50 above slots 1 to 5, so Date6 is "FK608152". Items 132 to 151 of the
    /// numbering hold no key between the two groups.
    /// </summary>
    public const string Date6 = "FK608152";
    public const string Date7 = "FK608153";
    public const string Date8 = "FK608154";
    public const string Date9 = "FK608155";
    public const string Date10 = "FK608156";
    public const string Time6 = "FK608157";
    public const string Time7 = "FK608158";
    public const string Time8 = "FK608159";
    public const string Time9 = "FK608160";
    public const string Time10 = "FK608161";
    public const string LookUp6 = "FK608162";
    public const string LookUp7 = "FK608163";
    public const string LookUp8 = "FK608164";
    public const string LookUp9 = "FK608165";
    public const string LookUp10 = "FK608166";
    public const string Number6 = "FK608167";
    public const string Number7 = "FK608168";
    public const string Number8 = "FK608169";
    public const string Number9 = "FK608170";
    public const string Number10 = "FK608171";
    public const string Text6 = "FK608172";
    public const string Text7 = "FK608173";
    public const string Text8 = "FK608174";
    public const string Text9 = "FK608175";
    public const string Text10 = "FK608176";
    public const string Note6 = "FK608177";
    public const string Note7 = "FK608178";
    public const string Note8 = "FK608179";
    public const string Note9 = "FK608180";
    public const string Note10 = "FK608181";
    /// <summary>
    /// Slots 11 to 15 move into block 082 and restart at item 02, which is 100 above Date1's
    /// "FK608102". Within the group, they keep the same type offsets as slots 1 to 5.
    /// </summary>
    public const string Date11 = "FK608202";
    public const string Date12 = "FK608203";
    public const string Date13 = "FK608204";
    public const string Date14 = "FK608205";
    public const string Date15 = "FK608206";
    public const string Time11 = "FK608207";
    public const string Time12 = "FK608208";
    public const string Time13 = "FK608209";
    public const string Time14 = "FK608210";
    public const string Time15 = "FK608211";
    public const string LookUp11 = "FK608212";
    public const string LookUp12 = "FK608213";
    public const string LookUp13 = "FK608214";
    public const string LookUp14 = "FK608215";
    public const string LookUp15 = "FK608216";
    public const string Number11 = "FK608217";
    public const string Number12 = "FK608218";
    public const string Number13 = "FK608219";
    public const string Number14 = "FK608220";
    public const string Number15 = "FK608221";
    public const string Text11 = "FK608222";
    public const string Text12 = "FK608223";
    public const string Text13 = "FK608224";
    public const string Text14 = "FK608225";
    public const string Text15 = "FK608226";
    public const string Note11 = "FK608227";
    public const string Note12 = "FK608228";
    public const string Note13 = "FK608229";
    public const string Note14 = "FK608230";
    public const string Note15 = "FK608231";
    /// <summary>
    /// Slots 16 to 20 sit at items 52 to 81 of block 082. For example, Number18 is 608252 + 15 + 2
    /// = 608269, matching "FK608269".
    /// </summary>
    public const string Date16 = "FK608252";
    public const string Date17 = "FK608253";
    public const string Date18 = "FK608254";
    public const string Date19 = "FK608255";
    public const string Date20 = "FK608256";
    public const string Time16 = "FK608257";
    public const string Time17 = "FK608258";
    public const string Time18 = "FK608259";
    public const string Time19 = "FK608260";
    public const string Time20 = "FK608261";
    public const string LookUp16 = "FK608262";
    public const string LookUp17 = "FK608263";
    public const string LookUp18 = "FK608264";
    public const string LookUp19 = "FK608265";
    public const string LookUp20 = "FK608266";
    public const string Number16 = "FK608267";
    public const string Number17 = "FK608268";
    public const string Number18 = "FK608269";
    public const string Number19 = "FK608270";
    public const string Number20 = "FK608271";
    public const string Text16 = "FK608272";
    public const string Text17 = "FK608273";
    public const string Text18 = "FK608274";
    public const string Text19 = "FK608275";
    public const string Text20 = "FK608276";
    public const string Note16 = "FK608277";
    public const string Note17 = "FK608278";
    public const string Note18 = "FK608279";
    public const string Note19 = "FK608280";
    public const string Note20 = "FK608281";
    /// <summary>
    /// Slots 21 to 25 form the last group and start in block 083 at "FK608302". For example,
    /// LookUp21 is 608302 + 10 = 608312. Note25, "FK608331", is the final constant in the class.
    /// </summary>
    public const string Date21 = "FK608302";
    public const string Date22 = "FK608303";
    public const string Date23 = "FK608304";
    public const string Date24 = "FK608305";
    public const string Date25 = "FK608306";
    public const string Time21 = "FK608307";
    public const string Time22 = "FK608308";
    public const string Time23 = "FK608309";
    public const string Time24 = "FK608310";
    public const string Time25 = "FK608311";
    public const string LookUp21 = "FK608312";
    public const string LookUp22 = "FK608313";
    public const string LookUp23 = "FK608314";
    public const string LookUp24 = "FK608315";
    public const string LookUp25 = "FK608316";
    public const string Number21 = "FK608317";
    public const string Number22 = "FK608318";
    public const string Number23 = "FK608319";
    public const string Number24 = "FK608320";
    public const string Number25 = "FK608321";
    public const string Text21 = "FK608322";
    public const string Text22 = "FK608323";
    public const string Text23 = "FK608324";
    public const string Text24 = "FK608325";
    public const string Text25 = "FK608326";
    public const string Note21 = "FK608327";
    public const string Note22 = "FK608328";
    public const string Note23 = "FK608329";
    public const string Note24 = "FK608330";
    public const string Note25 = "FK608331";
}
