/*
 * Presents one form record as named accessors over a single module: each public method returns the
 * field element that the module holds for one fixed key string, always at occurrence 1. The module
 * given to the constructor is the only state. Nothing is cached or converted, so every call goes
 * straight through the private Get helper to IModule.GetFieldElement. No accessor depends on
 * another, so callers may invoke them in any order and as often as they like. Because the class
 * implements IOcanRecord, code that holds that interface reaches fields through these method names
 * rather than through raw key strings.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;

/// <summary>
/// Any accessor that IOcanRecord declares has to stay public with exactly this signature, or the
/// class stops compiling. Accessors beyond the interface can be added freely, since none of them
/// touches shared state.
/// </summary>
public class OcanRecord : IOcanRecord
{
    /// <summary>
    /// It is assigned once in the constructor and cannot be reassigned, so an instance reads from
    /// the same module for its whole lifetime. Results come from the module on each call, not from
    /// a copy held here.
    /// </summary>
    private readonly IModule module;
    /// <summary>
    /// The reference is stored without a null check. A null module is accepted at construction and
    /// only fails later, when the first accessor call reaches Get and the call on the null
    /// reference throws NullReferenceException.
    /// </summary>
    public OcanRecord(IModule module) => this.module = module;

    /// <summary>
    /// Each accessor is a one-line forward to Get with a literal key and the default occurrence;
    /// for example, RecordeID() becomes module.GetFieldElement("FK600001", 1). The method name is
    /// only a label. The literal alone decides which element comes back, so changing one digit
    /// quietly reads a different field.
    /// </summary>
    public IFieldElement RecordeID() => Get("FK600001");
    /// <summary>
    /// Keys are FK followed by six digits, and neighbouring accessors share the first four digits.
    /// The FK6001xx group holds StartDate through SelfAssessOther here, plus CompletionDate and
    /// OCANType at the bottom of the class.
    /// </summary>
    public IFieldElement StartDate() => Get("FK600113");
    public IFieldElement LeadComplete() => Get("FK600115");
    /// <summary>
    /// ReasonOCAN and ReasonChangeOCAN read the consecutive keys FK600117 and FK600118. No accessor
    /// in this class uses FK600116.
    /// </summary>
    public IFieldElement ReasonOCAN() => Get("FK600117");
    public IFieldElement ReasonChangeOCAN() => Get("FK600118");
    /// <summary>
    /// SelfAssessComplete, SelfAssessIncompleteReason and SelfAssessOther are three independent
    /// lookups (FK600119 to FK600121). Nothing here makes one depend on another's value, so any
    /// conditional check across them belongs to the caller.
    /// </summary>
    public IFieldElement SelfAssessComplete() => Get("FK600119");
    public IFieldElement SelfAssessIncompleteReason() => Get("FK600120");
    public IFieldElement SelfAssessOther() => Get("FK600121");
    /// <summary>
    /// The name and address accessors run FK600202 to FK600210 in method order. ConsumerPhoneNumber
    /// and ConsumerPhoneExt then use FK600304 and FK600305 before Email returns to FK600211, which
    /// shows that method order here is not key order.
    /// </summary>
    public IFieldElement FirstName() => Get("FK600202");
    public IFieldElement MiddleName() => Get("FK600203");
    public IFieldElement LastName() => Get("FK600204");
    public IFieldElement PreferredName() => Get("FK600205");
    public IFieldElement AddressLine1() => Get("FK600206");
    public IFieldElement AddressLine2() => Get("FK600207");
    public IFieldElement City() => Get("FK600208");
    public IFieldElement Province() => Get("FK600209");
    public IFieldElement PostalCode() => Get("FK600210");
    public IFieldElement ConsumerPhoneNumber() => Get("FK600304");
    public IFieldElement ConsumerPhoneExt() => Get("FK600305");
    public IFieldElement Email() => Get("FK600211");
    /// <summary>
    /// BirthDate and BirthDateEstimated are separate keys (FK600212 and FK600213). Reading one
    /// never yields the other, so a rule that combines them has to call both.
    /// </summary>
    public IFieldElement BirthDate() => Get("FK600212");
    public IFieldElement BirthDateEstimated() => Get("FK600213");
    /// <summary>
    /// HealthCareNumber, HCNVersion and HCNProvince share nothing but adjacent keys (FK600214 to
    /// FK600216). Each call fetches its element on its own.
    /// </summary>
    public IFieldElement HealthCareNumber() => Get("FK600214");
    public IFieldElement HCNVersion() => Get("FK600215");
    public IFieldElement HCNProvince() => Get("FK600216");
    public IFieldElement RecipientLocation() => Get("FK600217");
    public IFieldElement ResideLHIN() => Get("FK600218");
    /// <summary>
    /// Gender and GenderOther follow the pairing used throughout: an Other field sits on the key
    /// right after its main field. It is returned whatever the main field holds, because no
    /// accessor inspects values.
    /// </summary>
    public IFieldElement Gender() => Get("FK600219");
    public IFieldElement GenderOther() => Get("FK600220");
    public IFieldElement MaritalStatus() => Get("FK600221");
    /// <summary>
    /// OCANLead and the staff-worker fields take FK600404 to FK600407 in order. The organisation,
    /// program and functional-centre accessors below are declared in a different order from their
    /// keys.
    /// </summary>
    public IFieldElement OCANLead() => Get("FK600404");
    public IFieldElement StaffWorkerName() => Get("FK600405");
    public IFieldElement StaffWorkerPhone() => Get("FK600406");
    public IFieldElement StaffWorkerExt() => Get("FK600407");
    /// <summary>
    /// OrgLHIN reads FK600408. This is the last key in this part of the 4xx range that matches its
    /// position in the method list, before the Name/Number interleaving starts.
    /// </summary>
    public IFieldElement OrgLHIN() => Get("FK600408");
    /// <summary>
    /// In each organisation, program and functional-centre set, the Number accessor is listed after
    /// the Name accessor but has the lower key. OrgNumber is FK600409 and OrgName is FK600410;
    /// likewise OrgNumberOther is FK600411 and OrgNameOther is FK600412. Reordering these methods
    /// changes nothing.
    /// </summary>
    public IFieldElement OrgName() => Get("FK600410");
    public IFieldElement OrgNameOther() => Get("FK600412");
    public IFieldElement OrgNumber() => Get("FK600409");
    public IFieldElement OrgNumberOther() => Get("FK600411");
    /// <summary>
    /// Program accessors repeat the organisation layout four keys higher. ProgramNumber is
    /// FK600413, ProgramName FK600414, ProgramNumberOther FK600415 and ProgramNameOther FK600416.
    /// </summary>
    public IFieldElement ProgramName() => Get("FK600414");
    public IFieldElement ProgramNameOther() => Get("FK600416");
    public IFieldElement ProgramNumber() => Get("FK600413");
    public IFieldElement ProgramNumberOther() => Get("FK600415");
    /// <summary>
    /// Functional-centre accessors continue the same layout at FK600417 to FK600420: Number, Name,
    /// NumberOther and NameOther.
    /// </summary>
    public IFieldElement FuncCentreName() => Get("FK600418");
    public IFieldElement FuncCentreNameOther() => Get("FK600420");
    public IFieldElement FuncCentreNumber() => Get("FK600417");
    public IFieldElement FuncCentreNumberOther() => Get("FK600419");
    /// <summary>
    /// SubFunction through ExitDisposition return to plain sequence, FK600421 to FK600430 in method
    /// order, with no gaps.
    /// </summary>
    public IFieldElement SubFunction() => Get("FK600421");
    public IFieldElement ServiceDeliveryLHIN() => Get("FK600422");
    public IFieldElement ReferralSource() => Get("FK600423");
    public IFieldElement ReferralSourceOther() => Get("FK600424");
    /// <summary>
    /// RequestServiceDate, ServiceDecisionDate, ServiceInitiationDate and ExitDate come back as
    /// IFieldElement like every other field. No date parsing or ordering check happens here, so any
    /// comparison between them is left to the caller.
    /// </summary>
    public IFieldElement RequestServiceDate() => Get("FK600425");
    public IFieldElement ServiceDecisionDate() => Get("FK600426");
    /// <summary>
    /// Accepted reads FK600427, between the decision and initiation dates. It is fetched like any
    /// other field, and nothing here links its value to the dates around it.
    /// </summary>
    public IFieldElement Accepted() => Get("FK600427");
    public IFieldElement ServiceInitiationDate() => Get("FK600428");
    public IFieldElement ExitDate() => Get("FK600429");
    public IFieldElement ExitDisposition() => Get("FK600430");
    /// <summary>
    /// The family-doctor block uses FK6005xx, with FamilyDoctor at 502 and the contact details at
    /// 503 to 512. The psychiatrist block repeats the same suffixes in the same order under
    /// FK6006xx, so DoctorCity (FK600506) and PsychiatristCity (FK600606) differ only in the fourth
    /// digit.
    /// </summary>
    public IFieldElement FamilyDoctor() => Get("FK600502");
    public IFieldElement DoctorFullName() => Get("FK600503");
    public IFieldElement DoctorAddressLine1() => Get("FK600504");
    public IFieldElement DoctorAddressLine2() => Get("FK600505");
    public IFieldElement DoctorCity() => Get("FK600506");
    public IFieldElement DoctorProvince() => Get("FK600507");
    public IFieldElement DoctorPostalCode() => Get("FK600508");
    public IFieldElement DoctorPhoneNumber() => Get("FK600509");
    public IFieldElement DoctorPhoneExt() => Get("FK600510");
    public IFieldElement DoctorEmail() => Get("FK600511");
    public IFieldElement DoctorLastSeen() => Get("FK600512");
    /// <summary>
    /// These accessors mirror the doctor block one for one. A change to one block's suffix layout
    /// would have to be matched here to keep the two parallel.
    /// </summary>
    public IFieldElement Psychiatrist() => Get("FK600602");
    public IFieldElement PsychiatristFullName() => Get("FK600603");
    public IFieldElement PsychiatristAddressLine1() => Get("FK600604");
    public IFieldElement PsychiatristAddressLine2() => Get("FK600605");
    public IFieldElement PsychiatristCity() => Get("FK600606");
    public IFieldElement PsychiatristProvince() => Get("FK600607");
    public IFieldElement PsychiatristPostalCode() => Get("FK600608");
    public IFieldElement PsychiatristPhoneNumber() => Get("FK600609");
    public IFieldElement PsychiatristPhoneExt() => Get("FK600610");
    public IFieldElement PsychiatristEmail() => Get("FK600611");
    public IFieldElement PsychiatristLastSeen() => Get("FK600612");
    /// <summary>
    /// The other-contact block starts at FK600704 and adds OtherContactType at 705. Its detail
    /// suffixes therefore run three higher than in the doctor block: OtherContactFullName is
    /// FK600706 where DoctorFullName is FK600503.
    /// </summary>
    public IFieldElement OtherContact() => Get("FK600704");
    public IFieldElement OtherContactType() => Get("FK600705");
    public IFieldElement OtherContactFullName() => Get("FK600706");
    public IFieldElement OtherContactAddressLine1() => Get("FK600707");
    public IFieldElement OtherContactAddressLine2() => Get("FK600708");
    public IFieldElement OtherContactCity() => Get("FK600709");
    public IFieldElement OtherContactProvince() => Get("FK600710");
    public IFieldElement OtherContactPostalCode() => Get("FK600711");
    public IFieldElement OtherContactPhoneNumber() => Get("FK600712");
    public IFieldElement OtherContactPhoneExt() => Get("FK600713");
    public IFieldElement OtherContactEmail() => Get("FK600714");
    public IFieldElement OtherContactLastSeen() => Get("FK600715");
    /// <summary>
    /// The other-agency block uses FK6008xx. OtherAgencyContact reads 804, and no accessor here
    /// uses 805. From OtherAgencyFullName onward the suffixes (806 to 815) match the other-contact
    /// block's 706 to 715.
    /// </summary>
    public IFieldElement OtherAgencyContact() => Get("FK600804");
    public IFieldElement OtherAgencyFullName() => Get("FK600806");
    public IFieldElement OtherAgencyAddressLine1() => Get("FK600807");
    public IFieldElement OtherAgencyAddressLine2() => Get("FK600808");
    public IFieldElement OtherAgencyCity() => Get("FK600809");
    public IFieldElement OtherAgencyProvince() => Get("FK600810");
    public IFieldElement OtherAgencyPostalCode() => Get("FK600811");
    public IFieldElement OtherAgencyPhoneNumber() => Get("FK600812");
    public IFieldElement OtherAgencyPhoneExt() => Get("FK600813");
    public IFieldElement OtherAgencyEmail() => Get("FK600814");
    public IFieldElement OtherAgencyLastSeen() => Get("FK600815");
    /// <summary>
    /// The FK6009xx accessors run without gaps from 902 to 918, in three sets of five (PACare,
    /// PAProperty, Guardian), each with name, address, phone and extension, followed by
    /// FinanceProperty and TreatmentDecisions.
    /// </summary>
    public IFieldElement PACare() => Get("FK600902");
    public IFieldElement PACareName() => Get("FK600903");
    public IFieldElement PACareAddress() => Get("FK600904");
    public IFieldElement PACarePhone() => Get("FK600905");
    public IFieldElement PACareExt() => Get("FK600906");
    public IFieldElement PAProperty() => Get("FK600907");
    public IFieldElement PAPropertyName() => Get("FK600908");
    public IFieldElement PAPropertyAddress() => Get("FK600909");
    public IFieldElement PAPropertyPhone() => Get("FK600910");
    public IFieldElement PAPropertyExt() => Get("FK600911");
    public IFieldElement Guardian() => Get("FK600912");
    public IFieldElement GuardianName() => Get("FK600913");
    public IFieldElement GuardianAddress() => Get("FK600914");
    public IFieldElement GuardianPhone() => Get("FK600915");
    public IFieldElement GuardianExt() => Get("FK600916");
    public IFieldElement FinanceProperty() => Get("FK600917");
    public IFieldElement TreatmentDecisions() => Get("FK600918");
    /// <summary>
    /// The FK6010xx group is split across the class. Keys 1002 to 1013 sit here, the language
    /// fields 1019 to 1025 come after the Discrimination list, and GeneralComment at 1029 comes
    /// after the legal-status list.
    /// </summary>
    public IFieldElement AgeOnsetNumber() => Get("FK601002");
    /// <summary>
    /// AgeOnsetNumber and AgeOnset are two fields on consecutive keys (FK601002 and FK601003), as
    /// are AgeHospNumber and AgeHosp. Each pair must be read with two calls.
    /// </summary>
    public IFieldElement AgeOnset() => Get("FK601003");
    public IFieldElement AgeHospNumber() => Get("FK601004");
    public IFieldElement AgeHosp() => Get("FK601005");
    public IFieldElement RecentEnterDate() => Get("FK601006");
    /// <summary>
    /// RecentEnter reads FK601008, while RecentEnterDate reads FK601006. No accessor in this class
    /// uses FK601007.
    /// </summary>
    public IFieldElement RecentEnter() => Get("FK601008");
    public IFieldElement EthnicGroup() => Get("FK601009");
    public IFieldElement EthnicGroupOther() => Get("FK601010");
    public IFieldElement CitizenshipStatus() => Get("FK601011");
    public IFieldElement BornCanada() => Get("FK601012");
    public IFieldElement ArriveCanada() => Get("FK601013");
    /// <summary>
    /// Each Immigration_ option is its own key, running FK601102 to FK601112 in method order,
    /// followed by ImmigrationIssueOther and ImmigrationExperience. A rule asking whether several
    /// options are set must call each accessor separately.
    /// </summary>
    public IFieldElement Immigration_None() => Get("FK601102");
    public IFieldElement Immigration_CDA() => Get("FK601103");
    public IFieldElement Immigration_UNK() => Get("FK601104");
    public IFieldElement Immigration_I1() => Get("FK601105");
    public IFieldElement Immigration_I2() => Get("FK601106");
    public IFieldElement Immigration_I3() => Get("FK601107");
    public IFieldElement Immigration_I4() => Get("FK601108");
    public IFieldElement Immigration_EWIT() => Get("FK601109");
    public IFieldElement Immigration_I8() => Get("FK601110");
    public IFieldElement Immigration_I6() => Get("FK601111");
    public IFieldElement Immigration_OTH() => Get("FK601112");
    public IFieldElement ImmigrationIssueOther() => Get("FK601113");
    public IFieldElement ImmigrationExperience() => Get("FK601114");
    /// <summary>
    /// Like the Immigration list, the Discrimination options put their first entry at suffix 02
    /// (FK601202) and run in method order to Discrimination_Other at FK601212. The same start at 02
    /// holds for the LegalIssues, LegalStatus, Living, Barriers, Medical and Disability lists.
    /// </summary>
    public IFieldElement Discrimination_CDA() => Get("FK601202");
    public IFieldElement Discrimination_UNK() => Get("FK601203");
    public IFieldElement Discrimination_Disability() => Get("FK601204");
    public IFieldElement Discrimination_Ethnicity() => Get("FK601205");
    public IFieldElement Discrimination_Gender() => Get("FK601206");
    public IFieldElement Discrimination_Immigration() => Get("FK601207");
    public IFieldElement Discrimination_MentalIll() => Get("FK601208");
    public IFieldElement Discrimination_Race() => Get("FK601209");
    public IFieldElement Discrimination_Religion() => Get("FK601210");
    public IFieldElement Discrimination_SexOrient() => Get("FK601211");
    public IFieldElement Discrimination_Other() => Get("FK601212");
    public IFieldElement ExpDiscriminationOther() => Get("FK601313");
    /// <summary>
    /// The language accessors resume the FK6010xx group. Each language field and its Other
    /// counterpart sit on consecutive keys; for example, ComfortLanguage is FK601019 and
    /// ComfortLanguageOther is FK601020, and MotherTongue is FK601023 and MotherTongueOther is
    /// FK601024.
    /// </summary>
    public IFieldElement ComfortLanguage() => Get("FK601019");
    public IFieldElement ComfortLanguageOther() => Get("FK601020");
    public IFieldElement ServiceLanguage() => Get("FK601021");
    public IFieldElement ServiceLanguageOther() => Get("FK601022");
    public IFieldElement MotherTongue() => Get("FK601023");
    public IFieldElement MotherTongueOther() => Get("FK601024");
    /// <summary>
    /// OfficialLanguage (FK601025) has no Other companion, unlike the three language fields above
    /// it.
    /// </summary>
    public IFieldElement OfficialLanguage() => Get("FK601025");
    /// <summary>
    /// The LegalIssues accessors run FK601302 to FK601306 for the options, with LegalIssuesComment
    /// at FK601307 as a separate key.
    /// </summary>
    public IFieldElement LegalIssues_None() => Get("FK601302");
    public IFieldElement LegalIssues_CDA() => Get("FK601303");
    public IFieldElement LegalIssues_UNK() => Get("FK601304");
    public IFieldElement LegalIssues_Civil() => Get("FK601305");
    public IFieldElement LegalIssues_Criminal() => Get("FK601306");
    public IFieldElement LegalIssuesComment() => Get("FK601307");
    /// <summary>
    /// LegalStatus_CDA and LegalStatus_UNK take FK601402 and FK601403. Each LegalStatus_Lnn then
    /// maps to FK6014 followed by nn plus 3: L01 gives FK601404, L10 gives FK601413 and L22 gives
    /// FK601425.
    /// </summary>
    public IFieldElement LegalStatus_CDA() => Get("FK601402");
    public IFieldElement LegalStatus_UNK() => Get("FK601403");
    public IFieldElement LegalStatus_L01() => Get("FK601404");
    public IFieldElement LegalStatus_L02() => Get("FK601405");
    public IFieldElement LegalStatus_L03() => Get("FK601406");
    public IFieldElement LegalStatus_L04() => Get("FK601407");
    public IFieldElement LegalStatus_L05() => Get("FK601408");
    public IFieldElement LegalStatus_L06() => Get("FK601409");
    public IFieldElement LegalStatus_L07() => Get("FK601410");
    public IFieldElement LegalStatus_L08() => Get("FK601411");
    public IFieldElement LegalStatus_L09() => Get("FK601412");
    public IFieldElement LegalStatus_L10() => Get("FK601413");
    public IFieldElement LegalStatus_L11() => Get("FK601414");
    public IFieldElement LegalStatus_L12() => Get("FK601415");
    public IFieldElement LegalStatus_L13() => Get("FK601416");
    public IFieldElement LegalStatus_L14() => Get("FK601417");
    public IFieldElement LegalStatus_L15() => Get("FK601418");
    public IFieldElement LegalStatus_L16() => Get("FK601419");
    public IFieldElement LegalStatus_L17() => Get("FK601420");
    public IFieldElement LegalStatus_L18() => Get("FK601421");
    public IFieldElement LegalStatus_L19() => Get("FK601422");
    public IFieldElement LegalStatus_L20() => Get("FK601423");
    public IFieldElement LegalStatus_L21() => Get("FK601424");
    public IFieldElement LegalStatus_L22() => Get("FK601425");
    /// <summary>
    /// GeneralComment reads FK601029, back in the FK6010xx group, even though it is declared after
    /// the FK6014xx accessors.
    /// </summary>
    public IFieldElement GeneralComment() => Get("FK601029");
    /// <summary>
    /// Accommodation opens the first of many domain blocks that share one layout. The main field is
    /// at suffix 02, then HelpFriends 03, HelpReceiveService 04, HelpNeedService 05, Comments 06,
    /// Actions 07, ByWhom 08 and ReviewDate 09. Accommodation adds WhereLive, WhereLiveOther and
    /// AccommodationReceiveSupport at 10 to 12.
    /// </summary>
    public IFieldElement Accommodation() => Get("FK601502");
    public IFieldElement AccommodationHelpFriends() => Get("FK601503");
    public IFieldElement AccommodationHelpReceiveService() => Get("FK601504");
    public IFieldElement AccommodationHelpNeedService() => Get("FK601505");
    public IFieldElement AccommodationComments() => Get("FK601506");
    public IFieldElement AccommodationActions() => Get("FK601507");
    public IFieldElement AccommodationByWhom() => Get("FK601508");
    public IFieldElement AccommodationReviewDate() => Get("FK601509");
    public IFieldElement WhereLive() => Get("FK601510");
    public IFieldElement WhereLiveOther() => Get("FK601511");
    public IFieldElement AccommodationReceiveSupport() => Get("FK601512");
    /// <summary>
    /// The Living options run FK601702 to FK601710. LiveWithAnyoneOther follows at FK601711, right
    /// after Living_Other.
    /// </summary>
    public IFieldElement Living_CDA() => Get("FK601702");
    public IFieldElement Living_UNK() => Get("FK601703");
    public IFieldElement Living_OnOwn() => Get("FK601704");
    public IFieldElement Living_Spouse() => Get("FK601705");
    public IFieldElement Living_Children() => Get("FK601706");
    public IFieldElement Living_Parents() => Get("FK601707");
    public IFieldElement Living_Relatives() => Get("FK601708");
    public IFieldElement Living_NonRelatives() => Get("FK601709");
    public IFieldElement Living_Other() => Get("FK601710");
    public IFieldElement LiveWithAnyoneOther() => Get("FK601711");
    /// <summary>
    /// Food follows the shared layout with no extras, from Food at FK601802 to FoodReviewDate at
    /// FK601809. Each later block in this run (Home, SelfCare, DaytimeActivities) starts 200 keys
    /// after the one before, at FK602002, FK602202 and FK602402.
    /// </summary>
    public IFieldElement Food() => Get("FK601802");
    public IFieldElement FoodHelpFriends() => Get("FK601803");
    public IFieldElement FoodHelpReceiveService() => Get("FK601804");
    public IFieldElement FoodHelpNeedService() => Get("FK601805");
    public IFieldElement FoodComments() => Get("FK601806");
    public IFieldElement FoodActions() => Get("FK601807");
    public IFieldElement FoodByWhom() => Get("FK601808");
    public IFieldElement FoodReviewDate() => Get("FK601809");
    public IFieldElement Home() => Get("FK602002");
    public IFieldElement HomeHelpFriends() => Get("FK602003");
    public IFieldElement HomeHelpReceiveService() => Get("FK602004");
    public IFieldElement HomeHelpNeedService() => Get("FK602005");
    public IFieldElement HomeComments() => Get("FK602006");
    public IFieldElement HomeActions() => Get("FK602007");
    public IFieldElement HomeByWhom() => Get("FK602008");
    public IFieldElement HomeReviewDate() => Get("FK602009");
    /// <summary>
    /// SelfCare's companions match Food's suffix for suffix. SelfCareByWhom is FK602208, just as
    /// FoodByWhom is FK601808.
    /// </summary>
    public IFieldElement SelfCare() => Get("FK602202");
    public IFieldElement SelfCareHelpFriends() => Get("FK602203");
    public IFieldElement SelfCareHelpReceiveService() => Get("FK602204");
    public IFieldElement SelfCareHelpNeedService() => Get("FK602205");
    public IFieldElement SelfCareComments() => Get("FK602206");
    public IFieldElement SelfCareActions() => Get("FK602207");
    public IFieldElement SelfCareByWhom() => Get("FK602208");
    public IFieldElement SelfCareReviewDate() => Get("FK602209");
    /// <summary>
    /// DaytimeActivities uses the shared layout and adds EmploymentStatus, School and SchoolOther
    /// at FK602410 to FK602412.
    /// </summary>
    public IFieldElement DaytimeActivities() => Get("FK602402");
    public IFieldElement DaytimeHelpFriends() => Get("FK602403");
    public IFieldElement DaytimeHelpReceiveService() => Get("FK602404");
    public IFieldElement DaytimeHelpNeedService() => Get("FK602405");
    public IFieldElement DaytimeComments() => Get("FK602406");
    public IFieldElement DaytimeActions() => Get("FK602407");
    public IFieldElement DaytimeByWhom() => Get("FK602408");
    public IFieldElement DaytimeReviewDate() => Get("FK602409");
    public IFieldElement EmploymentStatus() => Get("FK602410");
    public IFieldElement School() => Get("FK602411");
    public IFieldElement SchoolOther() => Get("FK602412");
    /// <summary>
    /// The Barriers options run FK602602 to FK602619 in method order, followed by BarriersOther at
    /// FK602620 and BarriersComment at FK602621.
    /// </summary>
    public IFieldElement Barriers_CDA() => Get("FK602602");
    public IFieldElement Barriers_ADD() => Get("FK602603");
    public IFieldElement Barriers_CAB() => Get("FK602604");
    public IFieldElement Barriers_CON() => Get("FK602605");
    public IFieldElement Barriers_CTM() => Get("FK602606");
    public IFieldElement Barriers_DIS() => Get("FK602607");
    public IFieldElement Barriers_FOC() => Get("FK602608");
    public IFieldElement Barriers_FFT() => Get("FK602609");
    public IFieldElement Barriers_LOR() => Get("FK602610");
    public IFieldElement Barriers_LGC() => Get("FK602611");
    public IFieldElement Barriers_LIT() => Get("FK602612");
    public IFieldElement Barriers_MSE() => Get("FK602613");
    public IFieldElement Barriers_PHY() => Get("FK602614");
    public IFieldElement Barriers_PCO() => Get("FK602615");
    public IFieldElement Barriers_STG() => Get("FK602616");
    public IFieldElement Barriers_SYM() => Get("FK602617");
    public IFieldElement Barriers_TRN() => Get("FK602618");
    /// <summary>
    /// Barriers_OTH and BarriersOther are different keys. The same split between an _OTH option and
    /// a separate Other field appears for Immigration (1112 and 1113), Medical (2940 and 2941),
    /// Disability (3912 and 3913), Drug (5110 and 5111) and PresIssues (7617 and 7618).
    /// </summary>
    public IFieldElement Barriers_OTH() => Get("FK602619");
    public IFieldElement BarriersOther() => Get("FK602620");
    public IFieldElement BarriersComment() => Get("FK602621");
    /// <summary>
    /// PhysicalHealth follows the shared domain layout at FK602702 to FK602709.
    /// </summary>
    public IFieldElement PhysicalHealth() => Get("FK602702");
    public IFieldElement PhysHealthHelpFriends() => Get("FK602703");
    public IFieldElement PhysHealthHelpReceiveService() => Get("FK602704");
    public IFieldElement PhysHealthHelpNeedService() => Get("FK602705");
    public IFieldElement PhysHealthComments() => Get("FK602706");
    public IFieldElement PhysHealthActions() => Get("FK602707");
    public IFieldElement PhysHealthByWhom() => Get("FK602708");
    public IFieldElement PhysHealthReviewDate() => Get("FK602709");
    /// <summary>
    /// The Medical options start with CDA and UNK at FK602902 and FK602903, then one key per
    /// condition from FK602904 to FK602939, before the OTH, Other and Comments keys at 2940 to
    /// 2942.
    /// </summary>
    public IFieldElement Medical_CDA() => Get("FK602902");
    public IFieldElement Medical_UNK() => Get("FK602903");
    public IFieldElement Medical_ABI() => Get("FK602904");
    public IFieldElement Medical_Alzheimers() => Get("FK602905");
    public IFieldElement Medical_Arthritis() => Get("FK602906");
    public IFieldElement Medical_Autism() => Get("FK602907");
    public IFieldElement Medical_SpecAutism() => Get("FK602908");
    public IFieldElement Medical_BreathProb() => Get("FK602909");
    public IFieldElement Medical_Cancer() => Get("FK602910");
    public IFieldElement Medical_Cirrhosis() => Get("FK602911");
    public IFieldElement Medical_CommuDisease() => Get("FK602912");
    /// <summary>
    /// The four diabetes accessors are four independent keys (FK602913 to FK602916). No single
    /// accessor reports whether any of them is set.
    /// </summary>
    public IFieldElement Medical_Diabetes1() => Get("FK602913");
    public IFieldElement Medical_Diabetes2() => Get("FK602914");
    public IFieldElement Medical_Diabetes3() => Get("FK602915");
    public IFieldElement Medical_DiabetesOth() => Get("FK602916");
    public IFieldElement Medical_EatingDis() => Get("FK602917");
    public IFieldElement Medical_Epilepsy() => Get("FK602918");
    public IFieldElement Medical_HearImp() => Get("FK602919");
    public IFieldElement Medical_HeartCond() => Get("FK602920");
    public IFieldElement Medical_HepatitisA() => Get("FK602921");
    public IFieldElement Medical_HepatitisB() => Get("FK602922");
    public IFieldElement Medical_HepatitisC() => Get("FK602923");
    public IFieldElement Medical_HepatitisD() => Get("FK602924");
    public IFieldElement Medical_HIV() => Get("FK602925");
    public IFieldElement Medical_HighBlood() => Get("FK602926");
    public IFieldElement Medical_HighChol() => Get("FK602927");
    public IFieldElement Medical_IntDisability() => Get("FK602928");
    public IFieldElement Medical_LowBlood() => Get("FK602929");
    public IFieldElement Medical_Obesity() => Get("FK602930");
    public IFieldElement Medical_Osteoporosis() => Get("FK602931");
    public IFieldElement Medical_Pregnancy() => Get("FK602932");
    public IFieldElement Medical_Seizure() => Get("FK602933");
    public IFieldElement Medical_STI() => Get("FK602934");
    public IFieldElement Medical_SleepProb() => Get("FK602935");
    public IFieldElement Medical_SkinCond() => Get("FK602936");
    public IFieldElement Medical_Stroke() => Get("FK602937");
    public IFieldElement Medical_Thyroid() => Get("FK602938");
    public IFieldElement Medical_VisionImp() => Get("FK602939");
    public IFieldElement Medical_OTH() => Get("FK602940");
    public IFieldElement Medical_Other() => Get("FK602941");
    public IFieldElement Medical_Comments() => Get("FK602942");
    /// <summary>
    /// Medication starts at FK603004, and no accessor here uses 3002 or 3003. Medication through
    /// MedicationsHelpNeeded run in order up to FK603009.
    /// </summary>
    public IFieldElement Medication() => Get("FK603004");
    public IFieldElement SourceInformation() => Get("FK603005");
    public IFieldElement Dosage() => Get("FK603006");
    public IFieldElement TakenAsPrescribed() => Get("FK603007");
    public IFieldElement MedicationsHelpProvided() => Get("FK603008");
    public IFieldElement MedicationsHelpNeeded() => Get("FK603009");
    public IFieldElement MedicationsAddInformation() => Get("FK602714");
    /// <summary>
    /// PsychoticSymptoms follows the shared layout at FK603102 to FK603109.
    /// </summary>
    public IFieldElement PsychoticSymptoms() => Get("FK603102");
    public IFieldElement PsychoticHelpFriends() => Get("FK603103");
    public IFieldElement PsychoticHelpReceiveService() => Get("FK603104");
    public IFieldElement PsychoticHelpNeedService() => Get("FK603105");
    public IFieldElement PsychoticComments() => Get("FK603106");
    public IFieldElement PsychoticActions() => Get("FK603107");
    public IFieldElement PsychoticByWhom() => Get("FK603108");
    public IFieldElement PsychoticReviewDate() => Get("FK603109");
    /// <summary>
    /// The psychiatric-hospital accessors run FK603302 to FK603307. Counts such as
    /// PsychNumberAdmission are returned as IFieldElement, and no numeric conversion happens here.
    /// </summary>
    public IFieldElement PsychHospitalMentalHealth() => Get("FK603302");
    public IFieldElement PsychNumberAdmission() => Get("FK603303");
    public IFieldElement PsychNumberHospital() => Get("FK603304");
    public IFieldElement PsychNumberVisitED() => Get("FK603305");
    public IFieldElement PsychCommTreatOrder() => Get("FK603306");
    public IFieldElement PsychAddInformation() => Get("FK603307");
    /// <summary>
    /// The Symptoms_ accessors are one key each, from FK603402 to FK603417 in method order.
    /// SymptomsComments closes the list at FK603418.
    /// </summary>
    public IFieldElement Symptoms_Agitation() => Get("FK603402");
    public IFieldElement Symptoms_Apathy() => Get("FK603403");
    public IFieldElement Symptoms_Delusions() => Get("FK603404");
    public IFieldElement Symptoms_DiffThink() => Get("FK603405");
    public IFieldElement Symptoms_DisorgThink() => Get("FK603406");
    public IFieldElement Symptoms_EmoUnrespon() => Get("FK603407");
    public IFieldElement Symptoms_Grandiosity() => Get("FK603408");
    public IFieldElement Symptoms_Hallucinations() => Get("FK603409");
    public IFieldElement Symptoms_Hostility() => Get("FK603410");
    public IFieldElement Symptoms_LackDrive() => Get("FK603411");
    public IFieldElement Symptoms_LackSpont() => Get("FK603412");
    public IFieldElement Symptoms_Physical() => Get("FK603413");
    public IFieldElement Symptoms_PoorCommunication() => Get("FK603414");
    public IFieldElement Symptoms_SocWithdrawal() => Get("FK603415");
    public IFieldElement Symptoms_StereoThink() => Get("FK603416");
    public IFieldElement Symptoms_Suspicious() => Get("FK603417");
    public IFieldElement SymptomsComments() => Get("FK603418");
    /// <summary>
    /// ConditionTreatment follows the shared layout at FK603502 to FK603509.
    /// </summary>
    public IFieldElement ConditionTreatment() => Get("FK603502");
    public IFieldElement ConditionHelpFriends() => Get("FK603503");
    public IFieldElement ConditionHelpReceiveService() => Get("FK603504");
    public IFieldElement ConditionHelpNeedService() => Get("FK603505");
    public IFieldElement ConditionComments() => Get("FK603506");
    public IFieldElement ConditionActions() => Get("FK603507");
    public IFieldElement ConditionByWhom() => Get("FK603508");
    public IFieldElement ConditionReviewDate() => Get("FK603509");
    /// <summary>
    /// DiagCatCount, DiagCatOccurrence, DiagCategories and DiagCatSourceDiagnosis read occurrence 1
    /// of FK603702 to FK603705. Get is private and no accessor passes another occurrence, so
    /// nothing in this class reaches a later occurrence of these keys.
    /// </summary>
    public IFieldElement DiagCatCount() => Get("FK603702");
    public IFieldElement DiagCatOccurrence() => Get("FK603703");
    public IFieldElement DiagCategories() => Get("FK603704");
    public IFieldElement DiagCatSourceDiagnosis() => Get("FK603705");
    /// <summary>
    /// Disability_None, CDA and UNK take FK603902 to FK603904. Disability_Dn then maps to FK6039
    /// followed by n plus 4: D1 gives FK603905 and D7 gives FK603911.
    /// </summary>
    public IFieldElement Disability_None() => Get("FK603902");
    public IFieldElement Disability_CDA() => Get("FK603903");
    public IFieldElement Disability_UNK() => Get("FK603904");
    public IFieldElement Disability_D1() => Get("FK603905");
    public IFieldElement Disability_D2() => Get("FK603906");
    public IFieldElement Disability_D3() => Get("FK603907");
    public IFieldElement Disability_D4() => Get("FK603908");
    public IFieldElement Disability_D5() => Get("FK603909");
    public IFieldElement Disability_D6() => Get("FK603910");
    public IFieldElement Disability_D7() => Get("FK603911");
    public IFieldElement Disability_OTH() => Get("FK603912");
    public IFieldElement DisabilitiesOther() => Get("FK603913");
    /// <summary>
    /// PsychDistress follows the shared layout at FK604002 to FK604009.
    /// </summary>
    public IFieldElement PsychDistress() => Get("FK604002");
    public IFieldElement PsychDistressHelpFriends() => Get("FK604003");
    public IFieldElement PsychDistressHelpReceiveService() => Get("FK604004");
    public IFieldElement PsychDistressHelpNeedService() => Get("FK604005");
    public IFieldElement PsychDistressComments() => Get("FK604006");
    public IFieldElement PsychDistressActions() => Get("FK604007");
    public IFieldElement PsychDistressByWhom() => Get("FK604008");
    public IFieldElement PsychDistressReviewDate() => Get("FK604009");
    /// <summary>
    /// SafetySelf follows the shared layout and adds AttemptSuicide, SuicidalThoughts and
    /// ConcernSafety at FK604210 to FK604212.
    /// </summary>
    public IFieldElement SafetySelf() => Get("FK604202");
    public IFieldElement SafetySelfHelpFriends() => Get("FK604203");
    public IFieldElement SafetySelfHelpReceiveService() => Get("FK604204");
    public IFieldElement SafetySelfHelpNeedService() => Get("FK604205");
    public IFieldElement SafetySelfComments() => Get("FK604206");
    public IFieldElement SafetySelfActions() => Get("FK604207");
    public IFieldElement SafetySelfByWhom() => Get("FK604208");
    public IFieldElement SafetySelfReviewDate() => Get("FK604209");
    public IFieldElement AttemptSuicide() => Get("FK604210");
    public IFieldElement SuicidalThoughts() => Get("FK604211");
    public IFieldElement ConcernSafety() => Get("FK604212");
    /// <summary>
    /// The Risk_ options run FK604402 to FK604406, and RisksOther at FK604407 is the separate Other
    /// field after Risk_Other.
    /// </summary>
    public IFieldElement Risk_AbuseNeglect() => Get("FK604402");
    public IFieldElement Risk_AccidentalHarm() => Get("FK604403");
    public IFieldElement Risk_DeliberateHarm() => Get("FK604404");
    public IFieldElement Risk_Exploitation() => Get("FK604405");
    public IFieldElement Risk_Other() => Get("FK604406");
    public IFieldElement RisksOther() => Get("FK604407");
    /// <summary>
    /// SafetyOthers follows the shared layout at FK604502 to FK604509 with no extras.
    /// </summary>
    public IFieldElement SafetyOthers() => Get("FK604502");
    public IFieldElement SafetyOthersHelpFriends() => Get("FK604503");
    public IFieldElement SafetyOthersHelpReceiveService() => Get("FK604504");
    public IFieldElement SafetyOthersHelpNeedService() => Get("FK604505");
    public IFieldElement SafetyOthersComments() => Get("FK604506");
    public IFieldElement SafetyOthersActions() => Get("FK604507");
    public IFieldElement SafetyOthersByWhom() => Get("FK604508");
    public IFieldElement SafetyOthersReviewDate() => Get("FK604509");
    /// <summary>
    /// Alcohol follows the shared layout and adds OftenAlcohol, NumberDrinks and
    /// AlcoholStageOfChange at FK604710 to FK604712.
    /// </summary>
    public IFieldElement Alcohol() => Get("FK604702");
    public IFieldElement AlcoholHelpFriends() => Get("FK604703");
    public IFieldElement AlcoholHelpReceiveService() => Get("FK604704");
    public IFieldElement AlcoholHelpNeedService() => Get("FK604705");
    public IFieldElement AlcoholComments() => Get("FK604706");
    public IFieldElement AlcoholActions() => Get("FK604707");
    public IFieldElement AlcoholByWhom() => Get("FK604708");
    public IFieldElement AlcoholReviewDate() => Get("FK604709");
    public IFieldElement OftenAlcohol() => Get("FK604710");
    public IFieldElement NumberDrinks() => Get("FK604711");
    public IFieldElement AlcoholStageOfChange() => Get("FK604712");
    /// <summary>
    /// Drugs follows the shared layout at FK604902 to FK604909. Its option list sits in a separate
    /// block, FK6051xx.
    /// </summary>
    public IFieldElement Drugs() => Get("FK604902");
    public IFieldElement DrugsHelpFriends() => Get("FK604903");
    public IFieldElement DrugsHelpReceiveService() => Get("FK604904");
    public IFieldElement DrugsHelpNeedService() => Get("FK604905");
    public IFieldElement DrugsComments() => Get("FK604906");
    public IFieldElement DrugsActions() => Get("FK604907");
    public IFieldElement DrugsByWhom() => Get("FK604908");
    public IFieldElement DrugsReviewDate() => Get("FK604909");
    /// <summary>
    /// The Drug_ options run FK605102 to FK605111. SubstanceInjected and DrugStageOfChange follow
    /// at FK605112 and FK605113.
    /// </summary>
    public IFieldElement Drug_Marijuana() => Get("FK605102");
    public IFieldElement Drug_Cocaine() => Get("FK605103");
    public IFieldElement Drug_Hallucinogen() => Get("FK605104");
    public IFieldElement Drug_Stimulants() => Get("FK605105");
    public IFieldElement Drug_Opiates() => Get("FK605106");
    public IFieldElement Drug_Sedatives() => Get("FK605107");
    public IFieldElement Drug_OverCounter() => Get("FK605108");
    public IFieldElement Drug_Solvents() => Get("FK605109");
    public IFieldElement Drug_OTH() => Get("FK605110");
    public IFieldElement Drug_Other() => Get("FK605111");
    public IFieldElement SubstanceInjected() => Get("FK605112");
    public IFieldElement DrugStageOfChange() => Get("FK605113");
    /// <summary>
    /// The companion prefix is shortened to OtherAdd for OtherAddiction; the key block (FK6052xx),
    /// not the name, ties these eight accessors together.
    /// </summary>
    public IFieldElement OtherAddiction() => Get("FK605202");
    public IFieldElement OtherAddHelpFriends() => Get("FK605203");
    public IFieldElement OtherAddHelpReceiveService() => Get("FK605204");
    public IFieldElement OtherAddHelpNeedService() => Get("FK605205");
    public IFieldElement OtherAddComments() => Get("FK605206");
    public IFieldElement OtherAddActions() => Get("FK605207");
    public IFieldElement OtherAddByWhom() => Get("FK605208");
    public IFieldElement OtherAddReviewDate() => Get("FK605209");
    /// <summary>
    /// The TypeAdd_ accessors run FK605402 to FK605406, including TypeAddictionOther at 5405, which
    /// breaks the TypeAdd_ naming.
    /// </summary>
    public IFieldElement TypeAdd_Gambling() => Get("FK605402");
    public IFieldElement TypeAdd_Nicotine() => Get("FK605403");
    public IFieldElement TypeAdd_Other() => Get("FK605404");
    public IFieldElement TypeAddictionOther() => Get("FK605405");
    public IFieldElement TypeAdd_StageOfChange() => Get("FK605406");
    /// <summary>
    /// From Company onward each domain block starts 200 keys after the one before: Company
    /// FK605502, IntimateRelationship FK605702, SexualExpression FK605902, ChildCare FK606102,
    /// OtherDependants FK606302, BasicEducation FK606502, Communication FK606702, Transport
    /// FK606902, Money FK607102 and Benefits FK607302.
    /// </summary>
    public IFieldElement Company() => Get("FK605502");
    public IFieldElement CompanyHelpFriends() => Get("FK605503");
    public IFieldElement CompanyHelpReceiveService() => Get("FK605504");
    public IFieldElement CompanyHelpNeedService() => Get("FK605505");
    public IFieldElement CompanyComments() => Get("FK605506");
    public IFieldElement CompanyActions() => Get("FK605507");
    public IFieldElement CompanyByWhom() => Get("FK605508");
    public IFieldElement CompanyReviewDate() => Get("FK605509");
    /// <summary>
    /// The companions here use the Relation prefix rather than the main accessor's name. The same
    /// happens with OtherDep and BasicEd, so grouping by key block is more reliable than grouping
    /// by name.
    /// </summary>
    public IFieldElement IntimateRelationship() => Get("FK605702");
    public IFieldElement RelationHelpFriends() => Get("FK605703");
    public IFieldElement RelationHelpReceiveService() => Get("FK605704");
    public IFieldElement RelationHelpNeedService() => Get("FK605705");
    public IFieldElement RelationComments() => Get("FK605706");
    public IFieldElement RelationActions() => Get("FK605707");
    public IFieldElement RelationByWhom() => Get("FK605708");
    public IFieldElement RelationReviewDate() => Get("FK605709");
    public IFieldElement SexualExpression() => Get("FK605902");
    public IFieldElement SexualHelpFriends() => Get("FK605903");
    public IFieldElement SexualHelpReceiveService() => Get("FK605904");
    public IFieldElement SexualHelpNeedService() => Get("FK605905");
    public IFieldElement SexualComments() => Get("FK605906");
    public IFieldElement SexualActions() => Get("FK605907");
    public IFieldElement SexualByWhom() => Get("FK605908");
    public IFieldElement SexualReviewDate() => Get("FK605909");
    /// <summary>
    /// SexualOrient and SexualOrientOther extend the SexualExpression block at FK605910 and
    /// FK605911.
    /// </summary>
    public IFieldElement SexualOrient() => Get("FK605910");
    public IFieldElement SexualOrientOther() => Get("FK605911");
    public IFieldElement ChildCare() => Get("FK606102");
    public IFieldElement ChildCareHelpFriends() => Get("FK606103");
    public IFieldElement ChildCareHelpReceiveService() => Get("FK606104");
    public IFieldElement ChildCareHelpNeedService() => Get("FK606105");
    public IFieldElement ChildCareComments() => Get("FK606106");
    public IFieldElement ChildCareActions() => Get("FK606107");
    public IFieldElement ChildCareByWhom() => Get("FK606108");
    public IFieldElement ChildCareReviewDate() => Get("FK606109");
    public IFieldElement OtherDependants() => Get("FK606302");
    public IFieldElement OtherDepHelpFriends() => Get("FK606303");
    public IFieldElement OtherDepHelpReceiveService() => Get("FK606304");
    public IFieldElement OtherDepHelpNeedService() => Get("FK606305");
    public IFieldElement OtherDepComments() => Get("FK606306");
    public IFieldElement OtherDepActions() => Get("FK606307");
    public IFieldElement OtherDepByWhom() => Get("FK606308");
    public IFieldElement OtherDepReviewDate() => Get("FK606309");
    public IFieldElement BasicEducation() => Get("FK606502");
    public IFieldElement BasicEdHelpFriends() => Get("FK606503");
    public IFieldElement BasicEdHelpReceiveService() => Get("FK606504");
    public IFieldElement BasicEdHelpNeedService() => Get("FK606505");
    public IFieldElement BasicEdComments() => Get("FK606506");
    public IFieldElement BasicEdActions() => Get("FK606507");
    public IFieldElement BasicEdByWhom() => Get("FK606508");
    public IFieldElement BasicEdReviewDate() => Get("FK606509");
    /// <summary>
    /// LevelEducation extends the BasicEducation block at FK606510, after BasicEdReviewDate at
    /// FK606509.
    /// </summary>
    public IFieldElement LevelEducation() => Get("FK606510");
    public IFieldElement Communication() => Get("FK606702");
    public IFieldElement CommunicationHelpFriends() => Get("FK606703");
    public IFieldElement CommunicationHelpReceiveService() => Get("FK606704");
    public IFieldElement CommunicationHelpNeedService() => Get("FK606705");
    public IFieldElement CommunicationComments() => Get("FK606706");
    public IFieldElement CommunicationActions() => Get("FK606707");
    public IFieldElement CommunicationByWhom() => Get("FK606708");
    public IFieldElement CommunicationReviewDate() => Get("FK606709");
    public IFieldElement Transport() => Get("FK606902");
    public IFieldElement TransportHelpFriends() => Get("FK606903");
    public IFieldElement TransportHelpReceiveService() => Get("FK606904");
    public IFieldElement TransportHelpNeedService() => Get("FK606905");
    public IFieldElement TransportComments() => Get("FK606906");
    public IFieldElement TransportActions() => Get("FK606907");
    public IFieldElement TransportByWhom() => Get("FK606908");
    public IFieldElement TransportReviewDate() => Get("FK606909");
    public IFieldElement Money() => Get("FK607102");
    public IFieldElement MoneyHelpFriends() => Get("FK607103");
    public IFieldElement MoneyHelpReceiveService() => Get("FK607104");
    public IFieldElement MoneyHelpNeedService() => Get("FK607105");
    public IFieldElement MoneyComments() => Get("FK607106");
    public IFieldElement MoneyActions() => Get("FK607107");
    public IFieldElement MoneyByWhom() => Get("FK607108");
    public IFieldElement MoneyReviewDate() => Get("FK607109");
    /// <summary>
    /// Money follows the shared layout and adds SourceIncome, SourceIncomeOther, FamilyIncome and
    /// IncomeSupport at FK607110 to FK607113.
    /// </summary>
    public IFieldElement SourceIncome() => Get("FK607110");
    public IFieldElement SourceIncomeOther() => Get("FK607111");
    public IFieldElement FamilyIncome() => Get("FK607112");
    public IFieldElement IncomeSupport() => Get("FK607113");
    public IFieldElement Benefits() => Get("FK607302");
    public IFieldElement BenefitsHelpFriends() => Get("FK607303");
    public IFieldElement BenefitsHelpReceiveService() => Get("FK607304");
    public IFieldElement BenefitsHelpNeedService() => Get("FK607305");
    public IFieldElement BenefitsComments() => Get("FK607306");
    public IFieldElement BenefitsActions() => Get("FK607307");
    public IFieldElement BenefitsByWhom() => Get("FK607308");
    public IFieldElement BenefitsReviewDate() => Get("FK607309");
    /// <summary>
    /// Skills, Goals, Needs, Spirituality and Culture take FK607502 to FK607506. Unlike the domain
    /// blocks, they have no help, action or review companions.
    /// </summary>
    public IFieldElement Skills() => Get("FK607502");
    public IFieldElement Goals() => Get("FK607503");
    public IFieldElement Needs() => Get("FK607504");
    public IFieldElement Spirituality() => Get("FK607505");
    public IFieldElement Culture() => Get("FK607506");
    /// <summary>
    /// The PresIssues_ keys run FK607602 to FK607617 in method order, which does not follow the
    /// codes in the names. PresIssues_P11 reads FK607602 and PresIssues_P07 reads FK607605.
    /// </summary>
    public IFieldElement PresIssues_P11() => Get("FK607602");
    public IFieldElement PresIssues_ATMPS() => Get("FK607603");
    public IFieldElement PresIssues_P04() => Get("FK607604");
    public IFieldElement PresIssues_P07() => Get("FK607605");
    public IFieldElement PresIssues_P06() => Get("FK607606");
    public IFieldElement PresIssues_P08() => Get("FK607607");
    public IFieldElement PresIssues_P05() => Get("FK607608");
    public IFieldElement PresIssues_PHYSAB() => Get("FK607609");
    public IFieldElement PresIssues_PWA() => Get("FK607610");
    public IFieldElement PresIssues_P09() => Get("FK607611");
    public IFieldElement PresIssues_PWSA() => Get("FK607612");
    public IFieldElement PresIssues_SEXAB() => Get("FK607613");
    public IFieldElement PresIssues_P02() => Get("FK607614");
    public IFieldElement PresIssues_TTO() => Get("FK607615");
    public IFieldElement PresIssues_TTS() => Get("FK607616");
    public IFieldElement PresIssues_OTH() => Get("FK607617");
    public IFieldElement PresIssuesOther() => Get("FK607618");
    /// <summary>
    /// The SumAct accessors read occurrence 1 of FK607702 to FK607706. As with the DiagCat group,
    /// no later occurrence is reachable through this class.
    /// </summary>
    public IFieldElement SumActCount() => Get("FK607702");
    public IFieldElement SumActOccurrence() => Get("FK607703");
    public IFieldElement SumActPriority() => Get("FK607704");
    public IFieldElement SumActDomain() => Get("FK607705");
    public IFieldElement SumActions() => Get("FK607706");
    /// <summary>
    /// The SumRef accessors run FK607802 to FK607808, with SumReferralStatus at FK607809. All of
    /// them read only occurrence 1.
    /// </summary>
    public IFieldElement SumRefCount() => Get("FK607802");
    public IFieldElement SumRefOccurrence() => Get("FK607803");
    public IFieldElement SumRefOptimalReferral() => Get("FK607804");
    public IFieldElement SumRefOptimalSpecify() => Get("FK607805");
    public IFieldElement SumRefActualReferral() => Get("FK607806");
    public IFieldElement SumRefActualSpecify() => Get("FK607807");
    public IFieldElement SumRefReasonDiff() => Get("FK607808");
    public IFieldElement SumReferralStatus() => Get("FK607809");
    /// <summary>
    /// CompletionDate and OCANType are declared last but read FK600114 and FK600112, in the same
    /// group as StartDate.
    /// </summary>
    public IFieldElement CompletionDate() => Get("FK600114");
    public IFieldElement OCANType() => Get("FK600112");
    /// <summary>
    /// Every accessor reaches the module only through this method. Occurrence defaults to 1, and no
    /// caller in this class passes anything else. Whatever GetFieldElement returns for an unknown
    /// key or an absent occurrence is passed back unchanged, with no check, fallback or caching
    /// here.
    /// </summary>
    private IFieldElement Get(string fieldKey, int occurrence = 1) => module.GetFieldElement(fieldKey, occurrence);
}
