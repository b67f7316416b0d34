/*
 * Declares the complete set of edit-rule slots that a concrete rule class can fill in. It is an
 * abstract base in which every public method takes an IMessages and an IModule, returns nothing
 * and has an empty body. Real checking happens only when a derived class overrides one of these
 * methods. A slot left alone, or reached through a base call, returns at once without touching
 * either argument. The class holds no fields, so its methods share no state and this code requires
 * no order of calls among them. Its single constructor takes a CachedLookUps, so every derived
 * constructor has to chain to it with an argument.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess.Cache.LookUps;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// Because the class is abstract, it is used only through a derived type. A call made through
    /// an OCAN_EditMethodsBase reference runs the most derived override. If no override exists, it
    /// runs the empty body declared here, which returns immediately.
    /// </summary>
    public abstract class OCAN_EditMethodsBase
    {
        /// <summary>
        /// DQE_EC1, DQE_EC2, DQE_EC5 and DQE_EC6 are separate virtual methods with nothing
        /// connecting them. Overriding one changes none of the others. No DQE_EC3 or DQE_EC4 slot
        /// is declared here for a derived class to override.
        /// </summary>
        public virtual void DQE_EC1(IMessages messages, IModule module) { }
        public virtual void DQE_EC2(IMessages messages, IModule module) { }
        public virtual void DQE_EC5(IMessages messages, IModule module) { }
        public virtual void DQE_EC6(IMessages messages, IModule module) { }
        /// <summary>
        /// StartDate has no suffix after its stem, unlike most slots. An override has to use
        /// exactly this name, the public modifier and the (IMessages, IModule) parameter list.
        /// Otherwise the compiler reports that there is no suitable method to override.
        /// </summary>
        public virtual void StartDate(IMessages messages, IModule module) { }
        public virtual void LeadComplete_ValidValue(IMessages messages, IModule module) { }
        /// <summary>
        /// ReasonChangeOCAN_Length, ReasonOCAN_ValidValue and ReasonChangeOCAN_SignificantChange
        /// use two different stems, and each is its own slot. A derived rule that involves two of
        /// them must either override both or call one from the other itself.
        /// </summary>
        public virtual void ReasonChangeOCAN_Length(IMessages messages, IModule module) { }
        public virtual void ReasonOCAN_ValidValue(IMessages messages, IModule module) { }
        public virtual void ReasonChangeOCAN_SignificantChange(IMessages messages, IModule module) { }
        public virtual void SelfAssessComplete_ValidValue(IMessages messages, IModule module) { }
        /// <summary>
        /// SelfAssessIncompleteReason_SelfAssessmentCompleted and
        /// SelfAssessIncompleteReason_ValidValue share a stem but not a body. The base reads
        /// neither argument. Any relation a subclass enforces between these values therefore lives
        /// entirely in its overrides.
        /// </summary>
        public virtual void SelfAssessIncompleteReason_SelfAssessmentCompleted(IMessages messages, IModule module) { }
        public virtual void SelfAssessIncompleteReason_ValidValue(IMessages messages, IModule module) { }
        public virtual void SelfAssessOther_OTH(IMessages messages, IModule module) { }
        /// <summary>
        /// SelfAssessOther_Length and SelfAssessmentOther_Length are two distinct methods whose
        /// names differ only in the stem. Overriding one leaves the other as an empty no-op. A
        /// caller that invokes both then runs the override once and the empty body once.
        /// </summary>
        public virtual void SelfAssessOther_Length(IMessages messages, IModule module) { }
        public virtual void SelfAssessmentOther_Length(IMessages messages, IModule module) { }
        /// <summary>
        /// The four name-length slots, like every slot here, return void. An override has no return
        /// value to carry a result, so it must report through the arguments it receives, through
        /// its own state or by throwing.
        /// </summary>
        public virtual void FirstName_Length(IMessages messages, IModule module) { }
        public virtual void MiddleName_Length(IMessages messages, IModule module) { }
        public virtual void LastName_Length(IMessages messages, IModule module) { }
        public virtual void PreferredName_Length(IMessages messages, IModule module) { }
        public virtual void AddressLine1_Length(IMessages messages, IModule module) { }
        public virtual void AddressLine2_Length(IMessages messages, IModule module) { }
        public virtual void City_Length(IMessages messages, IModule module) { }
        /// <summary>
        /// Province_ValidValues ends in a plural suffix, while most slots end in _ValidValue. C#
        /// matches overrides by exact name, so an override written with the singular suffix would
        /// not override this slot.
        /// </summary>
        public virtual void Province_ValidValues(IMessages messages, IModule module) { }
        /// <summary>
        /// PostalCode_ValidFormat and PostalCode_Length are independent. A subclass can override
        /// the format slot alone, and the length slot then still returns without doing anything.
        /// </summary>
        public virtual void PostalCode_ValidFormat(IMessages messages, IModule module) { }
        public virtual void PostalCode_Length(IMessages messages, IModule module) { }
        /// <summary>
        /// The consumer phone number and its extension each have a _Length and an _IsNumeric slot,
        /// four slots in all. The base never calls one slot from another, so overriding an
        /// _IsNumeric slot does not bring any length checking with it.
        /// </summary>
        public virtual void ConsumerPhoneNumber_Length(IMessages messages, IModule module) { }
        public virtual void ConsumerPhoneNumber_IsNumeric(IMessages messages, IModule module) { }
        public virtual void ConsumerPhoneNumberExt_Length(IMessages messages, IModule module) { }
        public virtual void ConsumerPhoneNumberExt_IsNumeric(IMessages messages, IModule module) { }
        /// <summary>
        /// Email_Length is the only slot declared for the consumer email. It has no _ValidFormat
        /// counterpart, unlike the postal code.
        /// </summary>
        public virtual void Email_Length(IMessages messages, IModule module) { }
        /// <summary>
        /// BirthDate_Length, BirthDate_IsValidDate and BirthDate_IsEstimate use the stem BirthDate.
        /// The three slots after them use Birthdate with a lowercase d. Member names are
        /// case-sensitive, so an override must copy the exact casing of the slot it targets.
        /// </summary>
        public virtual void BirthDate_Length(IMessages messages, IModule module) { }
        public virtual void BirthDate_IsValidDate(IMessages messages, IModule module) { }
        public virtual void BirthDate_IsEstimate(IMessages messages, IModule module) { }
        public virtual void BirthdateIsEstimated_IsValid(IMessages messages, IModule module) { }
        public virtual void BirthdateIsEstimated_IsUnknown(IMessages messages, IModule module) { }
        /// <summary>
        /// BirthdateIsEstimated_DateOfBirthNotEntered is a different slot from BirthDate_Length. A
        /// rule that spans both values has to be written inside a derived override, because neither
        /// base body does anything.
        /// </summary>
        public virtual void BirthdateIsEstimated_DateOfBirthNotEntered(IMessages messages, IModule module) { }
        /// <summary>
        /// HealthCardNumber_Length and HCNVersion_Length use unrelated stems. Renaming either slot
        /// here breaks every derived class that overrides it. Adding a new slot, by contrast,
        /// leaves existing subclasses compiling unchanged.
        /// </summary>
        public virtual void HealthCardNumber_Length(IMessages messages, IModule module) { }
        public virtual void HCNVersion_Length(IMessages messages, IModule module) { }
        /// <summary>
        /// HCNProvince_ValidValues and HCNProvince_IssuingTerritory sit side by side but are
        /// independent virtual methods. Their order of declaration inside the class has no effect
        /// on the order in which callers invoke them.
        /// </summary>
        public virtual void HCNProvince_ValidValues(IMessages messages, IModule module) { }
        public virtual void HCNProvince_IssuingTerritory(IMessages messages, IModule module) { }
        /// <summary>
        /// RecipientLocation_ValidValues shares the plural suffix with Province_ValidValues and
        /// HCNProvince_ValidValues. These three are the only slots declared with that spelling.
        /// </summary>
        public virtual void RecipientLocation_ValidValues(IMessages messages, IModule module) { }
        public virtual void ResideLHIN_ValidValue(IMessages messages, IModule module) { }
        public virtual void Gender_ValidValue(IMessages messages, IModule module) { }
        /// <summary>
        /// GenderOther_Required and GenderOther_Length are separate slots, so a subclass can
        /// override either one alone. Whichever slot is left as declared here contributes nothing
        /// when called.
        /// </summary>
        public virtual void GenderOther_Required(IMessages messages, IModule module) { }
        public virtual void GenderOther_Length(IMessages messages, IModule module) { }
        public virtual void MaritalStatus_ValidValue(IMessages messages, IModule module) { }
        public virtual void OCANLead_ValidValue(IMessages messages, IModule module) { }
        /// <summary>
        /// OCANLead_AtLeastOneIsYes puts an underscore before its check kind, while
        /// PresIssuesAtLeastOneIsYes near the end of the class does not. Overrides have to follow
        /// each spelling exactly.
        /// </summary>
        public virtual void OCANLead_AtLeastOneIsYes(IMessages messages, IModule module) { }
        /// <summary>
        /// StaffWorkerPhone_Length uses the stem StaffWorkerPhone, but the numeric slot uses
        /// StaffWorkerPhoneNumber_IsNumeric. Because the stems differ, a text search for one name
        /// will not find the other.
        /// </summary>
        public virtual void StaffWorkerName_Length(IMessages messages, IModule module) { }
        public virtual void StaffWorkerPhone_Length(IMessages messages, IModule module) { }
        public virtual void StaffWorkerPhoneNumber_IsNumeric(IMessages messages, IModule module) { }
        public virtual void StaffWorkerPhoneNumberExt_Length(IMessages messages, IModule module) { }
        public virtual void StaffWorkerPhoneNumberExt_IsNumeric(IMessages messages, IModule module) { }
        /// <summary>
        /// The organisation group runs from OrgLHIN_ValidValue to OrgNumberOther_Blank and has nine
        /// slots. One of them, OrgNameOther, has no suffix. The OrgNumberOther stem alone has three
        /// slots, all with empty bodies.
        /// </summary>
        public virtual void OrgLHIN_ValidValue(IMessages messages, IModule module) { }
        public virtual void OrgName_Length(IMessages messages, IModule module) { }
        public virtual void OrgName_ValidValue(IMessages messages, IModule module) { }
        public virtual void OrgNameOther(IMessages messages, IModule module) { }
        public virtual void OrgNumber_Length(IMessages messages, IModule module) { }
        public virtual void OrgNumber_ValidValue(IMessages messages, IModule module) { }
        public virtual void OrgNumberOther_Length(IMessages messages, IModule module) { }
        public virtual void OrgNumberOther_ValidValue(IMessages messages, IModule module) { }
        public virtual void OrgNumberOther_Blank(IMessages messages, IModule module) { }
        /// <summary>
        /// ProgramName and ProgramNumber each have _Length, _AtLeastOne and _ValidValue slots, and
        /// their Other stems each have _Length and _Other slots. The two families mirror each other
        /// by name only: no code here links a name slot to its number slot.
        /// </summary>
        public virtual void ProgramName_Length(IMessages messages, IModule module) { }
        public virtual void ProgramName_AtLeastOne(IMessages messages, IModule module) { }
        public virtual void ProgramName_ValidValue(IMessages messages, IModule module) { }
        public virtual void ProgramNameOther_Length(IMessages messages, IModule module) { }
        public virtual void ProgramNameOther_Other(IMessages messages, IModule module) { }
        public virtual void ProgramNumber_Length(IMessages messages, IModule module) { }
        public virtual void ProgramNumber_AtLeastOne(IMessages messages, IModule module) { }
        public virtual void ProgramNumber_ValidValue(IMessages messages, IModule module) { }
        public virtual void ProgramNumberOther_Length(IMessages messages, IModule module) { }
        public virtual void ProgramNumberOther_Other(IMessages messages, IModule module) { }
        /// <summary>
        /// FuncCentreName has an _AtLeastOne slot but FuncCentreNumber does not, and neither main
        /// stem has a _Length slot. An override needs a declared virtual slot, so such a check
        /// would require a new method that callers know to invoke.
        /// </summary>
        public virtual void FuncCentreName_AtLeastOne(IMessages messages, IModule module) { }
        public virtual void FuncCentreName_ValidValue(IMessages messages, IModule module) { }
        public virtual void FuncCentreNameOther_Length(IMessages messages, IModule module) { }
        public virtual void FuncCentreNameOther_Other(IMessages messages, IModule module) { }
        public virtual void FuncCentreNumber_ValidValue(IMessages messages, IModule module) { }
        public virtual void FuncCentreNumberOther_Length(IMessages messages, IModule module) { }
        public virtual void FuncCentreNumberOther_Other(IMessages messages, IModule module) { }
        /// <summary>
        /// SubFunction_Hidden has a check kind that appears nowhere else among these names. It
        /// still has the same empty body and signature as every other slot.
        /// </summary>
        public virtual void SubFunction_Length(IMessages messages, IModule module) { }
        public virtual void SubFunction_Hidden(IMessages messages, IModule module) { }
        /// <summary>
        /// ServiceDeliveryLHIN_ValidValue and ServiceDeliveryLHIN_AtLeastOne share one stem.
        /// Neither base body has any effect, so a caller may invoke them in either order without a
        /// different outcome from this class.
        /// </summary>
        public virtual void ServiceDeliveryLHIN_ValidValue(IMessages messages, IModule module) { }
        public virtual void ServiceDeliveryLHIN_AtLeastOne(IMessages messages, IModule module) { }
        /// <summary>
        /// ReferralSource_ValidValue, ReferralSourceOther_Length and ReferralSourceOther_Other
        /// follow a three-slot layout. The same layout recurs further down for EthnicGroup,
        /// ComfortLanguage, ServiceLanguage, MotherTongue, School, WhereLive, SexualOrient and
        /// SourceIncome.
        /// </summary>
        public virtual void ReferralSource_ValidValue(IMessages messages, IModule module) { }
        public virtual void ReferralSourceOther_Length(IMessages messages, IModule module) { }
        public virtual void ReferralSourceOther_Other(IMessages messages, IModule module) { }
        /// <summary>
        /// Each of the four service dates has a _Length and a _ValidValue slot: RequestServiceDate,
        /// ServiceDecisionDate, ServiceInitiationDate and ExitDate. No slot compares one date with
        /// another, so any such comparison would have to live inside an override.
        /// </summary>
        public virtual void RequestServiceDate_Length(IMessages messages, IModule module) { }
        public virtual void RequestServiceDate_ValidValue(IMessages messages, IModule module) { }
        public virtual void ServiceDecisionDate_Length(IMessages messages, IModule module) { }
        public virtual void ServiceDecisionDate_ValidValue(IMessages messages, IModule module) { }
        public virtual void Accepted_ValidValue(IMessages messages, IModule module) { }
        public virtual void ServiceInitiationDate_Length(IMessages messages, IModule module) { }
        public virtual void ServiceInitiationDate_ValidValue(IMessages messages, IModule module) { }
        public virtual void ExitDate_Length(IMessages messages, IModule module) { }
        public virtual void ExitDate_ValidValue(IMessages messages, IModule module) { }
        /// <summary>
        /// ExitDisposition_ValidValue and ExitDisposition_Required are both empty. Until a subclass
        /// overrides them, an exit disposition of any value, or none, produces nothing through this
        /// class.
        /// </summary>
        public virtual void ExitDisposition_ValidValue(IMessages messages, IModule module) { }
        public virtual void ExitDisposition_Required(IMessages messages, IModule module) { }
        /// <summary>
        /// The Doctor block runs from FamilyDoctor_ValidValue to DoctorLastSeen_ValidValue and has
        /// fourteen slots. The Psychiatrist, OtherContact and OtherAgency blocks broadly repeat its
        /// shape. Each block is its own set of methods, and this class has no shared helper behind
        /// them.
        /// </summary>
        public virtual void FamilyDoctor_ValidValue(IMessages messages, IModule module) { }
        public virtual void DoctorFullName_Length(IMessages messages, IModule module) { }
        public virtual void DoctorAddressLine1_Length(IMessages messages, IModule module) { }
        public virtual void DoctorAddressLine2_Length(IMessages messages, IModule module) { }
        public virtual void DoctorCity_Length(IMessages messages, IModule module) { }
        public virtual void DoctorProvince_ValidValue(IMessages messages, IModule module) { }
        public virtual void DoctorPostalCode_ValidFormat(IMessages messages, IModule module) { }
        public virtual void DoctorPostalCode_Length(IMessages messages, IModule module) { }
        public virtual void DoctorPhoneNumber_Length(IMessages messages, IModule module) { }
        public virtual void DoctorPhoneNumber_IsNumeric(IMessages messages, IModule module) { }
        public virtual void DoctorPhoneNumberExt_Length(IMessages messages, IModule module) { }
        public virtual void DoctorPhoneNumberExt_IsNumeric(IMessages messages, IModule module) { }
        public virtual void DoctorEmail_Length(IMessages messages, IModule module) { }
        public virtual void DoctorLastSeen_ValidValue(IMessages messages, IModule module) { }
        /// <summary>
        /// Psychiatrist_ValidValue opens the psychiatrist block. Nothing in this class links it to
        /// the field-level psychiatrist slots that follow, so overriding it does not change whether
        /// or how those slots run.
        /// </summary>
        public virtual void Psychiatrist_ValidValue(IMessages messages, IModule module) { }
        public virtual void PsychiatristFullName_Length(IMessages messages, IModule module) { }
        public virtual void PsychiatristAddressLine1_Length(IMessages messages, IModule module) { }
        /// <summary>
        /// PsychiatristAddressLine2 is the only address-line-2 slot without a _Length suffix. The
        /// consumer, Doctor, OtherContact and OtherAgency counterparts all carry it. An override
        /// here must therefore be named without the suffix.
        /// </summary>
        public virtual void PsychiatristAddressLine2(IMessages messages, IModule module) { }
        public virtual void PsychiatristCity_Length(IMessages messages, IModule module) { }
        public virtual void PsychiatristProvince_ValidValue(IMessages messages, IModule module) { }
        public virtual void PsychiatristPostalCode_ValidFormat(IMessages messages, IModule module) { }
        public virtual void PsychiatristPostalCode_Length(IMessages messages, IModule module) { }
        public virtual void PsychiatristPhoneNumber_Length(IMessages messages, IModule module) { }
        public virtual void PsychiatristPhoneNumber_IsNumeric(IMessages messages, IModule module) { }
        public virtual void PsychiatristPhoneNumberExt_Length(IMessages messages, IModule module) { }
        public virtual void PsychiatristPhoneNumberExt_IsNumeric(IMessages messages, IModule module) { }
        public virtual void PsychiatristEmail_Length(IMessages messages, IModule module) { }
        public virtual void PsychiatristLastSeen_ValidValue(IMessages messages, IModule module) { }
        /// <summary>
        /// OtherContact_ValidValue, OtherContact_NoOtherValue and the two OtherContactType slots
        /// have no Doctor or Psychiatrist equivalent. They bring this block to eighteen slots.
        /// </summary>
        public virtual void OtherContact_ValidValue(IMessages messages, IModule module) { }
        public virtual void OtherContact_NoOtherValue(IMessages messages, IModule module) { }
        public virtual void OtherContactType_ValidValue(IMessages messages, IModule module) { }
        public virtual void OtherContactType_IsRequired(IMessages messages, IModule module) { }
        public virtual void OtherContactFullName_Length(IMessages messages, IModule module) { }
        /// <summary>
        /// OtherContactFullName_FullName and OtherAgencyFullName_FullName repeat the word FullName
        /// as their check kind. Only these two blocks have a slot of that kind; the Doctor and
        /// Psychiatrist blocks do not.
        /// </summary>
        public virtual void OtherContactFullName_FullName(IMessages messages, IModule module) { }
        public virtual void OtherContactAddressLine1_Length(IMessages messages, IModule module) { }
        public virtual void OtherContactAddressLine2_Length(IMessages messages, IModule module) { }
        public virtual void OtherContactCity_Length(IMessages messages, IModule module) { }
        public virtual void OtherContactProvince_ValidValue(IMessages messages, IModule module) { }
        public virtual void OtherContactPostalCode_ValidFormat(IMessages messages, IModule module) { }
        public virtual void OtherContactPostalCode_Length(IMessages messages, IModule module) { }
        public virtual void OtherContactPhoneNumber_Length(IMessages messages, IModule module) { }
        public virtual void OtherContactPhoneNumber_IsNumeric(IMessages messages, IModule module) { }
        public virtual void OtherContactPhoneNumberExt_Length(IMessages messages, IModule module) { }
        public virtual void OtherContactPhoneNumberExt_IsNumeric(IMessages messages, IModule module) { }
        /// <summary>
        /// OtherContactEmai_Lengthl is the exact declared name. An override spelled any other way,
        /// such as OtherContactEmail_Length, does not match it. With the override modifier it fails
        /// to compile; without the modifier it is simply a new, unrelated method.
        /// </summary>
        public virtual void OtherContactEmai_Lengthl(IMessages messages, IModule module) { }
        public virtual void OtherContactLastSeen_ValidValue(IMessages messages, IModule module) { }
        /// <summary>
        /// The OtherAgency block has sixteen slots and mirrors OtherContact without the two type
        /// slots. A derived class that handles both kinds of contact has to override each
        /// counterpart separately.
        /// </summary>
        public virtual void OtherAgencyContact_ValidValue(IMessages messages, IModule module) { }
        public virtual void OtherAgencyContact_NoOtherValue(IMessages messages, IModule module) { }
        public virtual void OtherAgencyFullName_Length(IMessages messages, IModule module) { }
        public virtual void OtherAgencyFullName_FullName(IMessages messages, IModule module) { }
        public virtual void OtherAgencyAddressLine1_Length(IMessages messages, IModule module) { }
        public virtual void OtherAgencyAddressLine2_Length(IMessages messages, IModule module) { }
        public virtual void OtherAgencyCity_Length(IMessages messages, IModule module) { }
        public virtual void OtherAgencyProvince_ValidValue(IMessages messages, IModule module) { }
        public virtual void OtherAgencyPostalCode_ValidFormat(IMessages messages, IModule module) { }
        public virtual void OtherAgencyPostalCode_Length(IMessages messages, IModule module) { }
        public virtual void OtherAgencyPhoneNumber_Length(IMessages messages, IModule module) { }
        public virtual void OtherAgencyPhoneNumber_IsNumeric(IMessages messages, IModule module) { }
        public virtual void OtherAgencyPhoneNumberExt_Length(IMessages messages, IModule module) { }
        public virtual void OtherAgencyPhoneNumberExt_IsNumeric(IMessages messages, IModule module) { }
        public virtual void OtherAgencyEmail_Length(IMessages messages, IModule module) { }
        public virtual void OtherAgencyLastSeen_ValidValue(IMessages messages, IModule module) { }
        /// <summary>
        /// PACare has ten slots. There is a value slot, then Name, Address and Phone slots, each
        /// paired with a _PACareIsYes slot, plus phone and extension checks. The extension appears
        /// under two stems: PACarePhoneExtension_IsNumeric and PACareExt_Length.
        /// </summary>
        public virtual void PACare_ValidValue(IMessages messages, IModule module) { }
        public virtual void PACareName_Length(IMessages messages, IModule module) { }
        public virtual void PACareName_PACareIsYes(IMessages messages, IModule module) { }
        public virtual void PACareAddress_Length(IMessages messages, IModule module) { }
        public virtual void PACareAddress_PACareIsYes(IMessages messages, IModule module) { }
        public virtual void PACarePhone_Length(IMessages messages, IModule module) { }
        public virtual void PACarePhone_IsNumeric(IMessages messages, IModule module) { }
        public virtual void PACarePhoneExtension_IsNumeric(IMessages messages, IModule module) { }
        public virtual void PACarePhone_PACareIsYes(IMessages messages, IModule module) { }
        public virtual void PACareExt_Length(IMessages messages, IModule module) { }
        /// <summary>
        /// PAProperty repeats the PACare layout with the _PAPropertyIsYes suffix. It keeps the same
        /// split between PAPropertyExt_Length and PAPropertyPhoneExtension_IsNumeric. The slots are
        /// declared in a slightly different order within the group, which has no effect on
        /// behaviour.
        /// </summary>
        public virtual void PAProperty_ValidValue(IMessages messages, IModule module) { }
        public virtual void PAPropertyName_Length(IMessages messages, IModule module) { }
        public virtual void PAPropertyName_PAPropertyIsYes(IMessages messages, IModule module) { }
        public virtual void PAPropertyAddress_Length(IMessages messages, IModule module) { }
        public virtual void PAPropertyAddress_PAPropertyIsYes(IMessages messages, IModule module) { }
        public virtual void PAPropertyPhone_Length(IMessages messages, IModule module) { }
        public virtual void PAPropertyPhone_PAPropertyIsYes(IMessages messages, IModule module) { }
        public virtual void PAPropertyExt_Length(IMessages messages, IModule module) { }
        public virtual void PAPropertyPhone_IsNumeric(IMessages messages, IModule module) { }
        public virtual void PAPropertyPhoneExtension_IsNumeric(IMessages messages, IModule module) { }
        /// <summary>
        /// Guardian uses a single Ext stem for both extension checks, unlike PACare and PAProperty.
        /// GuardianExt_Length and GuardianExt_IsNumeric are therefore the names to override.
        /// </summary>
        public virtual void Guardian_ValidValue(IMessages messages, IModule module) { }
        public virtual void GuardianName_GuardianIsYes(IMessages messages, IModule module) { }
        public virtual void GuardianName_Length(IMessages messages, IModule module) { }
        public virtual void GuardianAddress_Length(IMessages messages, IModule module) { }
        public virtual void GuardianAddress_GuardianIsYes(IMessages messages, IModule module) { }
        public virtual void GuardianPhone_Length(IMessages messages, IModule module) { }
        public virtual void GuardianPhone_IsNumeric(IMessages messages, IModule module) { }
        public virtual void GuardianPhone_GuardianIsYes(IMessages messages, IModule module) { }
        public virtual void GuardianExt_Length(IMessages messages, IModule module) { }
        public virtual void GuardianExt_IsNumeric(IMessages messages, IModule module) { }
        /// <summary>
        /// FinanceProperty_ValidValue and TreatmentDecisions_ValidValue stand alone, with no name,
        /// address or phone slots of their own.
        /// </summary>
        public virtual void FinanceProperty_ValidValue(IMessages messages, IModule module) { }
        public virtual void TreatmentDecisions_ValidValue(IMessages messages, IModule module) { }
        /// <summary>
        /// AgeOnset and AgeHosp each pair a Number stem, which has _Length and _IsNumeric slots,
        /// with a main stem that has a _ValidValue slot. These are unrelated methods. A subclass
        /// that wants the number checked only for certain values must combine that logic inside its
        /// own override.
        /// </summary>
        public virtual void AgeOnsetNumber_Length(IMessages messages, IModule module) { }
        public virtual void AgeOnsetNumber_IsNumeric(IMessages messages, IModule module) { }
        public virtual void AgeOnset_ValidValue(IMessages messages, IModule module) { }
        public virtual void AgeHospNumber_Length(IMessages messages, IModule module) { }
        public virtual void AgeHospNumber_IsNumeric(IMessages messages, IModule module) { }
        public virtual void AgeHosp_ValidValue(IMessages messages, IModule module) { }
        /// <summary>
        /// RecentEnterDate_IsDate uses the check kind _IsDate, whereas the birth date uses
        /// _IsValidDate. The two spellings differ, and each override must match its own slot.
        /// </summary>
        public virtual void RecentEnterDate_Length(IMessages messages, IModule module) { }
        public virtual void RecentEnterDate_IsDate(IMessages messages, IModule module) { }
        public virtual void RecentEnter_ValidValue(IMessages messages, IModule module) { }
        public virtual void EthnicGroup_ValidValue(IMessages messages, IModule module) { }
        public virtual void EthnicGroupOther_Length(IMessages messages, IModule module) { }
        public virtual void EthnicGroupOther_Other(IMessages messages, IModule module) { }
        /// <summary>
        /// CitizenshipStatus_ValidValue and BornCanada_ValidValue are single slots.
        /// ArriveCanada_IsBornCanadaNo, among the three ArriveCanada slots that follow, names
        /// BornCanada, but no code here calls one from the other.
        /// </summary>
        public virtual void CitizenshipStatus_ValidValue(IMessages messages, IModule module) { }
        public virtual void BornCanada_ValidValue(IMessages messages, IModule module) { }
        public virtual void ArriveCanada_Length(IMessages messages, IModule module) { }
        public virtual void ArriveCanada_IsNumeric(IMessages messages, IModule module) { }
        public virtual void ArriveCanada_IsBornCanadaNo(IMessages messages, IModule module) { }
        /// <summary>
        /// Immigration has thirteen slots, all empty. There is a combined Immigration_None_UNK_CDA
        /// slot, one _ValidValue slot per code from None to OTH, and
        /// Immigration_ParentChildHeiarchy. A rule spanning several codes has no base behaviour to
        /// build on.
        /// </summary>
        public virtual void Immigration_None_UNK_CDA(IMessages messages, IModule module) { }
        public virtual void Immigration_None_ValidValue(IMessages messages, IModule module) { }
        public virtual void Immigration_CDA_ValidValue(IMessages messages, IModule module) { }
        public virtual void Immigration_UNK_ValidValue(IMessages messages, IModule module) { }
        public virtual void Immigration_I1_ValidValue(IMessages messages, IModule module) { }
        public virtual void Immigration_I2_ValidValue(IMessages messages, IModule module) { }
        public virtual void Immigration_I3_ValidValue(IMessages messages, IModule module) { }
        public virtual void Immigration_I4_ValidValue(IMessages messages, IModule module) { }
        public virtual void Immigration_EWIT_ValidValue(IMessages messages, IModule module) { }
        public virtual void Immigration_I8_ValidValue(IMessages messages, IModule module) { }
        public virtual void Immigration_I6_ValidValue(IMessages messages, IModule module) { }
        public virtual void Immigration_OTH_ValidValue(IMessages messages, IModule module) { }
        public virtual void Immigration_ParentChildHeiarchy(IMessages messages, IModule module) { }
        /// <summary>
        /// ImmigrationIssueOther_IsRequired and OtherContactType_IsRequired use the check kind
        /// _IsRequired. GenderOther_Required and ExitDisposition_Required use the shorter
        /// _Required.
        /// </summary>
        public virtual void ImmigrationIssueOther_Length(IMessages messages, IModule module) { }
        public virtual void ImmigrationIssueOther_IsRequired(IMessages messages, IModule module) { }
        public virtual void ImmigrationExperience_Length(IMessages messages, IModule module) { }
        /// <summary>
        /// Discrimination_UNK_CDA is the combined slot for this group and is declared before the
        /// per-category slots from UNK to Other. The two text slots after them switch to an Exp
        /// prefix: ExpDiscriminationOther_Length and ExpDiscriminationOther_Other.
        /// </summary>
        public virtual void Discrimination_UNK_CDA(IMessages messages, IModule module) { }
        public virtual void Discrimination_UNK_ValidValue(IMessages messages, IModule module) { }
        public virtual void Discrimination_CDA_ValidValue(IMessages messages, IModule module) { }
        public virtual void Discrimination_Disability_ValidValue(IMessages messages, IModule module) { }
        public virtual void Discrimination_Ethnicity_ValidValue(IMessages messages, IModule module) { }
        public virtual void Discrimination_Gender_ValidValue(IMessages messages, IModule module) { }
        public virtual void Discrimination_Immigration_ValidValue(IMessages messages, IModule module) { }
        public virtual void Discrimination_MentalIll_ValidValue(IMessages messages, IModule module) { }
        public virtual void Discrimination_Race_ValidValue(IMessages messages, IModule module) { }
        public virtual void Discrimination_Religion_ValidValue(IMessages messages, IModule module) { }
        public virtual void Discrimination_SexOrient_ValidValue(IMessages messages, IModule module) { }
        public virtual void Discrimination_Other_ValidValue(IMessages messages, IModule module) { }
        public virtual void ExpDiscriminationOther_Length(IMessages messages, IModule module) { }
        public virtual void ExpDiscriminationOther_Other(IMessages messages, IModule module) { }
        /// <summary>
        /// ComfortLanguage, ServiceLanguage and MotherTongue each have an Other _Length and _Other
        /// pair. OfficialLanguage_ValidValue, declared after them, has no such companions.
        /// </summary>
        public virtual void ComfortLanguage_ValidValue(IMessages messages, IModule module) { }
        public virtual void ComfortLanguageOther_Length(IMessages messages, IModule module) { }
        public virtual void ComfortLanguageOther_Other(IMessages messages, IModule module) { }
        public virtual void ServiceLanguage_ValidValue(IMessages messages, IModule module) { }
        public virtual void ServiceLanguageOther_Length(IMessages messages, IModule module) { }
        public virtual void ServiceLanguageOther_Other(IMessages messages, IModule module) { }
        public virtual void MotherTongue_ValidValue(IMessages messages, IModule module) { }
        public virtual void MotherTongueOther_Length(IMessages messages, IModule module) { }
        public virtual void MotherTongueOther_Other(IMessages messages, IModule module) { }
        public virtual void OfficialLanguage_ValidValue(IMessages messages, IModule module) { }
        /// <summary>
        /// LegalIssues has both a combined slot and an AtLeastOneSelected slot. Its combined slot
        /// orders the codes None_CDA_UNK, unlike Immigration_None_UNK_CDA, so names in these groups
        /// cannot be built from a single pattern.
        /// </summary>
        public virtual void LegalIssues_None_CDA_UNK(IMessages messages, IModule module) { }
        public virtual void LegalIssues_AtLeastOneSelected(IMessages messages, IModule module) { }
        public virtual void LegalIssues_None_ValidValue(IMessages messages, IModule module) { }
        public virtual void LegalIssues_CDA_ValidValue(IMessages messages, IModule module) { }
        public virtual void LegalIssues_UNK_ValidValue(IMessages messages, IModule module) { }
        public virtual void LegalIssues_Civil_ValidValue(IMessages messages, IModule module) { }
        public virtual void LegalIssues_Criminal_ValidValue(IMessages messages, IModule module) { }
        public virtual void LegalIssuesComment_Length(IMessages messages, IModule module) { }
        /// <summary>
        /// LegalStatus declares UNK_CDA and AtLeastOne slots, CDA and UNK value slots, and
        /// twenty-two numbered slots from L01 to L22. If a derived class adds an L23 method, it
        /// creates a new method that a caller holding a base reference cannot reach.
        /// </summary>
        public virtual void LegalStatus_UNK_CDA(IMessages messages, IModule module) { }
        public virtual void LegalStatus_AtLeastOne(IMessages messages, IModule module) { }
        public virtual void LegalStatus_CDA_ValidValue(IMessages messages, IModule module) { }
        public virtual void LegalStatus_UNK_ValidValue(IMessages messages, IModule module) { }
        public virtual void LegalStatus_L01_ValidValue(IMessages messages, IModule module) { }
        public virtual void LegalStatus_L02_ValidValue(IMessages messages, IModule module) { }
        public virtual void LegalStatus_L03_ValidValue(IMessages messages, IModule module) { }
        public virtual void LegalStatus_L04_ValidValue(IMessages messages, IModule module) { }
        public virtual void LegalStatus_L05_ValidValue(IMessages messages, IModule module) { }
        public virtual void LegalStatus_L06_ValidValue(IMessages messages, IModule module) { }
        public virtual void LegalStatus_L07_ValidValue(IMessages messages, IModule module) { }
        public virtual void LegalStatus_L08_ValidValue(IMessages messages, IModule module) { }
        public virtual void LegalStatus_L09_ValidValue(IMessages messages, IModule module) { }
        public virtual void LegalStatus_L10_ValidValue(IMessages messages, IModule module) { }
        public virtual void LegalStatus_L11_ValidValue(IMessages messages, IModule module) { }
        public virtual void LegalStatus_L12_ValidValue(IMessages messages, IModule module) { }
        public virtual void LegalStatus_L13_ValidValue(IMessages messages, IModule module) { }
        public virtual void LegalStatus_L14_ValidValue(IMessages messages, IModule module) { }
        public virtual void LegalStatus_L15_ValidValue(IMessages messages, IModule module) { }
        public virtual void LegalStatus_L16_ValidValue(IMessages messages, IModule module) { }
        public virtual void LegalStatus_L17_ValidValue(IMessages messages, IModule module) { }
        public virtual void LegalStatus_L18_ValidValue(IMessages messages, IModule module) { }
        public virtual void LegalStatus_L19_ValidValue(IMessages messages, IModule module) { }
        public virtual void LegalStatus_L20_ValidValue(IMessages messages, IModule module) { }
        public virtual void LegalStatus_L21_ValidValue(IMessages messages, IModule module) { }
        public virtual void LegalStatus_L22_ValidValue(IMessages messages, IModule module) { }
        /// <summary>
        /// GeneralComment_Length stands alone. Unlike the domain comment slots below, it has no
        /// Actions or ByWhom partner.
        /// </summary>
        public virtual void GeneralComment_Length(IMessages messages, IModule module) { }
        /// <summary>
        /// Accommodation sets an eleven-slot layout that twenty-three later domains repeat. It has
        /// a main _ValidValue slot and three help items, each with a _ValidValue and an _Is1Or2
        /// slot. It then has Comments, Actions and ByWhom _Length slots and a ReviewDate
        /// _ValidValue slot.
        /// </summary>
        public virtual void Accommodation_ValidValue(IMessages messages, IModule module) { }
        public virtual void AccommodationHelpFriends_ValidValue(IMessages messages, IModule module) { }
        /// <summary>
        /// Here each _Is1Or2 slot directly follows its own _ValidValue slot. Food, by contrast,
        /// lists its three _ValidValue slots before its three _Is1Or2 slots. The difference is only
        /// in layout, since the class imposes no call order.
        /// </summary>
        public virtual void AccommodationHelpFriends_Is1Or2(IMessages messages, IModule module) { }
        public virtual void AccommodationHelpReceiveService_ValidValue(IMessages messages, IModule module) { }
        public virtual void AccommodationHelpReceiveService_Is1Or2(IMessages messages, IModule module) { }
        public virtual void AccommodationHelpNeedService_ValidValue(IMessages messages, IModule module) { }
        public virtual void AccommodationHelpNeedService_Is1Or2(IMessages messages, IModule module) { }
        public virtual void AccommodationComments_Length(IMessages messages, IModule module) { }
        public virtual void AccommodationActions_Length(IMessages messages, IModule module) { }
        public virtual void AccommodationByWhom_Length(IMessages messages, IModule module) { }
        public virtual void AccommodationReviewDate_ValidValue(IMessages messages, IModule module) { }
        /// <summary>
        /// WhereLive uses the three-slot value-plus-Other layout rather than the eleven-slot domain
        /// layout, even though it sits among the accommodation slots.
        /// </summary>
        public virtual void WhereLive_ValidValue(IMessages messages, IModule module) { }
        public virtual void WhereLiveOther_Length(IMessages messages, IModule module) { }
        public virtual void WhereLiveOther_Other(IMessages messages, IModule module) { }
        public virtual void AccommodationReceiveSupport_ValidValue(IMessages messages, IModule module) { }
        /// <summary>
        /// AccommodationReceiveSupport_SupervisedFacility reuses the Accommodation stem but is not
        /// one of the eleven domain slots above. It pairs only with
        /// AccommodationReceiveSupport_ValidValue.
        /// </summary>
        public virtual void AccommodationReceiveSupport_SupervisedFacility(IMessages messages, IModule module) { }
        /// <summary>
        /// Living follows the combined-slot pattern of Immigration and Discrimination.
        /// Living_UNK_CDA comes first, then one _ValidValue slot per option from CDA to Other. The
        /// text pair after them uses a different stem: LiveWithAnyoneOther_Length and
        /// LiveWithAnyoneOther_Other.
        /// </summary>
        public virtual void Living_UNK_CDA(IMessages messages, IModule module) { }
        public virtual void Living_CDA_ValidValue(IMessages messages, IModule module) { }
        public virtual void Living_UNK_ValidValue(IMessages messages, IModule module) { }
        public virtual void Living_OnOwn_ValidValue(IMessages messages, IModule module) { }
        public virtual void Living_Spouse_ValidValue(IMessages messages, IModule module) { }
        public virtual void Living_Children_ValidValue(IMessages messages, IModule module) { }
        public virtual void Living_Parents_ValidValue(IMessages messages, IModule module) { }
        public virtual void Living_Relatives_ValidValue(IMessages messages, IModule module) { }
        public virtual void Living_NonRelatives_ValidValue(IMessages messages, IModule module) { }
        public virtual void Living_Other_ValidValue(IMessages messages, IModule module) { }
        public virtual void LiveWithAnyoneOther_Length(IMessages messages, IModule module) { }
        public virtual void LiveWithAnyoneOther_Other(IMessages messages, IModule module) { }
        /// <summary>
        /// Each domain's eleven slots are separate methods. A check shared by, say, every _Is1Or2
        /// slot would have to be written once in a derived class and then called from each
        /// override.
        /// </summary>
        public virtual void Food_ValidValue(IMessages messages, IModule module) { }
        public virtual void FoodHelpFriends_ValidValue(IMessages messages, IModule module) { }
        public virtual void FoodHelpReceiveService_ValidValue(IMessages messages, IModule module) { }
        public virtual void FoodHelpNeedService_ValidValue(IMessages messages, IModule module) { }
        public virtual void FoodHelpFriends_Is1Or2(IMessages messages, IModule module) { }
        public virtual void FoodHelpReceiveService_Is1Or2(IMessages messages, IModule module) { }
        public virtual void FoodHelpNeedService_Is1Or2(IMessages messages, IModule module) { }
        public virtual void FoodComments_Length(IMessages messages, IModule module) { }
        public virtual void FoodActions_Length(IMessages messages, IModule module) { }
        public virtual void FoodByWhom_Length(IMessages messages, IModule module) { }
        public virtual void FoodReviewDate_ValidValue(IMessages messages, IModule module) { }
        /// <summary>
        /// Home repeats the domain layout with one stem throughout, so its eleven names differ from
        /// Food's only in the prefix.
        /// </summary>
        public virtual void Home_ValidValue(IMessages messages, IModule module) { }
        public virtual void HomeHelpFriends_ValidValue(IMessages messages, IModule module) { }
        public virtual void HomeHelpReceiveService_ValidValue(IMessages messages, IModule module) { }
        public virtual void HomeHelpNeedService_ValidValue(IMessages messages, IModule module) { }
        public virtual void HomeHelpFriends_Is1Or2(IMessages messages, IModule module) { }
        public virtual void HomeHelpReceiveService_Is1Or2(IMessages messages, IModule module) { }
        public virtual void HomeHelpNeedService_Is1Or2(IMessages messages, IModule module) { }
        public virtual void HomeComments_Length(IMessages messages, IModule module) { }
        public virtual void HomeActions_Length(IMessages messages, IModule module) { }
        public virtual void HomeByWhom_Length(IMessages messages, IModule module) { }
        public virtual void HomeReviewDate_ValidValue(IMessages messages, IModule module) { }
        /// <summary>
        /// SelfCare keeps the full SelfCare stem in all eleven names. An override for one domain
        /// never applies to another domain's slot with the same suffix.
        /// </summary>
        public virtual void SelfCare_ValidValue(IMessages messages, IModule module) { }
        public virtual void SelfCareHelpFriends_ValidValue(IMessages messages, IModule module) { }
        public virtual void SelfCareHelpReceiveService_ValidValue(IMessages messages, IModule module) { }
        public virtual void SelfCareHelpNeedService_ValidValue(IMessages messages, IModule module) { }
        public virtual void SelfCareHelpFriends_Is1Or2(IMessages messages, IModule module) { }
        public virtual void SelfCareHelpReceiveService_Is1Or2(IMessages messages, IModule module) { }
        public virtual void SelfCareHelpNeedService_Is1Or2(IMessages messages, IModule module) { }
        public virtual void SelfCareComments_Length(IMessages messages, IModule module) { }
        public virtual void SelfCareActions_Length(IMessages messages, IModule module) { }
        public virtual void SelfCareByWhom_Length(IMessages messages, IModule module) { }
        public virtual void SelfCareReviewDate_ValidValue(IMessages messages, IModule module) { }
        /// <summary>
        /// Daytime's main slot is DaytimeActivities_ValidValue, while its other ten slots use the
        /// shorter Daytime stem. Overrides must use the longer form for the main slot only.
        /// </summary>
        public virtual void DaytimeActivities_ValidValue(IMessages messages, IModule module) { }
        public virtual void DaytimeHelpFriends_ValidValue(IMessages messages, IModule module) { }
        public virtual void DaytimeHelpReceiveService_ValidValue(IMessages messages, IModule module) { }
        public virtual void DaytimeHelpNeedService_ValidValue(IMessages messages, IModule module) { }
        public virtual void DaytimeHelpFriends_Is1Or2(IMessages messages, IModule module) { }
        public virtual void DaytimeHelpReceiveService_Is1Or2(IMessages messages, IModule module) { }
        public virtual void DaytimeHelpNeedService_Is1Or2(IMessages messages, IModule module) { }
        public virtual void DaytimeComments_Length(IMessages messages, IModule module) { }
        public virtual void DaytimeActions_Length(IMessages messages, IModule module) { }
        public virtual void DaytimeByWhom_Length(IMessages messages, IModule module) { }
        public virtual void DaytimeReviewDate_ValidValue(IMessages messages, IModule module) { }
        /// <summary>
        /// EmploymentStatus_ValidValue has no Other companions. School, declared next, has the
        /// usual value slot plus an Other _Length and _Other pair.
        /// </summary>
        public virtual void EmploymentStatus_ValidValue(IMessages messages, IModule module) { }
        public virtual void School_ValidValue(IMessages messages, IModule module) { }
        public virtual void SchoolOther_Length(IMessages messages, IModule module) { }
        public virtual void SchoolOther_Other(IMessages messages, IModule module) { }
        /// <summary>
        /// Barriers opens with Barriers_CDA_NoOtherValue and Barriers_CDA_ValidValue and declares
        /// no UNK slot. One _ValidValue slot follows for each of seventeen codes from ADD to OTH,
        /// then the Other text pair and BarriersComment_Length.
        /// </summary>
        public virtual void Barriers_CDA_NoOtherValue(IMessages messages, IModule module) { }
        public virtual void Barriers_CDA_ValidValue(IMessages messages, IModule module) { }
        public virtual void Barriers_ADD_ValidValue(IMessages messages, IModule module) { }
        public virtual void Barriers_CAB_ValidValue(IMessages messages, IModule module) { }
        public virtual void Barriers_CON_ValidValue(IMessages messages, IModule module) { }
        public virtual void Barriers_CTM_ValidValue(IMessages messages, IModule module) { }
        public virtual void Barriers_DIS_ValidValue(IMessages messages, IModule module) { }
        public virtual void Barriers_FOC_ValidValue(IMessages messages, IModule module) { }
        public virtual void Barriers_FFT_ValidValue(IMessages messages, IModule module) { }
        public virtual void Barriers_LOR_ValidValue(IMessages messages, IModule module) { }
        public virtual void Barriers_LGC_ValidValue(IMessages messages, IModule module) { }
        public virtual void Barriers_LIT_ValidValue(IMessages messages, IModule module) { }
        public virtual void Barriers_MSE_ValidValue(IMessages messages, IModule module) { }
        public virtual void Barriers_PHY_ValidValue(IMessages messages, IModule module) { }
        public virtual void Barriers_PCO_ValidValue(IMessages messages, IModule module) { }
        public virtual void Barriers_STG_ValidValue(IMessages messages, IModule module) { }
        public virtual void Barriers_SYM_ValidValue(IMessages messages, IModule module) { }
        public virtual void Barriers_TRN_ValidValue(IMessages messages, IModule module) { }
        public virtual void Barriers_OTH_ValidValue(IMessages messages, IModule module) { }
        public virtual void BarriersOther_Length(IMessages messages, IModule module) { }
        public virtual void BarriersOther_Other(IMessages messages, IModule module) { }
        public virtual void BarriersComment_Length(IMessages messages, IModule module) { }
        /// <summary>
        /// PhysicalHealth repeats the eleven-slot domain layout. It is declared after the Barriers
        /// group, but no base code ties the two groups together.
        /// </summary>
        public virtual void PhysicalHealth_ValidValue(IMessages messages, IModule module) { }
        public virtual void PhysicalHealthHelpFriends_ValidValue(IMessages messages, IModule module) { }
        public virtual void PhysicalHealthHelpReceiveService_ValidValue(IMessages messages, IModule module) { }
        public virtual void PhysicalHealthHelpNeedService_ValidValue(IMessages messages, IModule module) { }
        public virtual void PhysicalHealthHelpFriends_Is1Or2(IMessages messages, IModule module) { }
        public virtual void PhysicalHealthHelpReceiveService_Is1Or2(IMessages messages, IModule module) { }
        public virtual void PhysicalHealthHelpNeedService_Is1Or2(IMessages messages, IModule module) { }
        public virtual void PhysicalHealthComments_Length(IMessages messages, IModule module) { }
        public virtual void PhysicalHealthActions_Length(IMessages messages, IModule module) { }
        public virtual void PhysicalHealthByWhom_Length(IMessages messages, IModule module) { }
        public virtual void PhysicalHealthReviewDate_ValidValue(IMessages messages, IModule module) { }
        /// <summary>
        /// Medical_UNKN_CDA_NoOtherValue spells the unknown code UNKN, while the matching value
        /// slot is Medical_UNK_ValidValue. Each name must be copied exactly into its override.
        /// </summary>
        public virtual void Medical_UNKN_CDA_NoOtherValue(IMessages messages, IModule module) { }
        public virtual void Medical_CDA_ValidValue(IMessages messages, IModule module) { }
        public virtual void Medical_UNK_ValidValue(IMessages messages, IModule module) { }
        /// <summary>
        /// There are thirty-six per-condition slots from Medical_ABI_ValidValue to
        /// Medical_OTH_ValidValue. Each is a separate override point, and none calls the combined
        /// slot or the CDA and UNK value slots.
        /// </summary>
        public virtual void Medical_ABI_ValidValue(IMessages messages, IModule module) { }
        public virtual void Medical_Alzheimers_ValidValue(IMessages messages, IModule module) { }
        public virtual void Medical_Arthritis_ValidValue(IMessages messages, IModule module) { }
        public virtual void Medical_Autism_ValidValue(IMessages messages, IModule module) { }
        public virtual void Medical_BreathProb_ValidValue(IMessages messages, IModule module) { }
        public virtual void Medical_Cancer_ValidValue(IMessages messages, IModule module) { }
        public virtual void Medical_Cirrhosis_ValidValue(IMessages messages, IModule module) { }
        public virtual void Medical_CommuDisease_ValidValue(IMessages messages, IModule module) { }
        public virtual void Medical_Diabetes1_ValidValue(IMessages messages, IModule module) { }
        public virtual void Medical_Diabetes2_ValidValue(IMessages messages, IModule module) { }
        public virtual void Medical_Diabetes3_ValidValue(IMessages messages, IModule module) { }
        public virtual void Medical_DiabetesOth_ValidValue(IMessages messages, IModule module) { }
        public virtual void Medical_EatingDis_ValidValue(IMessages messages, IModule module) { }
        public virtual void Medical_Epilepsy_ValidValue(IMessages messages, IModule module) { }
        public virtual void Medical_HearImp_ValidValue(IMessages messages, IModule module) { }
        public virtual void Medical_HeartCond_ValidValue(IMessages messages, IModule module) { }
        public virtual void Medical_HepatitisA_ValidValue(IMessages messages, IModule module) { }
        public virtual void Medical_HepatitisB_ValidValue(IMessages messages, IModule module) { }
        public virtual void Medical_HepatitisC_ValidValue(IMessages messages, IModule module) { }
        public virtual void Medical_HepatitisD_ValidValue(IMessages messages, IModule module) { }
        public virtual void Medical_HIV_ValidValue(IMessages messages, IModule module) { }
        public virtual void Medical_HighBlood_ValidValue(IMessages messages, IModule module) { }
        public virtual void Medical_HighChol_ValidValue(IMessages messages, IModule module) { }
        public virtual void Medical_IntDisability_ValidValue(IMessages messages, IModule module) { }
        public virtual void Medical_LowBlood_ValidValue(IMessages messages, IModule module) { }
        public virtual void Medical_Obesity_ValidValue(IMessages messages, IModule module) { }
        public virtual void Medical_Osteoporosis_ValidValue(IMessages messages, IModule module) { }
        public virtual void Medical_Pregnancy_ValidValue(IMessages messages, IModule module) { }
        public virtual void Medical_Seizure_ValidValue(IMessages messages, IModule module) { }
        public virtual void Medical_STI_ValidValue(IMessages messages, IModule module) { }
        public virtual void Medical_SleepProb_ValidValue(IMessages messages, IModule module) { }
        public virtual void Medical_SkinCond_ValidValue(IMessages messages, IModule module) { }
        public virtual void Medical_Stroke_ValidValue(IMessages messages, IModule module) { }
        public virtual void Medical_Thyroid_ValidValue(IMessages messages, IModule module) { }
        public virtual void Medical_VisionImp_ValidValue(IMessages messages, IModule module) { }
        public virtual void Medical_OTH_ValidValue(IMessages messages, IModule module) { }
        /// <summary>
        /// Medical_SpecAutism and Medical_Other each have _Length and _Other slots, and
        /// Medical_Comments_Length closes the group. These names keep an underscore before Other,
        /// unlike BarriersOther or DisabilitiesOther.
        /// </summary>
        public virtual void Medical_SpecAutism_Length(IMessages messages, IModule module) { }
        public virtual void Medical_SpecAutism_Other(IMessages messages, IModule module) { }
        public virtual void Medical_Other_Length(IMessages messages, IModule module) { }
        public virtual void Medical_Other_Other(IMessages messages, IModule module) { }
        public virtual void Medical_Comments_Length(IMessages messages, IModule module) { }
        /// <summary>
        /// Medication_Length through MedicationsAddInformation_Length are seven slots that do not
        /// follow the domain layout. MedicationsHelpProvided and MedicationsHelpNeeded have only
        /// _ValidValue slots, with no _Is1Or2 partner.
        /// </summary>
        public virtual void Medication_Length(IMessages messages, IModule module) { }
        public virtual void SourceInformation_ValidValue(IMessages messages, IModule module) { }
        public virtual void Dosage_Frequency_Route_Length(IMessages messages, IModule module) { }
        public virtual void TakenAsPrescribed_ValidValue(IMessages messages, IModule module) { }
        public virtual void MedicationsHelpProvided_ValidValue(IMessages messages, IModule module) { }
        public virtual void MedicationsHelpNeeded_ValidValue(IMessages messages, IModule module) { }
        public virtual void MedicationsAddInformation_Length(IMessages messages, IModule module) { }
        /// <summary>
        /// Psychotic repeats the domain layout with PsychoticSymptoms_ValidValue as its main slot.
        /// The main stem therefore differs from the stem used by the help, comment and review
        /// slots.
        /// </summary>
        public virtual void PsychoticSymptoms_ValidValue(IMessages messages, IModule module) { }
        public virtual void PsychoticHelpFriends_ValidValue(IMessages messages, IModule module) { }
        public virtual void PsychoticHelpReceiveService_ValidValue(IMessages messages, IModule module) { }
        public virtual void PsychoticHelpNeedService_ValidValue(IMessages messages, IModule module) { }
        public virtual void PsychoticHelpFriends_Is1Or2(IMessages messages, IModule module) { }
        public virtual void PsychoticHelpReceiveService_Is1Or2(IMessages messages, IModule module) { }
        public virtual void PsychoticHelpNeedService_Is1Or2(IMessages messages, IModule module) { }
        public virtual void PsychoticComments_Length(IMessages messages, IModule module) { }
        public virtual void PsychoticActions_Length(IMessages messages, IModule module) { }
        public virtual void PsychoticByWhom_Length(IMessages messages, IModule module) { }
        public virtual void PsychoticReviewDate_ValidValue(IMessages messages, IModule module) { }
        /// <summary>
        /// PsychNumberAdmission and PsychNumberHospital each have _Length, _IsNumeric and
        /// _HospitalizedIsYes slots, while PsychNumberVisitED has only a _ValidValue slot. The
        /// _HospitalizedIsYes slots are separate from PsychHospitalMentalHealth_ValidValue and make
        /// no call to it.
        /// </summary>
        public virtual void PsychHospitalMentalHealth_ValidValue(IMessages messages, IModule module) { }
        public virtual void PsychNumberAdmission_Length(IMessages messages, IModule module) { }
        public virtual void PsychNumberAdmission_IsNumeric(IMessages messages, IModule module) { }
        public virtual void PsychNumberAdmission_HospitalizedIsYes(IMessages messages, IModule module) { }
        public virtual void PsychNumberHospital_Length(IMessages messages, IModule module) { }
        public virtual void PsychNumberHospital_IsNumeric(IMessages messages, IModule module) { }
        public virtual void PsychNumberHospital_HospitalizedIsYes(IMessages messages, IModule module) { }
        public virtual void PsychNumberVisitED_ValidValue(IMessages messages, IModule module) { }
        public virtual void PsychCommTreatOrder_ValidValue(IMessages messages, IModule module) { }
        public virtual void PsychAddInformation_Length(IMessages messages, IModule module) { }
        /// <summary>
        /// The sixteen Symptoms_ slots have no combined UNK or CDA slot, unlike Medical or
        /// Barriers. Only SymptomsComments_Length follows them.
        /// </summary>
        public virtual void Symptoms_Agitation_ValidValue(IMessages messages, IModule module) { }
        public virtual void Symptoms_Apathy_ValidValue(IMessages messages, IModule module) { }
        public virtual void Symptoms_Delusions_ValidValue(IMessages messages, IModule module) { }
        public virtual void Symptoms_DiffThink_ValidValue(IMessages messages, IModule module) { }
        public virtual void Symptoms_DisorgThink_ValidValue(IMessages messages, IModule module) { }
        public virtual void Symptoms_EmoUnrespon_ValidValue(IMessages messages, IModule module) { }
        public virtual void Symptoms_Grandiosity_ValidValue(IMessages messages, IModule module) { }
        public virtual void Symptoms_Hallucinations_ValidValue(IMessages messages, IModule module) { }
        public virtual void Symptoms_Hostility_ValidValue(IMessages messages, IModule module) { }
        public virtual void Symptoms_LackDrive_ValidValue(IMessages messages, IModule module) { }
        public virtual void Symptoms_LackSpont_ValidValue(IMessages messages, IModule module) { }
        public virtual void Symptoms_Physical_ValidValue(IMessages messages, IModule module) { }
        public virtual void Symptoms_PoorCommunication_ValidValue(IMessages messages, IModule module) { }
        public virtual void Symptoms_SocWithdrawal_ValidValue(IMessages messages, IModule module) { }
        public virtual void Symptoms_StereoThink_ValidValue(IMessages messages, IModule module) { }
        public virtual void Symptoms_Suspicious_ValidValue(IMessages messages, IModule module) { }
        public virtual void SymptomsComments_Length(IMessages messages, IModule module) { }
        /// <summary>
        /// Condition repeats the domain layout with ConditionTreatment_ValidValue as its main slot,
        /// while its other ten slots use the shorter Condition stem.
        /// </summary>
        public virtual void ConditionTreatment_ValidValue(IMessages messages, IModule module) { }
        public virtual void ConditionHelpFriends_ValidValue(IMessages messages, IModule module) { }
        public virtual void ConditionHelpReceiveService_ValidValue(IMessages messages, IModule module) { }
        public virtual void ConditionHelpNeedService_ValidValue(IMessages messages, IModule module) { }
        public virtual void ConditionHelpFriends_Is1Or2(IMessages messages, IModule module) { }
        public virtual void ConditionHelpReceiveService_Is1Or2(IMessages messages, IModule module) { }
        public virtual void ConditionHelpNeedService_Is1Or2(IMessages messages, IModule module) { }
        public virtual void ConditionComments_Length(IMessages messages, IModule module) { }
        public virtual void ConditionActions_Length(IMessages messages, IModule module) { }
        public virtual void ConditionByWhom_Length(IMessages messages, IModule module) { }
        public virtual void ConditionReviewDate_ValidValue(IMessages messages, IModule module) { }
        /// <summary>
        /// Condition_DiagCategories_Unk_Cda_NoOtherValue writes Unk and Cda in mixed case, where
        /// most combined slots use capitals. Casing is part of the name, so an override must follow
        /// it exactly.
        /// </summary>
        public virtual void Condition_DiagCategories_Unk_Cda_NoOtherValue(IMessages messages, IModule module) { }
        public virtual void Condition_DiagCategories_ValidValue(IMessages messages, IModule module) { }
        public virtual void ConditionSourceDiagnosis_ValidValue(IMessages messages, IModule module) { }
        /// <summary>
        /// Disability_None_Unk_Cda also uses mixed case, while its value slots
        /// Disability_CDA_ValidValue and Disability_UNK_ValidValue use capitals. Seven numbered
        /// slots, D1 to D7, follow, then OTH and the DisabilitiesOther pair with its plural stem.
        /// </summary>
        public virtual void Disability_None_Unk_Cda(IMessages messages, IModule module) { }
        public virtual void Disability_None_ValidValue(IMessages messages, IModule module) { }
        public virtual void Disability_CDA_ValidValue(IMessages messages, IModule module) { }
        public virtual void Disability_UNK_ValidValue(IMessages messages, IModule module) { }
        public virtual void Disability_D1_ValidValue(IMessages messages, IModule module) { }
        public virtual void Disability_D2_ValidValue(IMessages messages, IModule module) { }
        public virtual void Disability_D3_ValidValue(IMessages messages, IModule module) { }
        public virtual void Disability_D4_ValidValue(IMessages messages, IModule module) { }
        public virtual void Disability_D5_ValidValue(IMessages messages, IModule module) { }
        public virtual void Disability_D6_ValidValue(IMessages messages, IModule module) { }
        public virtual void Disability_D7_ValidValue(IMessages messages, IModule module) { }
        public virtual void Disability_OTH_ValidValue(IMessages messages, IModule module) { }
        public virtual void DisabilitiesOther_Length(IMessages messages, IModule module) { }
        public virtual void DisabilitiesOther_Other(IMessages messages, IModule module) { }
        /// <summary>
        /// PsychDistress declares HelpFriends_ValidValue, then all three _Is1Or2 slots, then the
        /// ReceiveService and NeedService _ValidValue slots. All eleven domain slots are present
        /// despite the different order.
        /// </summary>
        public virtual void PsychDistress_ValidValue(IMessages messages, IModule module) { }
        public virtual void PsychDistressHelpFriends_ValidValue(IMessages messages, IModule module) { }
        public virtual void PsychDistressHelpFriends_Is1Or2(IMessages messages, IModule module) { }
        public virtual void PsychDistressHelpReceiveService_Is1Or2(IMessages messages, IModule module) { }
        public virtual void PsychDistressHelpNeedService_Is1Or2(IMessages messages, IModule module) { }
        public virtual void PsychDistressHelpReceiveService_ValidValue(IMessages messages, IModule module) { }
        public virtual void PsychDistressHelpNeedService_ValidValue(IMessages messages, IModule module) { }
        public virtual void PsychDistressComments_Length(IMessages messages, IModule module) { }
        public virtual void PsychDistressActions_Length(IMessages messages, IModule module) { }
        public virtual void PsychDistressByWhom_Length(IMessages messages, IModule module) { }
        public virtual void PsychDistressReviewDate_ValidValue(IMessages messages, IModule module) { }
        /// <summary>
        /// SafetySelf repeats the domain layout. Its slots are unrelated to the SafetyOthers slots
        /// further down, even though the two stems share the Safety prefix.
        /// </summary>
        public virtual void SafetySelf_ValidValue(IMessages messages, IModule module) { }
        public virtual void SafetySelfHelpFriends_ValidValue(IMessages messages, IModule module) { }
        public virtual void SafetySelfHelpReceiveService_ValidValue(IMessages messages, IModule module) { }
        public virtual void SafetySelfHelpNeedService_ValidValue(IMessages messages, IModule module) { }
        public virtual void SafetySelfHelpFriends_Is1Or2(IMessages messages, IModule module) { }
        public virtual void SafetySelfHelpReceiveService_Is1Or2(IMessages messages, IModule module) { }
        public virtual void SafetySelfHelpNeedService_Is1Or2(IMessages messages, IModule module) { }
        public virtual void SafetySelfComments_Length(IMessages messages, IModule module) { }
        public virtual void SafetySelfActions_Length(IMessages messages, IModule module) { }
        public virtual void SafetySelfByWhom_Length(IMessages messages, IModule module) { }
        public virtual void SafetySelfReviewDate_ValidValue(IMessages messages, IModule module) { }
        /// <summary>
        /// AttemptSuicide_ValidValue, SuicidalThoughts_ValidValue and ConcernSafety_ValidValue are
        /// single slots. The five Risk_ slots and the RisksOther pair follow, with a singular Risk
        /// stem and a plural RisksOther stem.
        /// </summary>
        public virtual void AttemptSuicide_ValidValue(IMessages messages, IModule module) { }
        public virtual void SuicidalThoughts_ValidValue(IMessages messages, IModule module) { }
        public virtual void ConcernSafety_ValidValue(IMessages messages, IModule module) { }
        public virtual void Risk_AbuseNeglect_ValidValue(IMessages messages, IModule module) { }
        public virtual void Risk_AccidentalHarm_ValidValue(IMessages messages, IModule module) { }
        public virtual void Risk_DeliberateHarm_ValidValue(IMessages messages, IModule module) { }
        public virtual void Risk_Exploitation_ValidValue(IMessages messages, IModule module) { }
        public virtual void Risk_Other_ValidValue(IMessages messages, IModule module) { }
        public virtual void RisksOther_Length(IMessages messages, IModule module) { }
        public virtual void RisksOther_Other(IMessages messages, IModule module) { }
        /// <summary>
        /// SafetyOthers repeats the domain layout under its own stem. An override written for a
        /// SafetySelf slot does not cover the SafetyOthers slot with the same suffix.
        /// </summary>
        public virtual void SafetyOthers_ValidValue(IMessages messages, IModule module) { }
        public virtual void SafetyOthersHelpFriends_ValidValue(IMessages messages, IModule module) { }
        public virtual void SafetyOthersHelpReceiveService_ValidValue(IMessages messages, IModule module) { }
        public virtual void SafetyOthersHelpNeedService_ValidValue(IMessages messages, IModule module) { }
        public virtual void SafetyOthersHelpFriends_Is1Or2(IMessages messages, IModule module) { }
        public virtual void SafetyOthersHelpReceiveService_Is1Or2(IMessages messages, IModule module) { }
        public virtual void SafetyOthersHelpNeedService_Is1Or2(IMessages messages, IModule module) { }
        public virtual void SafetyOthersComments_Length(IMessages messages, IModule module) { }
        public virtual void SafetyOthersActions_Length(IMessages messages, IModule module) { }
        public virtual void SafetyOthersByWhom_Length(IMessages messages, IModule module) { }
        public virtual void SafetyOthersReviewDate_ValidValue(IMessages messages, IModule module) { }
        /// <summary>
        /// Alcohol has the eleven domain slots plus four more: OftenAlcohol_ValidValue, the
        /// NumberDrinks _Length and _IsNumeric pair, and AlcoholStageOfChange_ValidValue.
        /// </summary>
        public virtual void Alcohol_ValidValue(IMessages messages, IModule module) { }
        public virtual void AlcoholHelpFriends_ValidValue(IMessages messages, IModule module) { }
        public virtual void AlcoholHelpReceiveService_ValidValue(IMessages messages, IModule module) { }
        public virtual void AlcoholHelpNeedService_ValidValue(IMessages messages, IModule module) { }
        public virtual void AlcoholHelpFriends_Is1Or2(IMessages messages, IModule module) { }
        public virtual void AlcoholHelpReceiveService_Is1Or2(IMessages messages, IModule module) { }
        public virtual void AlcoholHelpNeedService_Is1Or2(IMessages messages, IModule module) { }
        public virtual void AlcoholComments_Length(IMessages messages, IModule module) { }
        public virtual void AlcoholActions_Length(IMessages messages, IModule module) { }
        public virtual void AlcoholByWhom_Length(IMessages messages, IModule module) { }
        public virtual void AlcoholReviewDate_ValidValue(IMessages messages, IModule module) { }
        public virtual void OftenAlcohol_ValidValue(IMessages messages, IModule module) { }
        public virtual void NumberDrinks_Length(IMessages messages, IModule module) { }
        public virtual void NumberDrinks_IsNumeric(IMessages messages, IModule module) { }
        public virtual void AlcoholStageOfChange_ValidValue(IMessages messages, IModule module) { }
        /// <summary>
        /// Drugs uses a plural stem for its domain slots. The per-substance slots from
        /// Drug_Marijuana_ValidValue onward use the singular Drug_ prefix, as does
        /// DrugStageOfChange_ValidValue.
        /// </summary>
        public virtual void Drugs_ValidValue(IMessages messages, IModule module) { }
        public virtual void DrugsHelpFriends_ValidValue(IMessages messages, IModule module) { }
        public virtual void DrugsHelpReceiveService_ValidValue(IMessages messages, IModule module) { }
        public virtual void DrugsHelpNeedService_ValidValue(IMessages messages, IModule module) { }
        public virtual void DrugsHelpFriends_Is1Or2(IMessages messages, IModule module) { }
        public virtual void DrugsHelpReceiveService_Is1Or2(IMessages messages, IModule module) { }
        public virtual void DrugsHelpNeedService_Is1Or2(IMessages messages, IModule module) { }
        public virtual void DrugsComments_Length(IMessages messages, IModule module) { }
        public virtual void DrugsActions_Length(IMessages messages, IModule module) { }
        public virtual void DrugsByWhom_Length(IMessages messages, IModule module) { }
        public virtual void DrugsReviewDate_ValidValue(IMessages messages, IModule module) { }
        public virtual void Drug_Marijuana_ValidValue(IMessages messages, IModule module) { }
        public virtual void Drug_Cocaine_ValidValue(IMessages messages, IModule module) { }
        public virtual void Drug_Hallucinogen_ValidValue(IMessages messages, IModule module) { }
        public virtual void Drug_Stimulant_ValidValue(IMessages messages, IModule module) { }
        public virtual void Drug_Opiates_ValidValue(IMessages messages, IModule module) { }
        public virtual void Drug_Sedatives_ValidValue(IMessages messages, IModule module) { }
        public virtual void Drug_OverCounter_ValidValue(IMessages messages, IModule module) { }
        public virtual void Drug_Solvents_ValidValue(IMessages messages, IModule module) { }
        public virtual void Drug_OTH_ValidValue(IMessages messages, IModule module) { }
        public virtual void Drug_Other_Length(IMessages messages, IModule module) { }
        public virtual void Drug_Other_Other(IMessages messages, IModule module) { }
        public virtual void SubstanceInjected_ValidValue(IMessages messages, IModule module) { }
        public virtual void DrugStageOfChange_ValidValue(IMessages messages, IModule module) { }
        /// <summary>
        /// OtherAddiction_ValidValue is the main slot, but the other ten domain slots shorten the
        /// stem to OtherAdd. The related type slots use yet other stems: TypeAdd_ and
        /// TypeAddictionOther.
        /// </summary>
        public virtual void OtherAddiction_ValidValue(IMessages messages, IModule module) { }
        public virtual void OtherAddHelpFriends_ValidValue(IMessages messages, IModule module) { }
        public virtual void OtherAddHelpReceiveService_ValidValue(IMessages messages, IModule module) { }
        public virtual void OtherAddHelpNeedService_ValidValue(IMessages messages, IModule module) { }
        public virtual void OtherAddHelpFriends_Is1Or2(IMessages messages, IModule module) { }
        public virtual void OtherAddHelpReceiveService_Is1Or2(IMessages messages, IModule module) { }
        public virtual void OtherAddHelpNeedService_Is1Or2(IMessages messages, IModule module) { }
        public virtual void OtherAddComments_Length(IMessages messages, IModule module) { }
        public virtual void OtherAddActions_Length(IMessages messages, IModule module) { }
        public virtual void OtherAddByWhom_Length(IMessages messages, IModule module) { }
        public virtual void OtherAddReviewDate_ValidValue(IMessages messages, IModule module) { }
        public virtual void TypeAdd_Gambling_ValidValue(IMessages messages, IModule module) { }
        public virtual void TypeAdd_Nicotine_ValidValue(IMessages messages, IModule module) { }
        public virtual void TypeAdd_Other_ValidValue(IMessages messages, IModule module) { }
        public virtual void TypeAddictionOther_Length(IMessages messages, IModule module) { }
        public virtual void TypeAddictionOther_Other(IMessages messages, IModule module) { }
        /// <summary>
        /// TypeAdd_StageOfChange_ValidValue is one of three stage-of-change slots, alongside
        /// AlcoholStageOfChange_ValidValue and DrugStageOfChange_ValidValue. Each of the three has
        /// a different spelling and a separate empty body.
        /// </summary>
        public virtual void TypeAdd_StageOfChange_ValidValue(IMessages messages, IModule module) { }
        /// <summary>
        /// Company repeats the domain layout. It is the first of several domains declared in a row
        /// with no extra slots between them.
        /// </summary>
        public virtual void Company_ValidValue(IMessages messages, IModule module) { }
        public virtual void CompanyHelpFriends_ValidValue(IMessages messages, IModule module) { }
        public virtual void CompanyHelpReceiveService_ValidValue(IMessages messages, IModule module) { }
        public virtual void CompanyHelpNeedService_ValidValue(IMessages messages, IModule module) { }
        public virtual void CompanyHelpFriends_Is1Or2(IMessages messages, IModule module) { }
        public virtual void CompanyHelpReceiveService_Is1Or2(IMessages messages, IModule module) { }
        public virtual void CompanyHelpNeedService_Is1Or2(IMessages messages, IModule module) { }
        public virtual void CompanyComments_Length(IMessages messages, IModule module) { }
        public virtual void CompanyActions_Length(IMessages messages, IModule module) { }
        public virtual void CompanyByWhom_Length(IMessages messages, IModule module) { }
        public virtual void CompanyReviewDate_ValidValue(IMessages messages, IModule module) { }
        /// <summary>
        /// IntimateRelationship_ValidValue is the main slot of a domain whose other ten slots use
        /// the shorter Relation stem.
        /// </summary>
        public virtual void IntimateRelationship_ValidValue(IMessages messages, IModule module) { }
        public virtual void RelationHelpFriends_ValidValue(IMessages messages, IModule module) { }
        public virtual void RelationHelpReceiveService_ValidValue(IMessages messages, IModule module) { }
        public virtual void RelationHelpNeedService_ValidValue(IMessages messages, IModule module) { }
        public virtual void RelationHelpFriends_Is1Or2(IMessages messages, IModule module) { }
        public virtual void RelationHelpReceiveService_Is1Or2(IMessages messages, IModule module) { }
        public virtual void RelationHelpNeedService_Is1Or2(IMessages messages, IModule module) { }
        public virtual void RelationComments_Length(IMessages messages, IModule module) { }
        public virtual void RelationActions_Length(IMessages messages, IModule module) { }
        public virtual void RelationByWhom_Length(IMessages messages, IModule module) { }
        public virtual void RelationReviewDate_ValidValue(IMessages messages, IModule module) { }
        /// <summary>
        /// SexualExpression_ValidValue is the main slot of a domain whose other slots use the
        /// Sexual stem. SexualOrient, which follows, is a separate three-slot group and not part of
        /// this domain.
        /// </summary>
        public virtual void SexualExpression_ValidValue(IMessages messages, IModule module) { }
        public virtual void SexualHelpFriends_ValidValue(IMessages messages, IModule module) { }
        public virtual void SexualHelpReceiveService_ValidValue(IMessages messages, IModule module) { }
        public virtual void SexualHelpNeedService_ValidValue(IMessages messages, IModule module) { }
        public virtual void SexualHelpFriends_Is1Or2(IMessages messages, IModule module) { }
        public virtual void SexualHelpReceiveService_Is1Or2(IMessages messages, IModule module) { }
        public virtual void SexualHelpNeedService_Is1Or2(IMessages messages, IModule module) { }
        public virtual void SexualComments_Length(IMessages messages, IModule module) { }
        public virtual void SexualActions_Length(IMessages messages, IModule module) { }
        public virtual void SexualByWhom_Length(IMessages messages, IModule module) { }
        public virtual void SexualReviewDate_ValidValue(IMessages messages, IModule module) { }
        public virtual void SexualOrient_ValidValue(IMessages messages, IModule module) { }
        public virtual void SexualOrientOther_Length(IMessages messages, IModule module) { }
        public virtual void SexualOrientOther_Other(IMessages messages, IModule module) { }
        /// <summary>
        /// ChildCare keeps one stem across all eleven domain slots.
        /// </summary>
        public virtual void ChildCare_ValidValue(IMessages messages, IModule module) { }
        public virtual void ChildCareHelpFriends_ValidValue(IMessages messages, IModule module) { }
        public virtual void ChildCareHelpReceiveService_ValidValue(IMessages messages, IModule module) { }
        public virtual void ChildCareHelpNeedService_ValidValue(IMessages messages, IModule module) { }
        public virtual void ChildCareHelpFriends_Is1Or2(IMessages messages, IModule module) { }
        public virtual void ChildCareHelpReceiveService_Is1Or2(IMessages messages, IModule module) { }
        public virtual void ChildCareHelpNeedService_Is1Or2(IMessages messages, IModule module) { }
        public virtual void ChildCareComments_Length(IMessages messages, IModule module) { }
        public virtual void ChildCareActions_Length(IMessages messages, IModule module) { }
        public virtual void ChildCareByWhom_Length(IMessages messages, IModule module) { }
        public virtual void ChildCareReviewDate_ValidValue(IMessages messages, IModule module) { }
        /// <summary>
        /// OtherDependants_ValidValue is the main slot of a domain whose other slots use the
        /// shorter OtherDep stem.
        /// </summary>
        public virtual void OtherDependants_ValidValue(IMessages messages, IModule module) { }
        public virtual void OtherDepHelpFriends_ValidValue(IMessages messages, IModule module) { }
        public virtual void OtherDepHelpReceiveService_ValidValue(IMessages messages, IModule module) { }
        public virtual void OtherDepHelpNeedService_ValidValue(IMessages messages, IModule module) { }
        public virtual void OtherDepHelpFriends_Is1Or2(IMessages messages, IModule module) { }
        public virtual void OtherDepHelpReceiveService_Is1Or2(IMessages messages, IModule module) { }
        public virtual void OtherDepHelpNeedService_Is1Or2(IMessages messages, IModule module) { }
        public virtual void OtherDepComments_Length(IMessages messages, IModule module) { }
        public virtual void OtherDepActions_Length(IMessages messages, IModule module) { }
        public virtual void OtherDepByWhom_Length(IMessages messages, IModule module) { }
        public virtual void OtherDepReviewDate_ValidValue(IMessages messages, IModule module) { }
        /// <summary>
        /// BasicEducation_ValidValue is the main slot of a domain whose other slots use BasicEd.
        /// LevelEducation_ValidValue, which follows, is a single slot outside that domain.
        /// </summary>
        public virtual void BasicEducation_ValidValue(IMessages messages, IModule module) { }
        public virtual void BasicEdHelpFriends_ValidValue(IMessages messages, IModule module) { }
        public virtual void BasicEdHelpReceiveService_ValidValue(IMessages messages, IModule module) { }
        public virtual void BasicEdHelpNeedService_ValidValue(IMessages messages, IModule module) { }
        public virtual void BasicEdHelpFriends_Is1Or2(IMessages messages, IModule module) { }
        public virtual void BasicEdHelpReceiveService_Is1Or2(IMessages messages, IModule module) { }
        public virtual void BasicEdHelpNeedService_Is1Or2(IMessages messages, IModule module) { }
        public virtual void BasicEdComments_Length(IMessages messages, IModule module) { }
        public virtual void BasicEdActions_Length(IMessages messages, IModule module) { }
        public virtual void BasicEdByWhom_Length(IMessages messages, IModule module) { }
        public virtual void BasicEdReviewDate_ValidValue(IMessages messages, IModule module) { }
        public virtual void LevelEducation_ValidValue(IMessages messages, IModule module) { }
        /// <summary>
        /// Communication repeats the domain layout with one stem throughout.
        /// </summary>
        public virtual void Communication_ValidValue(IMessages messages, IModule module) { }
        public virtual void CommunicationHelpFriends_ValidValue(IMessages messages, IModule module) { }
        public virtual void CommunicationHelpReceiveService_ValidValue(IMessages messages, IModule module) { }
        public virtual void CommunicationHelpNeedService_ValidValue(IMessages messages, IModule module) { }
        public virtual void CommunicationHelpFriends_Is1Or2(IMessages messages, IModule module) { }
        public virtual void CommunicationHelpReceiveService_Is1Or2(IMessages messages, IModule module) { }
        public virtual void CommunicationHelpNeedService_Is1Or2(IMessages messages, IModule module) { }
        public virtual void CommunicationComments_Length(IMessages messages, IModule module) { }
        public virtual void CommunicationActions_Length(IMessages messages, IModule module) { }
        public virtual void CommunicationByWhom_Length(IMessages messages, IModule module) { }
        public virtual void CommunicationReviewDate_ValidValue(IMessages messages, IModule module) { }
        /// <summary>
        /// Transport repeats the domain layout with one stem throughout, and its slots are as
        /// independent of one another as those of every other domain.
        /// </summary>
        public virtual void Transport_ValidValue(IMessages messages, IModule module) { }
        public virtual void TransportHelpFriends_ValidValue(IMessages messages, IModule module) { }
        public virtual void TransportHelpReceiveService_ValidValue(IMessages messages, IModule module) { }
        public virtual void TransportHelpNeedService_ValidValue(IMessages messages, IModule module) { }
        public virtual void TransportHelpFriends_Is1Or2(IMessages messages, IModule module) { }
        public virtual void TransportHelpReceiveService_Is1Or2(IMessages messages, IModule module) { }
        public virtual void TransportHelpNeedService_Is1Or2(IMessages messages, IModule module) { }
        public virtual void TransportComments_Length(IMessages messages, IModule module) { }
        public virtual void TransportActions_Length(IMessages messages, IModule module) { }
        public virtual void TransportByWhom_Length(IMessages messages, IModule module) { }
        public virtual void TransportReviewDate_ValidValue(IMessages messages, IModule module) { }
        /// <summary>
        /// Money repeats the domain layout. The income slots that follow are separate methods, not
        /// part of this domain.
        /// </summary>
        public virtual void Money_ValidValue(IMessages messages, IModule module) { }
        public virtual void MoneyHelpFriends_ValidValue(IMessages messages, IModule module) { }
        public virtual void MoneyHelpReceiveService_ValidValue(IMessages messages, IModule module) { }
        public virtual void MoneyHelpNeedService_ValidValue(IMessages messages, IModule module) { }
        public virtual void MoneyHelpFriends_Is1Or2(IMessages messages, IModule module) { }
        public virtual void MoneyHelpReceiveService_Is1Or2(IMessages messages, IModule module) { }
        public virtual void MoneyHelpNeedService_Is1Or2(IMessages messages, IModule module) { }
        public virtual void MoneyComments_Length(IMessages messages, IModule module) { }
        public virtual void MoneyActions_Length(IMessages messages, IModule module) { }
        public virtual void MoneyByWhom_Length(IMessages messages, IModule module) { }
        public virtual void MoneyReviewDate_ValidValue(IMessages messages, IModule module) { }
        /// <summary>
        /// SourceIncome has the value slot and the Other pair. FamilyIncome_ValidValue and
        /// IncomeSupport_ValidValue are single slots with no companions.
        /// </summary>
        public virtual void SourceIncome_ValidValue(IMessages messages, IModule module) { }
        public virtual void SourceIncomeOther_Length(IMessages messages, IModule module) { }
        public virtual void SourceIncomeOther_Other(IMessages messages, IModule module) { }
        public virtual void FamilyIncome_ValidValue(IMessages messages, IModule module) { }
        public virtual void IncomeSupport_ValidValue(IMessages messages, IModule module) { }
        /// <summary>
        /// Benefits is the last of the twenty-four eleven-slot domains declared in this class.
        /// </summary>
        public virtual void Benefits_ValidValue(IMessages messages, IModule module) { }
        public virtual void BenefitsHelpFriends_ValidValue(IMessages messages, IModule module) { }
        public virtual void BenefitsHelpReceiveService_ValidValue(IMessages messages, IModule module) { }
        public virtual void BenefitsHelpNeedService_ValidValue(IMessages messages, IModule module) { }
        public virtual void BenefitsHelpFriends_Is1Or2(IMessages messages, IModule module) { }
        public virtual void BenefitsHelpReceiveService_Is1Or2(IMessages messages, IModule module) { }
        public virtual void BenefitsHelpNeedService_Is1Or2(IMessages messages, IModule module) { }
        public virtual void BenefitsComments_Length(IMessages messages, IModule module) { }
        public virtual void BenefitsActions_Length(IMessages messages, IModule module) { }
        public virtual void BenefitsByWhom_Length(IMessages messages, IModule module) { }
        public virtual void BenefitsReviewDate_ValidValue(IMessages messages, IModule module) { }
        /// <summary>
        /// Skills_Length, Goals_Length, Needs_Length, Spirituality_Length and Culture_Length are
        /// five free-text slots with a length check each. None of them has a _ValidValue slot.
        /// </summary>
        public virtual void Skills_Length(IMessages messages, IModule module) { }
        public virtual void Goals_Length(IMessages messages, IModule module) { }
        public virtual void Needs_Length(IMessages messages, IModule module) { }
        public virtual void Spirituality_Length(IMessages messages, IModule module) { }
        public virtual void Culture_Length(IMessages messages, IModule module) { }
        /// <summary>
        /// The sixteen PresIssues_ code slots mix numbered codes such as P11 with lettered ones
        /// such as ATMPS, in no numeric order. Their position carries no meaning, and each is
        /// overridden by its exact code suffix.
        /// </summary>
        public virtual void PresIssues_P11_ValidValue(IMessages messages, IModule module) { }
        public virtual void PresIssues_ATMPS_ValidValue(IMessages messages, IModule module) { }
        public virtual void PresIssues_P04_ValidValue(IMessages messages, IModule module) { }
        public virtual void PresIssues_P07_ValidValue(IMessages messages, IModule module) { }
        public virtual void PresIssues_P06_ValidValue(IMessages messages, IModule module) { }
        public virtual void PresIssues_P08_ValidValue(IMessages messages, IModule module) { }
        public virtual void PresIssues_P05_ValidValue(IMessages messages, IModule module) { }
        public virtual void PresIssues_PHYSAB_ValidValue(IMessages messages, IModule module) { }
        public virtual void PresIssues_PWA_ValidValue(IMessages messages, IModule module) { }
        public virtual void PresIssues_P09_ValidValue(IMessages messages, IModule module) { }
        public virtual void PresIssues_PWSA_ValidValue(IMessages messages, IModule module) { }
        public virtual void PresIssues_SEXAB_ValidValue(IMessages messages, IModule module) { }
        public virtual void PresIssues_P02_ValidValue(IMessages messages, IModule module) { }
        public virtual void PresIssues_TTO_ValidValue(IMessages messages, IModule module) { }
        public virtual void PresIssues_TTS_ValidValue(IMessages messages, IModule module) { }
        public virtual void PresIssues_OTH_ValidValue(IMessages messages, IModule module) { }
        public virtual void PresIssuesOther_Length(IMessages messages, IModule module) { }
        public virtual void PresIssuesOther_Other(IMessages messages, IModule module) { }
        public virtual void PresIssuesAtLeastOneIsYes(IMessages messages, IModule module) { }
        /// <summary>
        /// SumActPriority has five slots. SumActPriority_Actions_Domain_Blank names two further
        /// stems, SumActions and SumActDomain, which have slots of their own; none of the five
        /// calls those slots.
        /// </summary>
        public virtual void SumActPriority_IsNumeric(IMessages messages, IModule module) { }
        public virtual void SumActPriority_Length(IMessages messages, IModule module) { }
        public virtual void SumActPriority_InSequence(IMessages messages, IModule module) { }
        public virtual void SumActPriority_Actions_Domain_Blank(IMessages messages, IModule module) { }
        public virtual void SumActPriority_MaxOccurrence(IMessages messages, IModule module) { }
        /// <summary>
        /// SumActDomain has no suffix, like StartDate, OrgNameOther and PsychiatristAddressLine2.
        /// SumActions_Length is the only slot for the actions text.
        /// </summary>
        public virtual void SumActDomain(IMessages messages, IModule module) { }
        public virtual void SumActions_Length(IMessages messages, IModule module) { }
        /// <summary>
        /// OptimalReferral and ActualReferral each have a _ValidValue slot and a Specify _Length
        /// slot, and ReasonDiff_ValidValue stands apart from both. Any comparison between the
        /// optimal and actual referral has no base slot beyond these.
        /// </summary>
        public virtual void OptimalReferral_ValidValue(IMessages messages, IModule module) { }
        public virtual void OptimalSpecify_Length(IMessages messages, IModule module) { }
        public virtual void ActualReferral_ValidValue(IMessages messages, IModule module) { }
        public virtual void ActualSpecify_Length(IMessages messages, IModule module) { }
        public virtual void ReasonDiff_ValidValue(IMessages messages, IModule module) { }
        /// <summary>
        /// ReferralStatus_ValidValue is a single slot with no companion text or date slots.
        /// </summary>
        public virtual void ReferralStatus_ValidValue(IMessages messages, IModule module) { }
        /// <summary>
        /// CompletionDate_ValidValue and CompletionDate_30Days are separate slots. The number in
        /// CompletionDate_30Days is part of the method name only and appears as no constant in this
        /// class.
        /// </summary>
        public virtual void CompletionDate_ValidValue(IMessages messages, IModule module) { }
        public virtual void CompletionDate_30Days(IMessages messages, IModule module) { }
        /// <summary>
        /// OCANType_ValidValue is the last slot declared. A slot added here later appears to
        /// existing subclasses as an empty no-op until they override it.
        /// </summary>
        public virtual void OCANType_ValidValue(IMessages messages, IModule module) { }

        /// <summary>
        /// The only constructor takes a CachedLookUps, so the compiler provides no parameterless
        /// constructor. Each derived constructor must therefore chain with : base(...) and pass an
        /// argument. Although it is public, on an abstract type it is reachable only through that
        /// chaining.
        /// </summary>
        public OCAN_EditMethodsBase(CachedLookUps cachedLookUps)
        {

        }
    }
}
