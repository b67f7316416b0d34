/*
 * Declares a base type that holds one overridable method per data field, each taking an
 * IStateResults and an IModule and returning nothing. Members are either abstract, so every
 * concrete subclass must supply a body, or virtual with an empty body, so they do nothing unless a
 * subclass overrides them. The abstract members run from RecordID to SubstanceInjected and from
 * OCANVersion to the end. The virtual no-ops run from DrugStageOfChange to AssessmentID. The only
 * state the base keeps is the CachedLookUps reference handed to its internal constructor and
 * exposed read-only to subclasses, and nothing here fixes an order in which the methods must be
 * called.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess.Cache.LookUps;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// Being abstract, the class cannot be created directly. Its only constructor is internal, so
    /// although the type is public, classes outside its assembly cannot derive from it unless they
    /// are granted access to its internals. Callers holding a reference of this base type reach the
    /// subclass's implementations through virtual dispatch, chosen by the object's runtime type.
    /// </summary>
    public abstract class OCAN_StateMethodsBase
    {
        /// <summary>
        /// This is a get-only auto-property, so it can be assigned only in the constructor and
        /// never replaced afterwards. That fixes the reference, not the object it points to:
        /// anything the CachedLookUps instance itself lets callers change stays changeable.
        /// Subclasses read it through this protected property, and it is the only dependency the
        /// base shares with them.
        /// </summary>
        protected CachedLookUps CachedLookUps { get; }

        /// <summary>
        /// The argument is stored without any null check. A null passed here is accepted at
        /// construction time and only surfaces later, as a NullReferenceException, when a subclass
        /// dereferences CachedLookUps inside one of its rule methods.
        /// </summary>
        internal OCAN_StateMethodsBase(CachedLookUps cachedLookUps)
        {
            // This is the single assignment the property ever receives. It runs before any
            // subclass constructor body, so the lookups are already available when a derived
            // constructor executes.
            CachedLookUps = cachedLookUps;
        }

        #region Core

        /// <summary>
        /// RecordID opens the first abstract run. A concrete subclass that leaves out any member of
        /// this run fails to compile, which forces every subclass to decide what happens for each
        /// field, even if that decision is an empty body.
        /// </summary>
        public abstract void RecordID(IStateResults stateResults, IModule module);
        public abstract void InstitutionNumber(IStateResults stateResults, IModule module);
        /// <summary>
        /// None of these methods returns a value. Any outcome therefore has to be recorded through
        /// the stateResults or module arguments, or in state the subclass keeps itself, because the
        /// base offers no other output channel.
        /// </summary>
        public abstract void StartDate(IStateResults stateResults, IModule module);
        public abstract void LeadComplete(IStateResults stateResults, IModule module);
        /// <summary>
        /// ReasonOCAN and ReasonChangeOCAN are separate members that never call each other. A rule
        /// in one that depends on the other field must read that value from module itself, since
        /// the base passes no result from one call into the next.
        /// </summary>
        public abstract void ReasonOCAN(IStateResults stateResults, IModule module);
        public abstract void ReasonChangeOCAN(IStateResults stateResults, IModule module);
        /// <summary>
        /// The three SelfAssess members do not invoke one another. If a subclass should check
        /// SelfAssessIncompleteReason only for a particular SelfAssessComplete value, that
        /// condition must be coded inside the implementation rather than assumed from call order.
        /// </summary>
        public abstract void SelfAssessComplete(IStateResults stateResults, IModule module);
        public abstract void SelfAssessIncompleteReason(IStateResults stateResults, IModule module);
        public abstract void SelfAssessOther(IStateResults stateResults, IModule module);
        /// <summary>
        /// Every member here has the same parameter list and void return. Each method group
        /// therefore converts to the same delegate type, Action&lt;IStateResults, IModule&gt;, and
        /// a caller can hold or invoke any of them interchangeably.
        /// </summary>
        public abstract void FirstName(IStateResults stateResults, IModule module);
        public abstract void MiddleName(IStateResults stateResults, IModule module);
        public abstract void LastName(IStateResults stateResults, IModule module);
        public abstract void PreferredName(IStateResults stateResults, IModule module);
        /// <summary>
        /// The person's address members are declared apart from the matching doctor, psychiatrist,
        /// other-contact and other-agency address members further down. Changing a shared address
        /// rule means editing each implementation separately, because the base defines no common
        /// helper for them.
        /// </summary>
        public abstract void AddressLine1(IStateResults stateResults, IModule module);
        public abstract void AddressLine2(IStateResults stateResults, IModule module);
        public abstract void City(IStateResults stateResults, IModule module);
        public abstract void Province(IStateResults stateResults, IModule module);
        public abstract void PostalCode(IStateResults stateResults, IModule module);
        public abstract void ConsumerPhoneNumber(IStateResults stateResults, IModule module);
        public abstract void ConsumerPhoneExt(IStateResults stateResults, IModule module);
        public abstract void Email(IStateResults stateResults, IModule module);
        /// <summary>
        /// BirthDate and BirthDateEstimated are independent abstract slots. A subclass that wants
        /// the estimate flag to influence how the date is judged must read both fields within one
        /// implementation.
        /// </summary>
        public abstract void BirthDate(IStateResults stateResults, IModule module);
        public abstract void BirthDateEstimated(IStateResults stateResults, IModule module);
        /// <summary>
        /// HealthCareNumber, HCNVersion and HCNProvince are three separate overrides. Any
        /// cross-field rule among them has to live in the body of one member, which then reads the
        /// other values from module.
        /// </summary>
        public abstract void HealthCareNumber(IStateResults stateResults, IModule module);
        public abstract void HCNVersion(IStateResults stateResults, IModule module);
        public abstract void HCNProvince(IStateResults stateResults, IModule module);
        public abstract void RecipientLocation(IStateResults stateResults, IModule module);
        public abstract void ResideLHIN(IStateResults stateResults, IModule module);
        /// <summary>
        /// GenderOther sits beside Gender as its own member. A rule that needs both must be placed
        /// in one of them or duplicated in both, since the base links neither to the other.
        /// </summary>
        public abstract void Gender(IStateResults stateResults, IModule module);
        public abstract void GenderOther(IStateResults stateResults, IModule module);
        public abstract void MaritalStatus(IStateResults stateResults, IModule module);
        /// <summary>
        /// OCANLead and the StaffWorker members that follow are abstract. Every concrete subclass
        /// is therefore forced to carry an implementation for each, even if it leaves some empty.
        /// </summary>
        public abstract void OCANLead(IStateResults stateResults, IModule module);
        public abstract void StaffWorkerName(IStateResults stateResults, IModule module);
        public abstract void StaffWorkerPhone(IStateResults stateResults, IModule module);
        public abstract void StaffWorkerExt(IStateResults stateResults, IModule module);
        /// <summary>
        /// From OrgLHIN through FuncCentreNumberOther, each Name, Number and matching Other member
        /// is a distinct abstract slot. Any lookup a subclass performs for these fields has to go
        /// through the inherited CachedLookUps property, which is the only shared resource the base
        /// supplies.
        /// </summary>
        public abstract void OrgLHIN(IStateResults stateResults, IModule module);
        public abstract void OrgName(IStateResults stateResults, IModule module);
        public abstract void OrgNameOther(IStateResults stateResults, IModule module);
        public abstract void OrgNumber(IStateResults stateResults, IModule module);
        public abstract void OrgNumberOther(IStateResults stateResults, IModule module);
        public abstract void ProgramName(IStateResults stateResults, IModule module);
        public abstract void ProgramNameOther(IStateResults stateResults, IModule module);
        public abstract void ProgramNumber(IStateResults stateResults, IModule module);
        public abstract void ProgramNumberOther(IStateResults stateResults, IModule module);
        public abstract void FuncCentreName(IStateResults stateResults, IModule module);
        public abstract void FuncCentreNameOther(IStateResults stateResults, IModule module);
        public abstract void FuncCentreNumber(IStateResults stateResults, IModule module);
        public abstract void FuncCentreNumberOther(IStateResults stateResults, IModule module);
        /// <summary>
        /// SubFunction and ServiceDeliveryLHIN are abstract like their neighbours. Removing either
        /// from a subclass is a compile error rather than a silent gap.
        /// </summary>
        public abstract void SubFunction(IStateResults stateResults, IModule module);
        public abstract void ServiceDeliveryLHIN(IStateResults stateResults, IModule module);
        /// <summary>
        /// ReferralSource and ReferralSourceOther are paired only by position. Their relationship
        /// must be enforced inside the subclass's code.
        /// </summary>
        public abstract void ReferralSource(IStateResults stateResults, IModule module);
        public abstract void ReferralSourceOther(IStateResults stateResults, IModule module);
        /// <summary>
        /// RequestServiceDate, ServiceDecisionDate, ServiceInitiationDate and ExitDate are separate
        /// members. A rule comparing two of these dates has to fetch both values inside one
        /// implementation, because the base never hands one method's value to another.
        /// </summary>
        public abstract void RequestServiceDate(IStateResults stateResults, IModule module);
        public abstract void ServiceDecisionDate(IStateResults stateResults, IModule module);
        /// <summary>
        /// Accepted falls between the date members but has the same signature as all of them. The
        /// base gives no hint of its value type, so the subclass alone decides how module is read
        /// for it.
        /// </summary>
        public abstract void Accepted(IStateResults stateResults, IModule module);
        public abstract void ServiceInitiationDate(IStateResults stateResults, IModule module);
        public abstract void ExitDate(IStateResults stateResults, IModule module);
        /// <summary>
        /// ExitDisposition is abstract. Renaming or removing it here would break every subclass
        /// that overrides it, and adding a new abstract member anywhere in these runs breaks every
        /// existing subclass until it is implemented.
        /// </summary>
        public abstract void ExitDisposition(IStateResults stateResults, IModule module);
        /// <summary>
        /// FamilyDoctor is followed by its own full set of contact-detail members, from
        /// DoctorFullName to DoctorLastSeen. Each must be implemented even when the subclass treats
        /// the detail fields as irrelevant for some FamilyDoctor values.
        /// </summary>
        public abstract void FamilyDoctor(IStateResults stateResults, IModule module);
        public abstract void DoctorFullName(IStateResults stateResults, IModule module);
        public abstract void DoctorAddressLine1(IStateResults stateResults, IModule module);
        public abstract void DoctorAddressLine2(IStateResults stateResults, IModule module);
        public abstract void DoctorCity(IStateResults stateResults, IModule module);
        public abstract void DoctorProvince(IStateResults stateResults, IModule module);
        public abstract void DoctorPostalCode(IStateResults stateResults, IModule module);
        public abstract void DoctorPhoneNumber(IStateResults stateResults, IModule module);
        public abstract void DoctorPhoneExt(IStateResults stateResults, IModule module);
        public abstract void DoctorEmail(IStateResults stateResults, IModule module);
        public abstract void DoctorLastSeen(IStateResults stateResults, IModule module);
        /// <summary>
        /// The Psychiatrist block mirrors the doctor block member for member. The two remain fully
        /// separate overrides, so a change to one block's rules does not reach the other.
        /// </summary>
        public abstract void Psychiatrist(IStateResults stateResults, IModule module);
        public abstract void PsychiatristFullName(IStateResults stateResults, IModule module);
        public abstract void PsychiatristAddressLine1(IStateResults stateResults, IModule module);
        public abstract void PsychiatristAddressLine2(IStateResults stateResults, IModule module);
        public abstract void PsychiatristCity(IStateResults stateResults, IModule module);
        public abstract void PsychiatristProvince(IStateResults stateResults, IModule module);
        public abstract void PsychiatristPostalCode(IStateResults stateResults, IModule module);
        public abstract void PsychiatristPhoneNumber(IStateResults stateResults, IModule module);
        public abstract void PsychiatristPhoneExt(IStateResults stateResults, IModule module);
        public abstract void PsychiatristEmail(IStateResults stateResults, IModule module);
        public abstract void PsychiatristLastSeen(IStateResults stateResults, IModule module);
        /// <summary>
        /// OtherContact adds an OtherContactType member that the doctor and psychiatrist blocks
        /// lack. Otherwise it repeats the same contact-detail layout as separate abstract slots.
        /// </summary>
        public abstract void OtherContact(IStateResults stateResults, IModule module);
        public abstract void OtherContactType(IStateResults stateResults, IModule module);
        public abstract void OtherContactFullName(IStateResults stateResults, IModule module);
        public abstract void OtherContactAddressLine1(IStateResults stateResults, IModule module);
        public abstract void OtherContactAddressLine2(IStateResults stateResults, IModule module);
        public abstract void OtherContactCity(IStateResults stateResults, IModule module);
        public abstract void OtherContactProvince(IStateResults stateResults, IModule module);
        public abstract void OtherContactPostalCode(IStateResults stateResults, IModule module);
        public abstract void OtherContactPhoneNumber(IStateResults stateResults, IModule module);
        public abstract void OtherContactPhoneExt(IStateResults stateResults, IModule module);
        public abstract void OtherContactEmail(IStateResults stateResults, IModule module);
        public abstract void OtherContactLastSeen(IStateResults stateResults, IModule module);
        /// <summary>
        /// The OtherAgency block repeats the contact-detail layout once more, again with no shared
        /// base implementation to reuse.
        /// </summary>
        public abstract void OtherAgencyContact(IStateResults stateResults, IModule module);
        public abstract void OtherAgencyFullName(IStateResults stateResults, IModule module);
        public abstract void OtherAgencyAddressLine1(IStateResults stateResults, IModule module);
        public abstract void OtherAgencyAddressLine2(IStateResults stateResults, IModule module);
        public abstract void OtherAgencyCity(IStateResults stateResults, IModule module);
        public abstract void OtherAgencyProvince(IStateResults stateResults, IModule module);
        public abstract void OtherAgencyPostalCode(IStateResults stateResults, IModule module);
        public abstract void OtherAgencyPhoneNumber(IStateResults stateResults, IModule module);
        public abstract void OtherAgencyPhoneExt(IStateResults stateResults, IModule module);
        public abstract void OtherAgencyEmail(IStateResults stateResults, IModule module);
        public abstract void OtherAgencyLastSeen(IStateResults stateResults, IModule module);
        /// <summary>
        /// The PACare, PAProperty and Guardian groups each have Name, Address, Phone and Ext
        /// members. Here the address is a single member rather than the split line, city, province
        /// and postal code used by the contact blocks above.
        /// </summary>
        public abstract void PACare(IStateResults stateResults, IModule module);
        public abstract void PACareName(IStateResults stateResults, IModule module);
        public abstract void PACareAddress(IStateResults stateResults, IModule module);
        public abstract void PACarePhone(IStateResults stateResults, IModule module);
        public abstract void PACareExt(IStateResults stateResults, IModule module);
        public abstract void PAProperty(IStateResults stateResults, IModule module);
        public abstract void PAPropertyName(IStateResults stateResults, IModule module);
        public abstract void PAPropertyAddress(IStateResults stateResults, IModule module);
        public abstract void PAPropertyPhone(IStateResults stateResults, IModule module);
        public abstract void PAPropertyExt(IStateResults stateResults, IModule module);
        public abstract void Guardian(IStateResults stateResults, IModule module);
        public abstract void GuardianName(IStateResults stateResults, IModule module);
        public abstract void GuardianAddress(IStateResults stateResults, IModule module);
        public abstract void GuardianPhone(IStateResults stateResults, IModule module);
        public abstract void GuardianExt(IStateResults stateResults, IModule module);
        /// <summary>
        /// FinanceProperty and TreatmentDecisions are standalone abstract members with no detail
        /// members declared after them.
        /// </summary>
        public abstract void FinanceProperty(IStateResults stateResults, IModule module);
        public abstract void TreatmentDecisions(IStateResults stateResults, IModule module);
        /// <summary>
        /// Each of AgeOnset and AgeHosp has a companion Number member declared just before it.
        /// Whatever ties each pair together is left entirely to the subclass implementations.
        /// </summary>
        public abstract void AgeOnsetNumber(IStateResults stateResults, IModule module);
        public abstract void AgeOnset(IStateResults stateResults, IModule module);
        public abstract void AgeHospNumber(IStateResults stateResults, IModule module);
        public abstract void AgeHosp(IStateResults stateResults, IModule module);
        /// <summary>
        /// RecentEnterDate is declared before RecentEnter, but declaration order has no effect at
        /// run time, so neither is guaranteed to run before the other.
        /// </summary>
        public abstract void RecentEnterDate(IStateResults stateResults, IModule module);
        public abstract void RecentEnter(IStateResults stateResults, IModule module);
        /// <summary>
        /// EthnicGroup and CitizenshipStatus begin a run of demographic members that stays
        /// abstract. BornCanada and ArriveCanada are independent slots as well.
        /// </summary>
        public abstract void EthnicGroup(IStateResults stateResults, IModule module);
        public abstract void EthnicGroupOther(IStateResults stateResults, IModule module);
        public abstract void CitizenshipStatus(IStateResults stateResults, IModule module);
        public abstract void BornCanada(IStateResults stateResults, IModule module);
        public abstract void ArriveCanada(IStateResults stateResults, IModule module);
        /// <summary>
        /// Each Immigration_ member, including None, CDA and UNK, is its own method. A rule that
        /// treats one suffix as excluding the others has to read the sibling fields itself, because
        /// the base keeps no record of which members were called.
        /// </summary>
        public abstract void Immigration_None(IStateResults stateResults, IModule module);
        public abstract void Immigration_CDA(IStateResults stateResults, IModule module);
        public abstract void Immigration_UNK(IStateResults stateResults, IModule module);
        public abstract void Immigration_I1(IStateResults stateResults, IModule module);
        public abstract void Immigration_I2(IStateResults stateResults, IModule module);
        public abstract void Immigration_I3(IStateResults stateResults, IModule module);
        public abstract void Immigration_I4(IStateResults stateResults, IModule module);
        public abstract void Immigration_EWIT(IStateResults stateResults, IModule module);
        public abstract void Immigration_I8(IStateResults stateResults, IModule module);
        public abstract void Immigration_I6(IStateResults stateResults, IModule module);
        public abstract void Immigration_OTH(IStateResults stateResults, IModule module);
        /// <summary>
        /// ImmigrationIssueOther and ImmigrationExperience close the immigration group and are
        /// abstract like the suffixed members before them.
        /// </summary>
        public abstract void ImmigrationIssueOther(IStateResults stateResults, IModule module);
        public abstract void ImmigrationExperience(IStateResults stateResults, IModule module);
        /// <summary>
        /// Each Discrimination_ suffix is a separate abstract member, ending with
        /// ExpDiscriminationOther. A combined check across the suffixes belongs in one
        /// implementation that reads the others.
        /// </summary>
        public abstract void Discrimination_CDA(IStateResults stateResults, IModule module);
        public abstract void Discrimination_UNK(IStateResults stateResults, IModule module);
        public abstract void Discrimination_Disability(IStateResults stateResults, IModule module);
        public abstract void Discrimination_Ethnicity(IStateResults stateResults, IModule module);
        public abstract void Discrimination_Gender(IStateResults stateResults, IModule module);
        public abstract void Discrimination_Immigration(IStateResults stateResults, IModule module);
        public abstract void Discrimination_MentalIll(IStateResults stateResults, IModule module);
        public abstract void Discrimination_Race(IStateResults stateResults, IModule module);
        public abstract void Discrimination_Religion(IStateResults stateResults, IModule module);
        public abstract void Discrimination_SexOrient(IStateResults stateResults, IModule module);
        public abstract void Discrimination_Other(IStateResults stateResults, IModule module);
        public abstract void ExpDiscriminationOther(IStateResults stateResults, IModule module);
        /// <summary>
        /// Each language field and its Other companion are separate abstract members, and
        /// OfficialLanguage stands alone after them.
        /// </summary>
        public abstract void ComfortLanguage(IStateResults stateResults, IModule module);
        public abstract void ComfortLanguageOther(IStateResults stateResults, IModule module);
        public abstract void ServiceLanguage(IStateResults stateResults, IModule module);
        public abstract void ServiceLanguageOther(IStateResults stateResults, IModule module);
        public abstract void MotherTongue(IStateResults stateResults, IModule module);
        public abstract void MotherTongueOther(IStateResults stateResults, IModule module);
        public abstract void OfficialLanguage(IStateResults stateResults, IModule module);
        /// <summary>
        /// The LegalIssues_ suffixes and LegalIssuesComment form one group of abstract members. The
        /// base defines nothing that checks them as a set.
        /// </summary>
        public abstract void LegalIssues_None(IStateResults stateResults, IModule module);
        public abstract void LegalIssues_CDA(IStateResults stateResults, IModule module);
        public abstract void LegalIssues_UNK(IStateResults stateResults, IModule module);
        public abstract void LegalIssues_Civil(IStateResults stateResults, IModule module);
        public abstract void LegalIssues_Criminal(IStateResults stateResults, IModule module);
        public abstract void LegalIssuesComment(IStateResults stateResults, IModule module);
        /// <summary>
        /// LegalStatus_ runs from CDA and UNK through L01 to L22, one abstract member per suffix.
        /// Adding a further suffix here would oblige every concrete subclass to implement it before
        /// it compiles again.
        /// </summary>
        public abstract void LegalStatus_CDA(IStateResults stateResults, IModule module);
        public abstract void LegalStatus_UNK(IStateResults stateResults, IModule module);
        public abstract void LegalStatus_L01(IStateResults stateResults, IModule module);
        public abstract void LegalStatus_L02(IStateResults stateResults, IModule module);
        public abstract void LegalStatus_L03(IStateResults stateResults, IModule module);
        public abstract void LegalStatus_L04(IStateResults stateResults, IModule module);
        public abstract void LegalStatus_L05(IStateResults stateResults, IModule module);
        public abstract void LegalStatus_L06(IStateResults stateResults, IModule module);
        public abstract void LegalStatus_L07(IStateResults stateResults, IModule module);
        public abstract void LegalStatus_L08(IStateResults stateResults, IModule module);
        public abstract void LegalStatus_L09(IStateResults stateResults, IModule module);
        public abstract void LegalStatus_L10(IStateResults stateResults, IModule module);
        public abstract void LegalStatus_L11(IStateResults stateResults, IModule module);
        public abstract void LegalStatus_L12(IStateResults stateResults, IModule module);
        public abstract void LegalStatus_L13(IStateResults stateResults, IModule module);
        public abstract void LegalStatus_L14(IStateResults stateResults, IModule module);
        public abstract void LegalStatus_L15(IStateResults stateResults, IModule module);
        public abstract void LegalStatus_L16(IStateResults stateResults, IModule module);
        public abstract void LegalStatus_L17(IStateResults stateResults, IModule module);
        public abstract void LegalStatus_L18(IStateResults stateResults, IModule module);
        public abstract void LegalStatus_L19(IStateResults stateResults, IModule module);
        public abstract void LegalStatus_L20(IStateResults stateResults, IModule module);
        public abstract void LegalStatus_L21(IStateResults stateResults, IModule module);
        public abstract void LegalStatus_L22(IStateResults stateResults, IModule module);
        /// <summary>
        /// GeneralComment is abstract. It ends the identification and demographic part of the first
        /// abstract run and is followed by the domain groups.
        /// </summary>
        public abstract void GeneralComment(IStateResults stateResults, IModule module);
        /// <summary>
        /// Accommodation opens the first of many groups that share one layout: a main member, then
        /// HelpFriends, HelpReceiveService, HelpNeedService, Comments, Actions, ByWhom and
        /// ReviewDate. Every member of this group is abstract.
        /// </summary>
        public abstract void Accommodation(IStateResults stateResults, IModule module);
        public abstract void AccommodationHelpFriends(IStateResults stateResults, IModule module);
        public abstract void AccommodationHelpReceiveService(IStateResults stateResults, IModule module);
        public abstract void AccommodationHelpNeedService(IStateResults stateResults, IModule module);
        public abstract void AccommodationComments(IStateResults stateResults, IModule module);
        public abstract void AccommodationActions(IStateResults stateResults, IModule module);
        public abstract void AccommodationByWhom(IStateResults stateResults, IModule module);
        public abstract void AccommodationReviewDate(IStateResults stateResults, IModule module);
        /// <summary>
        /// WhereLive, WhereLiveOther and AccommodationReceiveSupport sit after the accommodation
        /// layout and are separate abstract slots.
        /// </summary>
        public abstract void WhereLive(IStateResults stateResults, IModule module);
        public abstract void WhereLiveOther(IStateResults stateResults, IModule module);
        public abstract void AccommodationReceiveSupport(IStateResults stateResults, IModule module);
        /// <summary>
        /// Each Living_ suffix is its own member, from CDA and UNK to Other, followed by
        /// LiveWithAnyoneOther. A rule linking them has to read the sibling fields from module.
        /// </summary>
        public abstract void Living_CDA(IStateResults stateResults, IModule module);
        public abstract void Living_UNK(IStateResults stateResults, IModule module);
        public abstract void Living_OnOwn(IStateResults stateResults, IModule module);
        public abstract void Living_Spouse(IStateResults stateResults, IModule module);
        public abstract void Living_Children(IStateResults stateResults, IModule module);
        public abstract void Living_Parents(IStateResults stateResults, IModule module);
        public abstract void Living_Relatives(IStateResults stateResults, IModule module);
        public abstract void Living_NonRelatives(IStateResults stateResults, IModule module);
        public abstract void Living_Other(IStateResults stateResults, IModule module);
        public abstract void LiveWithAnyoneOther(IStateResults stateResults, IModule module);
        /// <summary>
        /// The Food group repeats the eight-member layout. Each member is abstract, so a subclass
        /// that has no rule for, say, FoodByWhom must still declare an override, which may simply
        /// be empty.
        /// </summary>
        public abstract void Food(IStateResults stateResults, IModule module);
        public abstract void FoodHelpFriends(IStateResults stateResults, IModule module);
        public abstract void FoodHelpReceiveService(IStateResults stateResults, IModule module);
        public abstract void FoodHelpNeedService(IStateResults stateResults, IModule module);
        public abstract void FoodComments(IStateResults stateResults, IModule module);
        public abstract void FoodActions(IStateResults stateResults, IModule module);
        public abstract void FoodByWhom(IStateResults stateResults, IModule module);
        public abstract void FoodReviewDate(IStateResults stateResults, IModule module);
        /// <summary>
        /// The Home group repeats the same eight abstract members.
        /// </summary>
        public abstract void Home(IStateResults stateResults, IModule module);
        public abstract void HomeHelpFriends(IStateResults stateResults, IModule module);
        public abstract void HomeHelpReceiveService(IStateResults stateResults, IModule module);
        public abstract void HomeHelpNeedService(IStateResults stateResults, IModule module);
        public abstract void HomeComments(IStateResults stateResults, IModule module);
        public abstract void HomeActions(IStateResults stateResults, IModule module);
        public abstract void HomeByWhom(IStateResults stateResults, IModule module);
        public abstract void HomeReviewDate(IStateResults stateResults, IModule module);
        /// <summary>
        /// The SelfCare group repeats the same eight abstract members.
        /// </summary>
        public abstract void SelfCare(IStateResults stateResults, IModule module);
        public abstract void SelfCareHelpFriends(IStateResults stateResults, IModule module);
        public abstract void SelfCareHelpReceiveService(IStateResults stateResults, IModule module);
        public abstract void SelfCareHelpNeedService(IStateResults stateResults, IModule module);
        public abstract void SelfCareComments(IStateResults stateResults, IModule module);
        public abstract void SelfCareActions(IStateResults stateResults, IModule module);
        public abstract void SelfCareByWhom(IStateResults stateResults, IModule module);
        public abstract void SelfCareReviewDate(IStateResults stateResults, IModule module);
        /// <summary>
        /// The Daytime group uses the shorter prefix Daytime for its seven detail members while
        /// keeping DaytimeActivities as the main member. All eight are abstract.
        /// </summary>
        public abstract void DaytimeActivities(IStateResults stateResults, IModule module);
        public abstract void DaytimeHelpFriends(IStateResults stateResults, IModule module);
        public abstract void DaytimeHelpReceiveService(IStateResults stateResults, IModule module);
        public abstract void DaytimeHelpNeedService(IStateResults stateResults, IModule module);
        public abstract void DaytimeComments(IStateResults stateResults, IModule module);
        public abstract void DaytimeActions(IStateResults stateResults, IModule module);
        public abstract void DaytimeByWhom(IStateResults stateResults, IModule module);
        public abstract void DaytimeReviewDate(IStateResults stateResults, IModule module);
        /// <summary>
        /// EmploymentStatus, School and SchoolOther follow the daytime group as independent
        /// abstract slots.
        /// </summary>
        public abstract void EmploymentStatus(IStateResults stateResults, IModule module);
        public abstract void School(IStateResults stateResults, IModule module);
        public abstract void SchoolOther(IStateResults stateResults, IModule module);
        /// <summary>
        /// Each Barriers_ suffix, from CDA to OTH, is a separate abstract member, followed by
        /// BarriersOther and BarriersComment. Cross-suffix rules belong inside one implementation.
        /// </summary>
        public abstract void Barriers_CDA(IStateResults stateResults, IModule module);
        public abstract void Barriers_ADD(IStateResults stateResults, IModule module);
        public abstract void Barriers_CAB(IStateResults stateResults, IModule module);
        public abstract void Barriers_CON(IStateResults stateResults, IModule module);
        public abstract void Barriers_CTM(IStateResults stateResults, IModule module);
        public abstract void Barriers_DIS(IStateResults stateResults, IModule module);
        public abstract void Barriers_FOC(IStateResults stateResults, IModule module);
        public abstract void Barriers_FFT(IStateResults stateResults, IModule module);
        public abstract void Barriers_LOR(IStateResults stateResults, IModule module);
        public abstract void Barriers_LGC(IStateResults stateResults, IModule module);
        public abstract void Barriers_LIT(IStateResults stateResults, IModule module);
        public abstract void Barriers_MSE(IStateResults stateResults, IModule module);
        public abstract void Barriers_PHY(IStateResults stateResults, IModule module);
        public abstract void Barriers_PCO(IStateResults stateResults, IModule module);
        public abstract void Barriers_STG(IStateResults stateResults, IModule module);
        public abstract void Barriers_SYM(IStateResults stateResults, IModule module);
        public abstract void Barriers_TRN(IStateResults stateResults, IModule module);
        public abstract void Barriers_OTH(IStateResults stateResults, IModule module);
        public abstract void BarriersOther(IStateResults stateResults, IModule module);
        public abstract void BarriersComment(IStateResults stateResults, IModule module);
        /// <summary>
        /// The PhysicalHealth group uses the prefix PhysHealth for its detail members, then adds
        /// PhysHealthMedicalConditions. All are abstract.
        /// </summary>
        public abstract void PhysicalHealth(IStateResults stateResults, IModule module);
        public abstract void PhysHealthHelpFriends(IStateResults stateResults, IModule module);
        public abstract void PhysHealthHelpReceiveService(IStateResults stateResults, IModule module);
        public abstract void PhysHealthHelpNeedService(IStateResults stateResults, IModule module);
        public abstract void PhysHealthComments(IStateResults stateResults, IModule module);
        public abstract void PhysHealthActions(IStateResults stateResults, IModule module);
        public abstract void PhysHealthByWhom(IStateResults stateResults, IModule module);
        public abstract void PhysHealthReviewDate(IStateResults stateResults, IModule module);
        public abstract void PhysHealthMedicalConditions(IStateResults stateResults, IModule module);
        /// <summary>
        /// Each Medical_ suffix, from CDA and UNK through OTH, Other and Comments, is its own
        /// abstract member. Adding or removing a suffix changes the contract every concrete
        /// subclass must meet.
        /// </summary>
        public abstract void Medical_CDA(IStateResults stateResults, IModule module);
        public abstract void Medical_UNK(IStateResults stateResults, IModule module);
        public abstract void Medical_ABI(IStateResults stateResults, IModule module);
        public abstract void Medical_Alzheimers(IStateResults stateResults, IModule module);
        public abstract void Medical_Arthritis(IStateResults stateResults, IModule module);
        public abstract void Medical_Autism(IStateResults stateResults, IModule module);
        public abstract void Medical_SpecAutism(IStateResults stateResults, IModule module);
        public abstract void Medical_BreathProb(IStateResults stateResults, IModule module);
        public abstract void Medical_Cancer(IStateResults stateResults, IModule module);
        public abstract void Medical_Cirrhosis(IStateResults stateResults, IModule module);
        public abstract void Medical_CommuDisease(IStateResults stateResults, IModule module);
        public abstract void Medical_Diabetes1(IStateResults stateResults, IModule module);
        public abstract void Medical_Diabetes2(IStateResults stateResults, IModule module);
        public abstract void Medical_Diabetes3(IStateResults stateResults, IModule module);
        public abstract void Medical_DiabetesOth(IStateResults stateResults, IModule module);
        public abstract void Medical_EatingDis(IStateResults stateResults, IModule module);
        public abstract void Medical_Epilepsy(IStateResults stateResults, IModule module);
        public abstract void Medical_HearImp(IStateResults stateResults, IModule module);
        public abstract void Medical_HeartCond(IStateResults stateResults, IModule module);
        public abstract void Medical_HepatitisA(IStateResults stateResults, IModule module);
        public abstract void Medical_HepatitisB(IStateResults stateResults, IModule module);
        public abstract void Medical_HepatitisC(IStateResults stateResults, IModule module);
        public abstract void Medical_HepatitisD(IStateResults stateResults, IModule module);
        public abstract void Medical_HIV(IStateResults stateResults, IModule module);
        public abstract void Medical_HighBlood(IStateResults stateResults, IModule module);
        public abstract void Medical_HighChol(IStateResults stateResults, IModule module);
        public abstract void Medical_IntDisability(IStateResults stateResults, IModule module);
        public abstract void Medical_LowBlood(IStateResults stateResults, IModule module);
        public abstract void Medical_Obesity(IStateResults stateResults, IModule module);
        public abstract void Medical_Osteoporosis(IStateResults stateResults, IModule module);
        public abstract void Medical_Pregnancy(IStateResults stateResults, IModule module);
        public abstract void Medical_Seizure(IStateResults stateResults, IModule module);
        public abstract void Medical_STI(IStateResults stateResults, IModule module);
        public abstract void Medical_SleepProb(IStateResults stateResults, IModule module);
        public abstract void Medical_SkinCond(IStateResults stateResults, IModule module);
        public abstract void Medical_Stroke(IStateResults stateResults, IModule module);
        public abstract void Medical_Thyroid(IStateResults stateResults, IModule module);
        public abstract void Medical_VisionImp(IStateResults stateResults, IModule module);
        public abstract void Medical_OTH(IStateResults stateResults, IModule module);
        public abstract void Medical_Other(IStateResults stateResults, IModule module);
        public abstract void Medical_Comments(IStateResults stateResults, IModule module);
        /// <summary>
        /// The Medication members through MedicationsAddInformation form their own group without
        /// the eight-member layout, and each is abstract.
        /// </summary>
        public abstract void Medication(IStateResults stateResults, IModule module);
        public abstract void SourceInformation(IStateResults stateResults, IModule module);
        public abstract void Dosage(IStateResults stateResults, IModule module);
        public abstract void TakenAsPrescribed(IStateResults stateResults, IModule module);
        public abstract void MedicationsHelpProvided(IStateResults stateResults, IModule module);
        public abstract void MedicationsHelpNeeded(IStateResults stateResults, IModule module);
        public abstract void MedicationsAddInformation(IStateResults stateResults, IModule module);
        /// <summary>
        /// The Psychotic group uses the prefix Psychotic for its detail members while
        /// PsychoticSymptoms is the main member. All are abstract.
        /// </summary>
        public abstract void PsychoticSymptoms(IStateResults stateResults, IModule module);
        public abstract void PsychoticHelpFriends(IStateResults stateResults, IModule module);
        public abstract void PsychoticHelpReceiveService(IStateResults stateResults, IModule module);
        public abstract void PsychoticHelpNeedService(IStateResults stateResults, IModule module);
        public abstract void PsychoticComments(IStateResults stateResults, IModule module);
        public abstract void PsychoticActions(IStateResults stateResults, IModule module);
        public abstract void PsychoticByWhom(IStateResults stateResults, IModule module);
        public abstract void PsychoticReviewDate(IStateResults stateResults, IModule module);
        /// <summary>
        /// The PsychHospital, PsychNumber, PsychCommTreatOrder and PsychAddInformation members are
        /// separate abstract slots. Any numeric consistency among them has to be checked inside a
        /// subclass.
        /// </summary>
        public abstract void PsychHospitalMentalHealth(IStateResults stateResults, IModule module);
        public abstract void PsychNumberAdmission(IStateResults stateResults, IModule module);
        public abstract void PsychNumberHospital(IStateResults stateResults, IModule module);
        public abstract void PsychNumberVisitED(IStateResults stateResults, IModule module);
        public abstract void PsychCommTreatOrder(IStateResults stateResults, IModule module);
        public abstract void PsychAddInformation(IStateResults stateResults, IModule module);
        /// <summary>
        /// Each Symptoms_ suffix is an abstract member, and SymptomsComments closes the list.
        /// </summary>
        public abstract void Symptoms_Agitation(IStateResults stateResults, IModule module);
        public abstract void Symptoms_Apathy(IStateResults stateResults, IModule module);
        public abstract void Symptoms_Delusions(IStateResults stateResults, IModule module);
        public abstract void Symptoms_DiffThink(IStateResults stateResults, IModule module);
        public abstract void Symptoms_DisorgThink(IStateResults stateResults, IModule module);
        public abstract void Symptoms_EmoUnrespon(IStateResults stateResults, IModule module);
        public abstract void Symptoms_Grandiosity(IStateResults stateResults, IModule module);
        public abstract void Symptoms_Hallucinations(IStateResults stateResults, IModule module);
        public abstract void Symptoms_Hostility(IStateResults stateResults, IModule module);
        public abstract void Symptoms_LackDrive(IStateResults stateResults, IModule module);
        public abstract void Symptoms_LackSpont(IStateResults stateResults, IModule module);
        public abstract void Symptoms_Physical(IStateResults stateResults, IModule module);
        public abstract void Symptoms_PoorCommunication(IStateResults stateResults, IModule module);
        public abstract void Symptoms_SocWithdrawal(IStateResults stateResults, IModule module);
        public abstract void Symptoms_StereoThink(IStateResults stateResults, IModule module);
        public abstract void Symptoms_Suspicious(IStateResults stateResults, IModule module);
        public abstract void SymptomsComments(IStateResults stateResults, IModule module);
        /// <summary>
        /// The Condition group repeats the eight-member layout, with ConditionTreatment as its main
        /// member. All are abstract.
        /// </summary>
        public abstract void ConditionTreatment(IStateResults stateResults, IModule module);
        public abstract void ConditionHelpFriends(IStateResults stateResults, IModule module);
        public abstract void ConditionHelpReceiveService(IStateResults stateResults, IModule module);
        public abstract void ConditionHelpNeedService(IStateResults stateResults, IModule module);
        public abstract void ConditionComments(IStateResults stateResults, IModule module);
        public abstract void ConditionActions(IStateResults stateResults, IModule module);
        public abstract void ConditionByWhom(IStateResults stateResults, IModule module);
        public abstract void ConditionReviewDate(IStateResults stateResults, IModule module);
        /// <summary>
        /// DiagCatCount, DiagCatOccurrence, DiagCategories and DiagCatSourceDiagnosis are
        /// independent members. Any relation between the count and the entries must be enforced
        /// within a subclass.
        /// </summary>
        public abstract void DiagCatCount(IStateResults stateResults, IModule module);
        public abstract void DiagCatOccurrence(IStateResults stateResults, IModule module);
        public abstract void DiagCategories(IStateResults stateResults, IModule module);
        public abstract void DiagCatSourceDiagnosis(IStateResults stateResults, IModule module);
        /// <summary>
        /// Each Disability_ suffix, from None through OTH, is abstract, and DisabilitiesOther
        /// follows them.
        /// </summary>
        public abstract void Disability_None(IStateResults stateResults, IModule module);
        public abstract void Disability_CDA(IStateResults stateResults, IModule module);
        public abstract void Disability_UNK(IStateResults stateResults, IModule module);
        public abstract void Disability_D1(IStateResults stateResults, IModule module);
        public abstract void Disability_D2(IStateResults stateResults, IModule module);
        public abstract void Disability_D3(IStateResults stateResults, IModule module);
        public abstract void Disability_D4(IStateResults stateResults, IModule module);
        public abstract void Disability_D5(IStateResults stateResults, IModule module);
        public abstract void Disability_D6(IStateResults stateResults, IModule module);
        public abstract void Disability_D7(IStateResults stateResults, IModule module);
        public abstract void Disability_OTH(IStateResults stateResults, IModule module);
        public abstract void DisabilitiesOther(IStateResults stateResults, IModule module);
        /// <summary>
        /// The PsychDistress group repeats the eight-member layout, all abstract.
        /// </summary>
        public abstract void PsychDistress(IStateResults stateResults, IModule module);
        public abstract void PsychDistressHelpFriends(IStateResults stateResults, IModule module);
        public abstract void PsychDistressHelpReceiveService(IStateResults stateResults, IModule module);
        public abstract void PsychDistressHelpNeedService(IStateResults stateResults, IModule module);
        public abstract void PsychDistressComments(IStateResults stateResults, IModule module);
        public abstract void PsychDistressActions(IStateResults stateResults, IModule module);
        public abstract void PsychDistressByWhom(IStateResults stateResults, IModule module);
        public abstract void PsychDistressReviewDate(IStateResults stateResults, IModule module);
        /// <summary>
        /// The SafetySelf group repeats the eight-member layout, followed by AttemptSuicide,
        /// SuicidalThoughts and ConcernSafety as separate abstract members.
        /// </summary>
        public abstract void SafetySelf(IStateResults stateResults, IModule module);
        public abstract void SafetySelfHelpFriends(IStateResults stateResults, IModule module);
        public abstract void SafetySelfHelpReceiveService(IStateResults stateResults, IModule module);
        public abstract void SafetySelfHelpNeedService(IStateResults stateResults, IModule module);
        public abstract void SafetySelfComments(IStateResults stateResults, IModule module);
        public abstract void SafetySelfActions(IStateResults stateResults, IModule module);
        public abstract void SafetySelfByWhom(IStateResults stateResults, IModule module);
        public abstract void SafetySelfReviewDate(IStateResults stateResults, IModule module);
        public abstract void AttemptSuicide(IStateResults stateResults, IModule module);
        public abstract void SuicidalThoughts(IStateResults stateResults, IModule module);
        public abstract void ConcernSafety(IStateResults stateResults, IModule module);
        /// <summary>
        /// Each Risk_ suffix is abstract, and RisksOther follows. Note that the plural spelling
        /// differs from the Risk_Other member just before it.
        /// </summary>
        public abstract void Risk_AbuseNeglect(IStateResults stateResults, IModule module);
        public abstract void Risk_AccidentalHarm(IStateResults stateResults, IModule module);
        public abstract void Risk_DeliberateHarm(IStateResults stateResults, IModule module);
        public abstract void Risk_Exploitation(IStateResults stateResults, IModule module);
        public abstract void Risk_Other(IStateResults stateResults, IModule module);
        public abstract void RisksOther(IStateResults stateResults, IModule module);
        /// <summary>
        /// The SafetyOthers group repeats the eight-member layout, all abstract.
        /// </summary>
        public abstract void SafetyOthers(IStateResults stateResults, IModule module);
        public abstract void SafetyOthersHelpFriends(IStateResults stateResults, IModule module);
        public abstract void SafetyOthersHelpReceiveService(IStateResults stateResults, IModule module);
        public abstract void SafetyOthersHelpNeedService(IStateResults stateResults, IModule module);
        public abstract void SafetyOthersComments(IStateResults stateResults, IModule module);
        public abstract void SafetyOthersActions(IStateResults stateResults, IModule module);
        public abstract void SafetyOthersByWhom(IStateResults stateResults, IModule module);
        public abstract void SafetyOthersReviewDate(IStateResults stateResults, IModule module);
        /// <summary>
        /// The Alcohol group adds OftenAlcohol, NumberDrinks and AlcoholStageOfChange after its
        /// eight members. All of them are abstract, so every subclass must implement each one.
        /// </summary>
        public abstract void Alcohol(IStateResults stateResults, IModule module);
        public abstract void AlcoholHelpFriends(IStateResults stateResults, IModule module);
        public abstract void AlcoholHelpReceiveService(IStateResults stateResults, IModule module);
        public abstract void AlcoholHelpNeedService(IStateResults stateResults, IModule module);
        public abstract void AlcoholComments(IStateResults stateResults, IModule module);
        public abstract void AlcoholActions(IStateResults stateResults, IModule module);
        public abstract void AlcoholByWhom(IStateResults stateResults, IModule module);
        public abstract void AlcoholReviewDate(IStateResults stateResults, IModule module);
        public abstract void OftenAlcohol(IStateResults stateResults, IModule module);
        public abstract void NumberDrinks(IStateResults stateResults, IModule module);
        public abstract void AlcoholStageOfChange(IStateResults stateResults, IModule module);
        /// <summary>
        /// The Drugs group repeats the eight-member layout, all abstract.
        /// </summary>
        public abstract void Drugs(IStateResults stateResults, IModule module);
        public abstract void DrugsHelpFriends(IStateResults stateResults, IModule module);
        public abstract void DrugsHelpReceiveService(IStateResults stateResults, IModule module);
        public abstract void DrugsHelpNeedService(IStateResults stateResults, IModule module);
        public abstract void DrugsComments(IStateResults stateResults, IModule module);
        public abstract void DrugsActions(IStateResults stateResults, IModule module);
        public abstract void DrugsByWhom(IStateResults stateResults, IModule module);
        public abstract void DrugsReviewDate(IStateResults stateResults, IModule module);
        /// <summary>
        /// Each Drug_ suffix is abstract, followed by SubstanceInjected.
        /// </summary>
        public abstract void Drug_Marijuana(IStateResults stateResults, IModule module);
        public abstract void Drug_Cocaine(IStateResults stateResults, IModule module);
        public abstract void Drug_Hallucinogen(IStateResults stateResults, IModule module);
        public abstract void Drug_Stimulants(IStateResults stateResults, IModule module);
        public abstract void Drug_Opiates(IStateResults stateResults, IModule module);
        public abstract void Drug_Sedatives(IStateResults stateResults, IModule module);
        public abstract void Drug_OverCounter(IStateResults stateResults, IModule module);
        public abstract void Drug_Solvents(IStateResults stateResults, IModule module);
        public abstract void Drug_OTH(IStateResults stateResults, IModule module);
        public abstract void Drug_Other(IStateResults stateResults, IModule module);
        /// <summary>
        /// SubstanceInjected is the last member of the first abstract run. From the next line on,
        /// members switch to virtual with empty bodies.
        /// </summary>
        public abstract void SubstanceInjected(IStateResults stateResults, IModule module);
        /// <summary>
        /// AlcoholStageOfChange above is abstract, whereas this member is virtual with an empty
        /// body. A subclass may leave it out, and a call on such a subclass returns at once without
        /// touching stateResults or module.
        /// </summary>
        public virtual void DrugStageOfChange(IStateResults stateResults, IModule module) { }
        /// <summary>
        /// The default bodies from here to AssessmentID ignore both arguments, so calling them with
        /// null arguments raises no error in the base. An override that replaces a default gives up
        /// nothing by not calling base, since the base body is empty.
        /// </summary>
        public virtual void OtherAddiction(IStateResults stateResults, IModule module) { }
        public virtual void OtherAddHelpFriends(IStateResults stateResults, IModule module) { }
        public virtual void OtherAddHelpReceiveService(IStateResults stateResults, IModule module) { }
        public virtual void OtherAddHelpNeedService(IStateResults stateResults, IModule module) { }
        public virtual void OtherAddComments(IStateResults stateResults, IModule module) { }
        public virtual void OtherAddActions(IStateResults stateResults, IModule module) { }
        public virtual void OtherAddByWhom(IStateResults stateResults, IModule module) { }
        public virtual void OtherAddReviewDate(IStateResults stateResults, IModule module) { }
        /// <summary>
        /// TypeAdd_Gambling, TypeAdd_Nicotine, TypeAdd_Other, TypeAddictionOther and
        /// TypeAdd_StageOfChange are virtual no-ops. Any check a subclass wants for them must be
        /// added as an override.
        /// </summary>
        public virtual void TypeAdd_Gambling(IStateResults stateResults, IModule module) { }
        public virtual void TypeAdd_Nicotine(IStateResults stateResults, IModule module) { }
        public virtual void TypeAdd_Other(IStateResults stateResults, IModule module) { }
        public virtual void TypeAddictionOther(IStateResults stateResults, IModule module) { }
        public virtual void TypeAdd_StageOfChange(IStateResults stateResults, IModule module) { }
        /// <summary>
        /// The Company group keeps the eight-member layout of the abstract groups above, but each
        /// member is a virtual no-op. Leaving them out of a subclass compiles and simply skips
        /// these fields.
        /// </summary>
        public virtual void Company(IStateResults stateResults, IModule module) { }
        public virtual void CompanyHelpFriends(IStateResults stateResults, IModule module) { }
        public virtual void CompanyHelpReceiveService(IStateResults stateResults, IModule module) { }
        public virtual void CompanyHelpNeedService(IStateResults stateResults, IModule module) { }
        public virtual void CompanyComments(IStateResults stateResults, IModule module) { }
        public virtual void CompanyActions(IStateResults stateResults, IModule module) { }
        public virtual void CompanyByWhom(IStateResults stateResults, IModule module) { }
        public virtual void CompanyReviewDate(IStateResults stateResults, IModule module) { }
        /// <summary>
        /// The relationship group uses the prefix Relationship for its detail members, while
        /// IntimateRelationship is the main member. All are virtual no-ops.
        /// </summary>
        public virtual void IntimateRelationship(IStateResults stateResults, IModule module) { }
        public virtual void RelationshipHelpFriends(IStateResults stateResults, IModule module) { }
        public virtual void RelationshipHelpReceiveService(IStateResults stateResults, IModule module) { }
        public virtual void RelationshipHelpNeedService(IStateResults stateResults, IModule module) { }
        public virtual void RelationshipComments(IStateResults stateResults, IModule module) { }
        public virtual void RelationshipActions(IStateResults stateResults, IModule module) { }
        public virtual void RelationshipByWhom(IStateResults stateResults, IModule module) { }
        public virtual void RelationshipReviewDate(IStateResults stateResults, IModule module) { }
        /// <summary>
        /// The Sexual group repeats the eight-member layout as virtual no-ops.
        /// </summary>
        public virtual void SexualExpression(IStateResults stateResults, IModule module) { }
        public virtual void SexualHelpFriends(IStateResults stateResults, IModule module) { }
        public virtual void SexualHelpReceiveService(IStateResults stateResults, IModule module) { }
        public virtual void SexualHelpNeedService(IStateResults stateResults, IModule module) { }
        public virtual void SexualComments(IStateResults stateResults, IModule module) { }
        public virtual void SexualActions(IStateResults stateResults, IModule module) { }
        public virtual void SexualByWhom(IStateResults stateResults, IModule module) { }
        public virtual void SexualReviewDate(IStateResults stateResults, IModule module) { }
        /// <summary>
        /// SexualOrient and SexualOrientOther are virtual no-ops outside the eight-member layout.
        /// </summary>
        public virtual void SexualOrient(IStateResults stateResults, IModule module) { }
        public virtual void SexualOrientOther(IStateResults stateResults, IModule module) { }
        /// <summary>
        /// The ChildCare group repeats the eight-member layout as virtual no-ops.
        /// </summary>
        public virtual void ChildCare(IStateResults stateResults, IModule module) { }
        public virtual void ChildCareHelpFriends(IStateResults stateResults, IModule module) { }
        public virtual void ChildCareHelpReceiveService(IStateResults stateResults, IModule module) { }
        public virtual void ChildCareHelpNeedService(IStateResults stateResults, IModule module) { }
        public virtual void ChildCareComments(IStateResults stateResults, IModule module) { }
        public virtual void ChildCareActions(IStateResults stateResults, IModule module) { }
        public virtual void ChildCareByWhom(IStateResults stateResults, IModule module) { }
        public virtual void ChildCareReviewDate(IStateResults stateResults, IModule module) { }
        /// <summary>
        /// The OtherDependants group uses the prefix OtherDep for its detail members, all virtual
        /// no-ops.
        /// </summary>
        public virtual void OtherDependants(IStateResults stateResults, IModule module) { }
        public virtual void OtherDepHelpFriends(IStateResults stateResults, IModule module) { }
        public virtual void OtherDepHelpReceiveService(IStateResults stateResults, IModule module) { }
        public virtual void OtherDepHelpNeedService(IStateResults stateResults, IModule module) { }
        public virtual void OtherDepComments(IStateResults stateResults, IModule module) { }
        public virtual void OtherDepActions(IStateResults stateResults, IModule module) { }
        public virtual void OtherDepByWhom(IStateResults stateResults, IModule module) { }
        public virtual void OtherDepReviewDate(IStateResults stateResults, IModule module) { }
        /// <summary>
        /// The BasicEducation group uses the prefix BasicEd for its detail members, all virtual
        /// no-ops, and LevelEducation follows as another no-op.
        /// </summary>
        public virtual void BasicEducation(IStateResults stateResults, IModule module) { }
        public virtual void BasicEdHelpFriends(IStateResults stateResults, IModule module) { }
        public virtual void BasicEdHelpReceiveService(IStateResults stateResults, IModule module) { }
        public virtual void BasicEdHelpNeedService(IStateResults stateResults, IModule module) { }
        public virtual void BasicEdComments(IStateResults stateResults, IModule module) { }
        public virtual void BasicEdActions(IStateResults stateResults, IModule module) { }
        public virtual void BasicEdByWhom(IStateResults stateResults, IModule module) { }
        public virtual void BasicEdReviewDate(IStateResults stateResults, IModule module) { }
        public virtual void LevelEducation(IStateResults stateResults, IModule module) { }
        /// <summary>
        /// The Communication group repeats the eight-member layout as virtual no-ops.
        /// </summary>
        public virtual void Communication(IStateResults stateResults, IModule module) { }
        public virtual void CommunicationHelpFriends(IStateResults stateResults, IModule module) { }
        public virtual void CommunicationHelpReceiveService(IStateResults stateResults, IModule module) { }
        public virtual void CommunicationHelpNeedService(IStateResults stateResults, IModule module) { }
        public virtual void CommunicationComments(IStateResults stateResults, IModule module) { }
        public virtual void CommunicationActions(IStateResults stateResults, IModule module) { }
        public virtual void CommunicationByWhom(IStateResults stateResults, IModule module) { }
        public virtual void CommunicationReviewDate(IStateResults stateResults, IModule module) { }
        /// <summary>
        /// The Transport group repeats the eight-member layout as virtual no-ops.
        /// </summary>
        public virtual void Transport(IStateResults stateResults, IModule module) { }
        public virtual void TransportHelpFriends(IStateResults stateResults, IModule module) { }
        public virtual void TransportHelpReceiveService(IStateResults stateResults, IModule module) { }
        public virtual void TransportHelpNeedService(IStateResults stateResults, IModule module) { }
        public virtual void TransportComments(IStateResults stateResults, IModule module) { }
        public virtual void TransportActions(IStateResults stateResults, IModule module) { }
        public virtual void TransportByWhom(IStateResults stateResults, IModule module) { }
        public virtual void TransportReviewDate(IStateResults stateResults, IModule module) { }
        /// <summary>
        /// The Money group repeats the eight-member layout as virtual no-ops.
        /// </summary>
        public virtual void Money(IStateResults stateResults, IModule module) { }
        public virtual void MoneyHelpFriends(IStateResults stateResults, IModule module) { }
        public virtual void MoneyHelpReceiveService(IStateResults stateResults, IModule module) { }
        public virtual void MoneyHelpNeedService(IStateResults stateResults, IModule module) { }
        public virtual void MoneyComments(IStateResults stateResults, IModule module) { }
        public virtual void MoneyActions(IStateResults stateResults, IModule module) { }
        public virtual void MoneyByWhom(IStateResults stateResults, IModule module) { }
        public virtual void MoneyReviewDate(IStateResults stateResults, IModule module) { }
        /// <summary>
        /// SourceIncome, SourceIncomeOther, FamilyIncome and IncomeSupport are standalone virtual
        /// no-ops.
        /// </summary>
        public virtual void SourceIncome(IStateResults stateResults, IModule module) { }
        public virtual void SourceIncomeOther(IStateResults stateResults, IModule module) { }
        public virtual void FamilyIncome(IStateResults stateResults, IModule module) { }
        public virtual void IncomeSupport(IStateResults stateResults, IModule module) { }
        /// <summary>
        /// The Benefits group repeats the eight-member layout as virtual no-ops.
        /// </summary>
        public virtual void Benefits(IStateResults stateResults, IModule module) { }
        public virtual void BenefitsHelpFriends(IStateResults stateResults, IModule module) { }
        public virtual void BenefitsHelpReceiveService(IStateResults stateResults, IModule module) { }
        public virtual void BenefitsHelpNeedService(IStateResults stateResults, IModule module) { }
        public virtual void BenefitsComments(IStateResults stateResults, IModule module) { }
        public virtual void BenefitsActions(IStateResults stateResults, IModule module) { }
        public virtual void BenefitsByWhom(IStateResults stateResults, IModule module) { }
        public virtual void BenefitsReviewDate(IStateResults stateResults, IModule module) { }
        /// <summary>
        /// Skills, Goals, Needs, Spirituality and Culture are single virtual no-ops with no detail
        /// members declared for them.
        /// </summary>
        public virtual void Skills(IStateResults stateResults, IModule module) { }
        public virtual void Goals(IStateResults stateResults, IModule module) { }
        public virtual void Needs(IStateResults stateResults, IModule module) { }
        public virtual void Spirituality(IStateResults stateResults, IModule module) { }
        public virtual void Culture(IStateResults stateResults, IModule module) { }
        /// <summary>
        /// Each PresIssues_ suffix is a virtual no-op. The suffixes are not in numeric order, but
        /// declaration order has no effect on behaviour.
        /// </summary>
        public virtual void PresIssues_P11(IStateResults stateResults, IModule module) { }
        public virtual void PresIssues_ATMPS(IStateResults stateResults, IModule module) { }
        public virtual void PresIssues_P04(IStateResults stateResults, IModule module) { }
        public virtual void PresIssues_P07(IStateResults stateResults, IModule module) { }
        public virtual void PresIssues_P06(IStateResults stateResults, IModule module) { }
        public virtual void PresIssues_P08(IStateResults stateResults, IModule module) { }
        public virtual void PresIssues_P05(IStateResults stateResults, IModule module) { }
        public virtual void PresIssues_PHYSAB(IStateResults stateResults, IModule module) { }
        public virtual void PresIssues_PWA(IStateResults stateResults, IModule module) { }
        public virtual void PresIssues_P09(IStateResults stateResults, IModule module) { }
        public virtual void PresIssues_PWSA(IStateResults stateResults, IModule module) { }
        public virtual void PresIssues_SEXAB(IStateResults stateResults, IModule module) { }
        public virtual void PresIssues_P02(IStateResults stateResults, IModule module) { }
        public virtual void PresIssues_TTO(IStateResults stateResults, IModule module) { }
        public virtual void PresIssues_TTS(IStateResults stateResults, IModule module) { }
        public virtual void PresIssues_OTH(IStateResults stateResults, IModule module) { }
        public virtual void PresIssuesOther(IStateResults stateResults, IModule module) { }
        /// <summary>
        /// SumActCount, SumActOccurrence, SumActPriority, SumActDomain and SumActions are
        /// independent virtual no-ops. A subclass that relates the count to the other entries must
        /// override the relevant members itself.
        /// </summary>
        public virtual void SumActCount(IStateResults stateResults, IModule module) { }
        public virtual void SumActOccurrence(IStateResults stateResults, IModule module) { }
        public virtual void SumActPriority(IStateResults stateResults, IModule module) { }
        public virtual void SumActDomain(IStateResults stateResults, IModule module) { }
        public virtual void SumActions(IStateResults stateResults, IModule module) { }
        /// <summary>
        /// The Optimal and Actual referral members, ReasonDiff and ReferralStatus are virtual
        /// no-ops, so by default nothing compares the two referral fields.
        /// </summary>
        public virtual void OptimalReferral(IStateResults stateResults, IModule module) { }
        public virtual void OptimalSpecify(IStateResults stateResults, IModule module) { }
        public virtual void ActualReferral(IStateResults stateResults, IModule module) { }
        public virtual void ActualSpecify(IStateResults stateResults, IModule module) { }
        public virtual void ReasonDiff(IStateResults stateResults, IModule module) { }
        public virtual void ReferralStatus(IStateResults stateResults, IModule module) { }
        /// <summary>
        /// CompletionDate, OCANType, ConsumerID and AssessmentID close the virtual run. A subclass
        /// that overrides none of them still compiles, and these calls then have no effect.
        /// </summary>
        public virtual void CompletionDate(IStateResults stateResults, IModule module) { }
        public virtual void OCANType(IStateResults stateResults, IModule module) { }
        public virtual void ConsumerID(IStateResults stateResults, IModule module) { }
        public virtual void AssessmentID(IStateResults stateResults, IModule module) { }
        /// <summary>
        /// OCANVersion starts the second abstract run, which lasts to the end of the class. Every
        /// concrete subclass must implement these members even if it keeps all the earlier virtual
        /// defaults.
        /// </summary>
        public abstract void OCANVersion(IStateResults stateResults, IModule module);
        public abstract void SchemaVersion(IStateResults stateResults, IModule module);
        /// <summary>
        /// AssessmentRevisionNumber, FileId and Timestamp are abstract like OCANVersion and
        /// SchemaVersion. Each needs its own body in every subclass.
        /// </summary>
        public abstract void AssessmentRevisionNumber(IStateResults stateResults, IModule module);
        public abstract void FileId(IStateResults stateResults, IModule module);
        public abstract void Timestamp(IStateResults stateResults, IModule module);
        /// <summary>
        /// AssessmentStatus is abstract and independent of the CompletionDate default above. A rule
        /// joining the two must be written inside a subclass that also overrides CompletionDate or
        /// reads that field itself.
        /// </summary>
        public abstract void AssessmentStatus(IStateResults stateResults, IModule module);
        /// <summary>
        /// IARViewingConsent and the OCAN_IAR_ members after it are all abstract. Any rule that
        /// makes the consent dates or times depend on the consent field has to read both inside one
        /// implementation.
        /// </summary>
        public abstract void IARViewingConsent(IStateResults stateResults, IModule module);
        public abstract void OCAN_IAR_DateEffected(IStateResults stateResults, IModule module);
        /// <summary>
        /// The consent date and consent time are separate members, as are the information-entered
        /// date and time below. Combining a date with its time for a check happens only if a
        /// subclass does it.
        /// </summary>
        public abstract void OCAN_IAR_DateConsentGiven(IStateResults stateResults, IModule module);
        public abstract void OCAN_IAR_TimeConsentGiven(IStateResults stateResults, IModule module);
        public abstract void OCAN_IAR_WhoObtainedConsent(IStateResults stateResults, IModule module);
        public abstract void OCAN_IAR_DateInformationEnter(IStateResults stateResults, IModule module);
        /// <summary>
        /// OCAN_IAR_TimeInformationEnter is the last member. Members added after it join the
        /// abstract run only if declared abstract; declaring them virtual with an empty body
        /// instead leaves existing subclasses compiling unchanged.
        /// </summary>
        public abstract void OCAN_IAR_TimeInformationEnter(IStateResults stateResults, IModule module);
        
        #endregion
    }
}
