/*
 * Declares a record contract made of several hundred named fields. Each field is a parameterless
 * method that returns an IFieldElement, so code written against the interface reaches a field only
 * by calling its method and never sees how the record stores it. The interface holds no state and
 * no logic, and it sets no order in which members must be called. Members are grouped by shared
 * name prefixes, and many groups repeat the same layouts: contact blocks, coded option sets with
 * CDA and UNK members, and an eight-member layout per domain (base, three Help members, Comments,
 * Actions, ByWhom, ReviewDate).
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Utility;
using LORLANIX.DataAccess;
using System.Data.Common;
using System.Resources;
using System.Drawing.Design;
using System.Windows.Forms;
using Microsoft.Data.SqlClient;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// Every implementing class must define all of these members, so adding, removing or renaming
    /// one breaks each implementer and each caller that uses that name. There are no properties or
    /// setters here; any change to a field's value has to go through the IFieldElement that a
    /// method returns. The interface does not say whether repeated calls return the same instance,
    /// so callers should not rely on identity.
    /// </summary>
    public interface IOcanRecord
    {
        /// <summary>
        /// Declaration order has no effect on the contract. Keeping a new member beside others with
        /// the same prefix keeps the group layouts readable.
        /// </summary>
        IFieldElement StartDate();
        IFieldElement LeadComplete();
        IFieldElement ReasonOCAN();
        IFieldElement ReasonChangeOCAN();
        IFieldElement SelfAssessComplete();
        IFieldElement SelfAssessIncompleteReason();
        IFieldElement SelfAssessOther();
        /// <summary>
        /// The name is split into four separate elements, so a full name has to be put together by
        /// the caller.
        /// </summary>
        IFieldElement FirstName();
        IFieldElement MiddleName();
        IFieldElement LastName();
        IFieldElement PreferredName();
        /// <summary>
        /// The address takes five elements: two lines, City, Province and PostalCode. The same five
        /// make up part of each contact block further down.
        /// </summary>
        IFieldElement AddressLine1();
        IFieldElement AddressLine2();
        IFieldElement City();
        IFieldElement Province();
        IFieldElement PostalCode();
        /// <summary>
        /// A phone number and its extension are separate elements, here and in every contact block
        /// below.
        /// </summary>
        IFieldElement ConsumerPhoneNumber();
        IFieldElement ConsumerPhoneExt();
        IFieldElement Email();
        /// <summary>
        /// The birth date and its estimated flag are two elements, so reading one does not give the
        /// other.
        /// </summary>
        IFieldElement BirthDate();
        IFieldElement BirthDateEstimated();
        /// <summary>
        /// HCN is used as it stands; HCNVersion and HCNProvince are separate elements next to
        /// HealthCareNumber.
        /// </summary>
        IFieldElement HealthCareNumber();
        IFieldElement HCNVersion();
        IFieldElement HCNProvince();
        IFieldElement RecipientLocation();
        /// <summary>
        /// ResideLHIN, OrgLHIN and ServiceDeliveryLHIN are three distinct elements, so a rule that
        /// touches one does not reach the others.
        /// </summary>
        IFieldElement ResideLHIN();
        IFieldElement Gender();
        /// <summary>
        /// GenderOther starts a recurring pattern: a base member followed by a companion with the
        /// same name plus Other.
        /// </summary>
        IFieldElement GenderOther();
        IFieldElement MaritalStatus();
        IFieldElement OCANLead();
        IFieldElement StaffWorkerName();
        IFieldElement StaffWorkerPhone();
        IFieldElement StaffWorkerExt();
        IFieldElement OrgLHIN();
        /// <summary>
        /// Org, Program and FuncCentre each use four members: Name, NameOther, Number and
        /// NumberOther. That gives twelve members that follow one naming rule.
        /// </summary>
        IFieldElement OrgName();
        IFieldElement OrgNameOther();
        IFieldElement OrgNumber();
        IFieldElement OrgNumberOther();
        IFieldElement ProgramName();
        IFieldElement ProgramNameOther();
        IFieldElement ProgramNumber();
        IFieldElement ProgramNumberOther();
        IFieldElement FuncCentreName();
        IFieldElement FuncCentreNameOther();
        IFieldElement FuncCentreNumber();
        IFieldElement FuncCentreNumberOther();
        /// <summary>
        /// SubFunction stands alone and has no Other or Number companion.
        /// </summary>
        IFieldElement SubFunction();
        IFieldElement ServiceDeliveryLHIN();
        /// <summary>
        /// ReferralSource follows the base plus Other pattern.
        /// </summary>
        IFieldElement ReferralSource();
        IFieldElement ReferralSourceOther();
        /// <summary>
        /// These four date members are only names here. The interface sets no ordering or range
        /// between them.
        /// </summary>
        IFieldElement RequestServiceDate();
        IFieldElement ServiceDecisionDate();
        IFieldElement Accepted();
        IFieldElement ServiceInitiationDate();
        IFieldElement ExitDate();
        IFieldElement ExitDisposition();
        /// <summary>
        /// The first contact block. A base member is followed by FullName, AddressLine1,
        /// AddressLine2, City, Province, PostalCode, PhoneNumber, PhoneExt, Email and LastSeen, all
        /// under one prefix. Psychiatrist repeats this layout exactly.
        /// </summary>
        IFieldElement FamilyDoctor();
        IFieldElement DoctorFullName();
        IFieldElement DoctorAddressLine1();
        IFieldElement DoctorAddressLine2();
        IFieldElement DoctorCity();
        IFieldElement DoctorProvince();
        IFieldElement DoctorPostalCode();
        IFieldElement DoctorPhoneNumber();
        IFieldElement DoctorPhoneExt();
        IFieldElement DoctorEmail();
        IFieldElement DoctorLastSeen();
        /// <summary>
        /// Same eleven-member layout as the Doctor block, with the Psychiatrist prefix.
        /// </summary>
        IFieldElement Psychiatrist();
        IFieldElement PsychiatristFullName();
        IFieldElement PsychiatristAddressLine1();
        IFieldElement PsychiatristAddressLine2();
        IFieldElement PsychiatristCity();
        IFieldElement PsychiatristProvince();
        IFieldElement PsychiatristPostalCode();
        IFieldElement PsychiatristPhoneNumber();
        IFieldElement PsychiatristPhoneExt();
        IFieldElement PsychiatristEmail();
        IFieldElement PsychiatristLastSeen();
        /// <summary>
        /// This block adds OtherContactType between the base member and FullName, so it has one
        /// more member than the Doctor and Psychiatrist blocks.
        /// </summary>
        IFieldElement OtherContact();
        IFieldElement OtherContactType();
        IFieldElement OtherContactFullName();
        IFieldElement OtherContactAddressLine1();
        IFieldElement OtherContactAddressLine2();
        IFieldElement OtherContactCity();
        IFieldElement OtherContactProvince();
        IFieldElement OtherContactPostalCode();
        IFieldElement OtherContactPhoneNumber();
        IFieldElement OtherContactPhoneExt();
        IFieldElement OtherContactEmail();
        IFieldElement OtherContactLastSeen();
        /// <summary>
        /// The base member is OtherAgencyContact, but its sub-members use the shorter OtherAgency
        /// prefix. A sub-member name cannot be built by adding a suffix to the base name.
        /// </summary>
        IFieldElement OtherAgencyContact();
        IFieldElement OtherAgencyFullName();
        IFieldElement OtherAgencyAddressLine1();
        IFieldElement OtherAgencyAddressLine2();
        IFieldElement OtherAgencyCity();
        IFieldElement OtherAgencyProvince();
        IFieldElement OtherAgencyPostalCode();
        IFieldElement OtherAgencyPhoneNumber();
        IFieldElement OtherAgencyPhoneExt();
        IFieldElement OtherAgencyEmail();
        IFieldElement OtherAgencyLastSeen();
        /// <summary>
        /// A shorter layout: a base member followed by Name, Address, Phone and Ext. Here Address
        /// is one element, not split into lines, City and PostalCode as in the contact blocks.
        /// </summary>
        IFieldElement PACare();
        IFieldElement PACareName();
        IFieldElement PACareAddress();
        IFieldElement PACarePhone();
        IFieldElement PACareExt();
        /// <summary>
        /// PAProperty uses the same five-member layout as PACare.
        /// </summary>
        IFieldElement PAProperty();
        IFieldElement PAPropertyName();
        IFieldElement PAPropertyAddress();
        IFieldElement PAPropertyPhone();
        IFieldElement PAPropertyExt();
        /// <summary>
        /// Guardian uses the same five-member layout as PACare and PAProperty.
        /// </summary>
        IFieldElement Guardian();
        IFieldElement GuardianName();
        IFieldElement GuardianAddress();
        IFieldElement GuardianPhone();
        IFieldElement GuardianExt();
        /// <summary>
        /// FinanceProperty and TreatmentDecisions stand alone with no sub-members.
        /// </summary>
        IFieldElement FinanceProperty();
        IFieldElement TreatmentDecisions();
        /// <summary>
        /// AgeOnset and AgeHosp each have a companion with Number added. RecentEnter instead has a
        /// companion with Date added.
        /// </summary>
        IFieldElement AgeOnsetNumber();
        IFieldElement AgeOnset();
        IFieldElement AgeHospNumber();
        IFieldElement AgeHosp();
        IFieldElement RecentEnterDate();
        IFieldElement RecentEnter();
        IFieldElement EthnicGroup();
        IFieldElement EthnicGroupOther();
        IFieldElement CitizenshipStatus();
        IFieldElement BornCanada();
        IFieldElement ArriveCanada();
        /// <summary>
        /// The Immigration_ members carry codes in their names, used as they stand. They are
        /// declared as I1 to I4, then EWIT, I8 and I6, not in numeric order, so nothing should
        /// depend on their sequence.
        /// </summary>
        IFieldElement Immigration_None();
        IFieldElement Immigration_CDA();
        IFieldElement Immigration_UNK();
        IFieldElement Immigration_I1();
        IFieldElement Immigration_I2();
        IFieldElement Immigration_I3();
        IFieldElement Immigration_I4();
        IFieldElement Immigration_EWIT();
        IFieldElement Immigration_I8();
        IFieldElement Immigration_I6();
        IFieldElement Immigration_OTH();
        /// <summary>
        /// The free-text companion is named ImmigrationIssueOther, not Immigration_Other, so
        /// companion names do not follow one fixed rule.
        /// </summary>
        IFieldElement ImmigrationIssueOther();
        IFieldElement ImmigrationExperience();
        /// <summary>
        /// Discrimination_ has CDA and UNK members but no None member, unlike Immigration_,
        /// LegalIssues_ and Disability_.
        /// </summary>
        IFieldElement Discrimination_CDA();
        IFieldElement Discrimination_UNK();
        IFieldElement Discrimination_Disability();
        IFieldElement Discrimination_Ethnicity();
        IFieldElement Discrimination_Gender();
        IFieldElement Discrimination_Immigration();
        IFieldElement Discrimination_MentalIll();
        IFieldElement Discrimination_Race();
        IFieldElement Discrimination_Religion();
        IFieldElement Discrimination_SexOrient();
        IFieldElement Discrimination_Other();
        /// <summary>
        /// This companion is named ExpDiscriminationOther, which again differs from its group
        /// prefix.
        /// </summary>
        IFieldElement ExpDiscriminationOther();
        /// <summary>
        /// Each language field is a base member plus an Other companion.
        /// </summary>
        IFieldElement ComfortLanguage();
        IFieldElement ComfortLanguageOther();
        IFieldElement ServiceLanguage();
        IFieldElement ServiceLanguageOther();
        IFieldElement MotherTongue();
        IFieldElement MotherTongueOther();
        /// <summary>
        /// OfficialLanguage has no Other companion.
        /// </summary>
        IFieldElement OfficialLanguage();
        /// <summary>
        /// This group opens with None, CDA and UNK members. Immigration_ and Disability_ open the
        /// same way.
        /// </summary>
        IFieldElement LegalIssues_None();
        IFieldElement LegalIssues_CDA();
        IFieldElement LegalIssues_UNK();
        IFieldElement LegalIssues_Civil();
        IFieldElement LegalIssues_Criminal();
        /// <summary>
        /// This member is named Comment, singular. Most other groups use Comments.
        /// </summary>
        IFieldElement LegalIssuesComment();
        IFieldElement LegalStatus_CDA();
        IFieldElement LegalStatus_UNK();
        /// <summary>
        /// LegalStatus_ runs from L01 to L22 with two-digit numbers, after its own CDA and UNK
        /// members.
        /// </summary>
        IFieldElement LegalStatus_L01();
        IFieldElement LegalStatus_L02();
        IFieldElement LegalStatus_L03();
        IFieldElement LegalStatus_L04();
        IFieldElement LegalStatus_L05();
        IFieldElement LegalStatus_L06();
        IFieldElement LegalStatus_L07();
        IFieldElement LegalStatus_L08();
        IFieldElement LegalStatus_L09();
        IFieldElement LegalStatus_L10();
        IFieldElement LegalStatus_L11();
        IFieldElement LegalStatus_L12();
        IFieldElement LegalStatus_L13();
        IFieldElement LegalStatus_L14();
        IFieldElement LegalStatus_L15();
        IFieldElement LegalStatus_L16();
        IFieldElement LegalStatus_L17();
        IFieldElement LegalStatus_L18();
        IFieldElement LegalStatus_L19();
        IFieldElement LegalStatus_L20();
        IFieldElement LegalStatus_L21();
        IFieldElement LegalStatus_L22();
        /// <summary>
        /// GeneralComment sits between the legal members and the domain groups and has no prefix
        /// group of its own.
        /// </summary>
        IFieldElement GeneralComment();
        /// <summary>
        /// The first use of the eight-member domain layout: a base member, then HelpFriends,
        /// HelpReceiveService, HelpNeedService, Comments, Actions, ByWhom and ReviewDate. Many
        /// later domains repeat this exact suffix order.
        /// </summary>
        IFieldElement Accommodation();
        IFieldElement AccommodationHelpFriends();
        IFieldElement AccommodationHelpReceiveService();
        IFieldElement AccommodationHelpNeedService();
        IFieldElement AccommodationComments();
        IFieldElement AccommodationActions();
        IFieldElement AccommodationByWhom();
        IFieldElement AccommodationReviewDate();
        /// <summary>
        /// WhereLive and its Other companion, plus AccommodationReceiveSupport, come after the
        /// eight domain members and are not part of that layout.
        /// </summary>
        IFieldElement WhereLive();
        IFieldElement WhereLiveOther();
        IFieldElement AccommodationReceiveSupport();
        /// <summary>
        /// Living_ has CDA and UNK members followed by the household choices. LiveWithAnyoneOther
        /// is its free-text companion despite the different name.
        /// </summary>
        IFieldElement Living_CDA();
        IFieldElement Living_UNK();
        IFieldElement Living_OnOwn();
        IFieldElement Living_Spouse();
        IFieldElement Living_Children();
        IFieldElement Living_Parents();
        IFieldElement Living_Relatives();
        IFieldElement Living_NonRelatives();
        IFieldElement Living_Other();
        IFieldElement LiveWithAnyoneOther();
        /// <summary>
        /// Food follows the eight-member domain layout with a matching prefix.
        /// </summary>
        IFieldElement Food();
        IFieldElement FoodHelpFriends();
        IFieldElement FoodHelpReceiveService();
        IFieldElement FoodHelpNeedService();
        IFieldElement FoodComments();
        IFieldElement FoodActions();
        IFieldElement FoodByWhom();
        IFieldElement FoodReviewDate();
        /// <summary>
        /// Home follows the eight-member domain layout with a matching prefix.
        /// </summary>
        IFieldElement Home();
        IFieldElement HomeHelpFriends();
        IFieldElement HomeHelpReceiveService();
        IFieldElement HomeHelpNeedService();
        IFieldElement HomeComments();
        IFieldElement HomeActions();
        IFieldElement HomeByWhom();
        IFieldElement HomeReviewDate();
        /// <summary>
        /// SelfCare follows the eight-member domain layout with a matching prefix.
        /// </summary>
        IFieldElement SelfCare();
        IFieldElement SelfCareHelpFriends();
        IFieldElement SelfCareHelpReceiveService();
        IFieldElement SelfCareHelpNeedService();
        IFieldElement SelfCareComments();
        IFieldElement SelfCareActions();
        IFieldElement SelfCareByWhom();
        IFieldElement SelfCareReviewDate();
        /// <summary>
        /// The base member is DaytimeActivities, but its seven companions use the Daytime prefix. A
        /// name built from the base would not match.
        /// </summary>
        IFieldElement DaytimeActivities();
        IFieldElement DaytimeHelpFriends();
        IFieldElement DaytimeHelpReceiveService();
        IFieldElement DaytimeHelpNeedService();
        IFieldElement DaytimeComments();
        IFieldElement DaytimeActions();
        IFieldElement DaytimeByWhom();
        IFieldElement DaytimeReviewDate();
        /// <summary>
        /// EmploymentStatus and School, with SchoolOther, stand outside the domain layout.
        /// </summary>
        IFieldElement EmploymentStatus();
        IFieldElement School();
        IFieldElement SchoolOther();
        /// <summary>
        /// Barriers_ has a CDA member but no UNK or None member. It ends with Barriers_OTH,
        /// followed by BarriersOther and BarriersComment.
        /// </summary>
        IFieldElement Barriers_CDA();
        IFieldElement Barriers_ADD();
        IFieldElement Barriers_CAB();
        IFieldElement Barriers_CON();
        IFieldElement Barriers_CTM();
        IFieldElement Barriers_DIS();
        IFieldElement Barriers_FOC();
        IFieldElement Barriers_FFT();
        IFieldElement Barriers_LOR();
        IFieldElement Barriers_LGC();
        IFieldElement Barriers_LIT();
        IFieldElement Barriers_MSE();
        IFieldElement Barriers_PHY();
        IFieldElement Barriers_PCO();
        IFieldElement Barriers_STG();
        IFieldElement Barriers_SYM();
        IFieldElement Barriers_TRN();
        IFieldElement Barriers_OTH();
        IFieldElement BarriersOther();
        IFieldElement BarriersComment();
        /// <summary>
        /// The base is PhysicalHealth, while its companions use the PhysHealth prefix.
        /// </summary>
        IFieldElement PhysicalHealth();
        IFieldElement PhysHealthHelpFriends();
        IFieldElement PhysHealthHelpReceiveService();
        IFieldElement PhysHealthHelpNeedService();
        IFieldElement PhysHealthComments();
        IFieldElement PhysHealthActions();
        IFieldElement PhysHealthByWhom();
        IFieldElement PhysHealthReviewDate();
        /// <summary>
        /// Medical_ opens with CDA and UNK. The Diabetes members are numbered 1 to 3, with
        /// DiabetesOth as a fourth.
        /// </summary>
        IFieldElement Medical_CDA();
        IFieldElement Medical_UNK();
        IFieldElement Medical_ABI();
        IFieldElement Medical_Alzheimers();
        IFieldElement Medical_Arthritis();
        IFieldElement Medical_Autism();
        IFieldElement Medical_SpecAutism();
        IFieldElement Medical_BreathProb();
        IFieldElement Medical_Cancer();
        IFieldElement Medical_Cirrhosis();
        IFieldElement Medical_CommuDisease();
        IFieldElement Medical_Diabetes1();
        IFieldElement Medical_Diabetes2();
        IFieldElement Medical_Diabetes3();
        IFieldElement Medical_DiabetesOth();
        IFieldElement Medical_EatingDis();
        IFieldElement Medical_Epilepsy();
        IFieldElement Medical_HearImp();
        IFieldElement Medical_HeartCond();
        IFieldElement Medical_HepatitisA();
        IFieldElement Medical_HepatitisB();
        IFieldElement Medical_HepatitisC();
        IFieldElement Medical_HepatitisD();
        IFieldElement Medical_HIV();
        IFieldElement Medical_HighBlood();
        IFieldElement Medical_HighChol();
        IFieldElement Medical_IntDisability();
        IFieldElement Medical_LowBlood();
        IFieldElement Medical_Obesity();
        IFieldElement Medical_Osteoporosis();
        IFieldElement Medical_Pregnancy();
        IFieldElement Medical_Seizure();
        IFieldElement Medical_STI();
        IFieldElement Medical_SleepProb();
        IFieldElement Medical_SkinCond();
        IFieldElement Medical_Stroke();
        IFieldElement Medical_Thyroid();
        IFieldElement Medical_VisionImp();
        /// <summary>
        /// Medical_OTH and Medical_Other are two distinct members whose names differ only in case
        /// and spelling, so code must use the exact name.
        /// </summary>
        IFieldElement Medical_OTH();
        IFieldElement Medical_Other();
        IFieldElement Medical_Comments();
        /// <summary>
        /// The medication members form a flat group with no Help, Actions or ReviewDate members.
        /// </summary>
        IFieldElement Medication();
        IFieldElement SourceInformation();
        IFieldElement Dosage();
        IFieldElement TakenAsPrescribed();
        IFieldElement MedicationsHelpProvided();
        IFieldElement MedicationsHelpNeeded();
        IFieldElement MedicationsAddInformation();
        /// <summary>
        /// PsychoticSymptoms follows the domain layout with the shorter Psychotic prefix for its
        /// companions.
        /// </summary>
        IFieldElement PsychoticSymptoms();
        IFieldElement PsychoticHelpFriends();
        IFieldElement PsychoticHelpReceiveService();
        IFieldElement PsychoticHelpNeedService();
        IFieldElement PsychoticComments();
        IFieldElement PsychoticActions();
        IFieldElement PsychoticByWhom();
        IFieldElement PsychoticReviewDate();
        /// <summary>
        /// The Psych members after the Psychotic domain are a separate flat group, even though the
        /// two prefixes overlap.
        /// </summary>
        IFieldElement PsychHospitalMentalHealth();
        IFieldElement PsychNumberAdmission();
        IFieldElement PsychNumberHospital();
        IFieldElement PsychNumberVisitED();
        IFieldElement PsychCommTreatOrder();
        IFieldElement PsychAddInformation();
        /// <summary>
        /// Symptoms_ has no CDA, UNK or Other members, and SymptomsComments has no underscore.
        /// </summary>
        IFieldElement Symptoms_Agitation();
        IFieldElement Symptoms_Apathy();
        IFieldElement Symptoms_Delusions();
        IFieldElement Symptoms_DiffThink();
        IFieldElement Symptoms_DisorgThink();
        IFieldElement Symptoms_EmoUnrespon();
        IFieldElement Symptoms_Grandiosity();
        IFieldElement Symptoms_Hallucinations();
        IFieldElement Symptoms_Hostility();
        IFieldElement Symptoms_LackDrive();
        IFieldElement Symptoms_LackSpont();
        IFieldElement Symptoms_Physical();
        IFieldElement Symptoms_PoorCommunication();
        IFieldElement Symptoms_SocWithdrawal();
        IFieldElement Symptoms_StereoThink();
        IFieldElement Symptoms_Suspicious();
        IFieldElement SymptomsComments();
        /// <summary>
        /// The base member is ConditionTreatment, while its companions use the Condition prefix.
        /// </summary>
        IFieldElement ConditionTreatment();
        IFieldElement ConditionHelpFriends();
        IFieldElement ConditionHelpReceiveService();
        IFieldElement ConditionHelpNeedService();
        IFieldElement ConditionComments();
        IFieldElement ConditionActions();
        IFieldElement ConditionByWhom();
        IFieldElement ConditionReviewDate();
        /// <summary>
        /// The DiagCat group opens with a Count and an Occurrence member. SumAct and SumRef below
        /// open the same way.
        /// </summary>
        IFieldElement DiagCatCount();
        IFieldElement DiagCatOccurrence();
        IFieldElement DiagCategories();
        IFieldElement DiagCatSourceDiagnosis();
        /// <summary>
        /// Disability_ opens with None, CDA and UNK, runs from D1 to D7, then has OTH. Its
        /// free-text companion is named DisabilitiesOther.
        /// </summary>
        IFieldElement Disability_None();
        IFieldElement Disability_CDA();
        IFieldElement Disability_UNK();
        IFieldElement Disability_D1();
        IFieldElement Disability_D2();
        IFieldElement Disability_D3();
        IFieldElement Disability_D4();
        IFieldElement Disability_D5();
        IFieldElement Disability_D6();
        IFieldElement Disability_D7();
        IFieldElement Disability_OTH();
        IFieldElement DisabilitiesOther();
        /// <summary>
        /// PsychDistress follows the domain layout with a matching prefix.
        /// </summary>
        IFieldElement PsychDistress();
        IFieldElement PsychDistressHelpFriends();
        IFieldElement PsychDistressHelpReceiveService();
        IFieldElement PsychDistressHelpNeedService();
        IFieldElement PsychDistressComments();
        IFieldElement PsychDistressActions();
        IFieldElement PsychDistressByWhom();
        IFieldElement PsychDistressReviewDate();
        /// <summary>
        /// SafetySelf follows the domain layout. The three members after it are flat, and the Risk_
        /// options then end with an Other member and a RisksOther companion.
        /// </summary>
        IFieldElement SafetySelf();
        IFieldElement SafetySelfHelpFriends();
        IFieldElement SafetySelfHelpReceiveService();
        IFieldElement SafetySelfHelpNeedService();
        IFieldElement SafetySelfComments();
        IFieldElement SafetySelfActions();
        IFieldElement SafetySelfByWhom();
        IFieldElement SafetySelfReviewDate();
        IFieldElement AttemptSuicide();
        IFieldElement SuicidalThoughts();
        IFieldElement ConcernSafety();
        IFieldElement Risk_AbuseNeglect();
        IFieldElement Risk_AccidentalHarm();
        IFieldElement Risk_DeliberateHarm();
        IFieldElement Risk_Exploitation();
        IFieldElement Risk_Other();
        IFieldElement RisksOther();
        /// <summary>
        /// SafetyOthers follows the domain layout with a matching prefix.
        /// </summary>
        IFieldElement SafetyOthers();
        IFieldElement SafetyOthersHelpFriends();
        IFieldElement SafetyOthersHelpReceiveService();
        IFieldElement SafetyOthersHelpNeedService();
        IFieldElement SafetyOthersComments();
        IFieldElement SafetyOthersActions();
        IFieldElement SafetyOthersByWhom();
        IFieldElement SafetyOthersReviewDate();
        /// <summary>
        /// Alcohol follows the domain layout, then adds three flat members, among them
        /// AlcoholStageOfChange.
        /// </summary>
        IFieldElement Alcohol();
        IFieldElement AlcoholHelpFriends();
        IFieldElement AlcoholHelpReceiveService();
        IFieldElement AlcoholHelpNeedService();
        IFieldElement AlcoholComments();
        IFieldElement AlcoholActions();
        IFieldElement AlcoholByWhom();
        IFieldElement AlcoholReviewDate();
        IFieldElement OftenAlcohol();
        IFieldElement NumberDrinks();
        IFieldElement AlcoholStageOfChange();
        /// <summary>
        /// Drugs follows the domain layout. Its option members take the singular prefix Drug_.
        /// </summary>
        IFieldElement Drugs();
        IFieldElement DrugsHelpFriends();
        IFieldElement DrugsHelpReceiveService();
        IFieldElement DrugsHelpNeedService();
        IFieldElement DrugsComments();
        IFieldElement DrugsActions();
        IFieldElement DrugsByWhom();
        IFieldElement DrugsReviewDate();
        IFieldElement Drug_Marijuana();
        IFieldElement Drug_Cocaine();
        IFieldElement Drug_Hallucinogen();
        IFieldElement Drug_Stimulants();
        IFieldElement Drug_Opiates();
        IFieldElement Drug_Sedatives();
        IFieldElement Drug_OverCounter();
        IFieldElement Drug_Solvents();
        /// <summary>
        /// Drug_OTH and Drug_Other are distinct members, as with Medical_.
        /// </summary>
        IFieldElement Drug_OTH();
        IFieldElement Drug_Other();
        IFieldElement SubstanceInjected();
        /// <summary>
        /// DrugStageOfChange, AlcoholStageOfChange and TypeAdd_StageOfChange are three separate
        /// elements whose names follow three different patterns.
        /// </summary>
        IFieldElement DrugStageOfChange();
        /// <summary>
        /// The base is OtherAddiction, while its companions use the OtherAdd prefix.
        /// </summary>
        IFieldElement OtherAddiction();
        IFieldElement OtherAddHelpFriends();
        IFieldElement OtherAddHelpReceiveService();
        IFieldElement OtherAddHelpNeedService();
        IFieldElement OtherAddComments();
        IFieldElement OtherAddActions();
        IFieldElement OtherAddByWhom();
        IFieldElement OtherAddReviewDate();
        /// <summary>
        /// TypeAdd_ options end with TypeAdd_Other, followed by the free-text TypeAddictionOther.
        /// </summary>
        IFieldElement TypeAdd_Gambling();
        IFieldElement TypeAdd_Nicotine();
        IFieldElement TypeAdd_Other();
        IFieldElement TypeAddictionOther();
        IFieldElement TypeAdd_StageOfChange();
        /// <summary>
        /// Company follows the domain layout with a matching prefix.
        /// </summary>
        IFieldElement Company();
        IFieldElement CompanyHelpFriends();
        IFieldElement CompanyHelpReceiveService();
        IFieldElement CompanyHelpNeedService();
        IFieldElement CompanyComments();
        IFieldElement CompanyActions();
        IFieldElement CompanyByWhom();
        IFieldElement CompanyReviewDate();
        /// <summary>
        /// The base is IntimateRelationship, while its companions use the Relation prefix.
        /// </summary>
        IFieldElement IntimateRelationship();
        IFieldElement RelationHelpFriends();
        IFieldElement RelationHelpReceiveService();
        IFieldElement RelationHelpNeedService();
        IFieldElement RelationComments();
        IFieldElement RelationActions();
        IFieldElement RelationByWhom();
        IFieldElement RelationReviewDate();
        /// <summary>
        /// The base is SexualExpression, and its companions use the Sexual prefix. SexualOrient and
        /// its Other companion come after them.
        /// </summary>
        IFieldElement SexualExpression();
        IFieldElement SexualHelpFriends();
        IFieldElement SexualHelpReceiveService();
        IFieldElement SexualHelpNeedService();
        IFieldElement SexualComments();
        IFieldElement SexualActions();
        IFieldElement SexualByWhom();
        IFieldElement SexualReviewDate();
        IFieldElement SexualOrient();
        IFieldElement SexualOrientOther();
        /// <summary>
        /// ChildCare follows the domain layout with a matching prefix.
        /// </summary>
        IFieldElement ChildCare();
        IFieldElement ChildCareHelpFriends();
        IFieldElement ChildCareHelpReceiveService();
        IFieldElement ChildCareHelpNeedService();
        IFieldElement ChildCareComments();
        IFieldElement ChildCareActions();
        IFieldElement ChildCareByWhom();
        IFieldElement ChildCareReviewDate();
        /// <summary>
        /// The base is OtherDependants, while its companions use the OtherDep prefix.
        /// </summary>
        IFieldElement OtherDependants();
        IFieldElement OtherDepHelpFriends();
        IFieldElement OtherDepHelpReceiveService();
        IFieldElement OtherDepHelpNeedService();
        IFieldElement OtherDepComments();
        IFieldElement OtherDepActions();
        IFieldElement OtherDepByWhom();
        IFieldElement OtherDepReviewDate();
        /// <summary>
        /// The base is BasicEducation, and its companions use BasicEd. LevelEducation follows as a
        /// flat member.
        /// </summary>
        IFieldElement BasicEducation();
        IFieldElement BasicEdHelpFriends();
        IFieldElement BasicEdHelpReceiveService();
        IFieldElement BasicEdHelpNeedService();
        IFieldElement BasicEdComments();
        IFieldElement BasicEdActions();
        IFieldElement BasicEdByWhom();
        IFieldElement BasicEdReviewDate();
        IFieldElement LevelEducation();
        /// <summary>
        /// Communication follows the domain layout with a matching prefix.
        /// </summary>
        IFieldElement Communication();
        IFieldElement CommunicationHelpFriends();
        IFieldElement CommunicationHelpReceiveService();
        IFieldElement CommunicationHelpNeedService();
        IFieldElement CommunicationComments();
        IFieldElement CommunicationActions();
        IFieldElement CommunicationByWhom();
        IFieldElement CommunicationReviewDate();
        /// <summary>
        /// Transport follows the domain layout with a matching prefix.
        /// </summary>
        IFieldElement Transport();
        IFieldElement TransportHelpFriends();
        IFieldElement TransportHelpReceiveService();
        IFieldElement TransportHelpNeedService();
        IFieldElement TransportComments();
        IFieldElement TransportActions();
        IFieldElement TransportByWhom();
        IFieldElement TransportReviewDate();
        /// <summary>
        /// Money follows the domain layout, then has four flat income members.
        /// </summary>
        IFieldElement Money();
        IFieldElement MoneyHelpFriends();
        IFieldElement MoneyHelpReceiveService();
        IFieldElement MoneyHelpNeedService();
        IFieldElement MoneyComments();
        IFieldElement MoneyActions();
        IFieldElement MoneyByWhom();
        IFieldElement MoneyReviewDate();
        IFieldElement SourceIncome();
        IFieldElement SourceIncomeOther();
        IFieldElement FamilyIncome();
        IFieldElement IncomeSupport();
        /// <summary>
        /// Benefits follows the domain layout with a matching prefix.
        /// </summary>
        IFieldElement Benefits();
        IFieldElement BenefitsHelpFriends();
        IFieldElement BenefitsHelpReceiveService();
        IFieldElement BenefitsHelpNeedService();
        IFieldElement BenefitsComments();
        IFieldElement BenefitsActions();
        IFieldElement BenefitsByWhom();
        IFieldElement BenefitsReviewDate();
        /// <summary>
        /// These five members stand alone, with no companions.
        /// </summary>
        IFieldElement Skills();
        IFieldElement Goals();
        IFieldElement Needs();
        IFieldElement Spirituality();
        IFieldElement Culture();
        /// <summary>
        /// The PresIssues_ codes are declared out of numeric order and mix numbered and lettered
        /// codes. The group ends with OTH and a PresIssuesOther companion.
        /// </summary>
        IFieldElement PresIssues_P11();
        IFieldElement PresIssues_ATMPS();
        IFieldElement PresIssues_P04();
        IFieldElement PresIssues_P07();
        IFieldElement PresIssues_P06();
        IFieldElement PresIssues_P08();
        IFieldElement PresIssues_P05();
        IFieldElement PresIssues_PHYSAB();
        IFieldElement PresIssues_PWA();
        IFieldElement PresIssues_P09();
        IFieldElement PresIssues_PWSA();
        IFieldElement PresIssues_SEXAB();
        IFieldElement PresIssues_P02();
        IFieldElement PresIssues_TTO();
        IFieldElement PresIssues_TTS();
        IFieldElement PresIssues_OTH();
        IFieldElement PresIssuesOther();
        /// <summary>
        /// The SumAct group opens with the same Count and Occurrence pair as DiagCat.
        /// </summary>
        IFieldElement SumActCount();
        IFieldElement SumActOccurrence();
        IFieldElement SumActPriority();
        IFieldElement SumActDomain();
        IFieldElement SumActions();
        /// <summary>
        /// The SumRef group has an optimal and an actual referral member, each with its own Specify
        /// companion.
        /// </summary>
        IFieldElement SumRefCount();
        IFieldElement SumRefOccurrence();
        IFieldElement SumRefOptimalReferral();
        IFieldElement SumRefOptimalSpecify();
        IFieldElement SumRefActualReferral();
        IFieldElement SumRefActualSpecify();
        IFieldElement SumRefReasonDiff();
        /// <summary>
        /// This member uses the SumReferral prefix, not SumRef, so it does not match its
        /// neighbours' prefix.
        /// </summary>
        IFieldElement SumReferralStatus();
        /// <summary>
        /// CompletionDate and OCANType close the record as standalone members.
        /// </summary>
        IFieldElement CompletionDate();
        IFieldElement OCANType();
    }
}
