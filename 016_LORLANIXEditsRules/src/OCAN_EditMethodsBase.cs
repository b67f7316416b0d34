using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess.Cache.LookUps;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// Abstract base for the assessment's edit rules. A concrete rule set must override every
    /// abstract method below, or it will not compile. Adding a method here breaks every existing
    /// subclass until each one supplies an override.
    /// </summary>
    public abstract class OCAN_EditMethodsBase
    {
        /// <summary>
        /// Every rule shares one signature. It takes the message list to write to and the module
        /// holding the data, and returns void. A rule can only report its outcome through the
        /// messages it adds.
        /// </summary>
        public abstract void DQE_EC1(IMessages messages, IModule module);
        public abstract void DQE_EC2(IMessages messages, IModule module);
        public abstract void DQE_EC5(IMessages messages, IModule module);
        public abstract void DQE_EC6(IMessages messages, IModule module);
        /// <summary>
        /// Name-only members such as StartDate and OrgNameOther have no suffix to tell what kind of
        /// check they perform. Their meaning lives only in the overriding class.
        /// </summary>
        public abstract void StartDate(IMessages messages, IModule module);
        public abstract void LeadComplete_ValidValue(IMessages messages, IModule module);
        public abstract void ReasonChangeOCAN_Length(IMessages messages, IModule module);
        public abstract void ReasonOCAN_ValidValue(IMessages messages, IModule module);
        public abstract void ReasonChangeOCAN_SignificantChange(IMessages messages, IModule module);
        public abstract void SelfAssessComplete_ValidValue(IMessages messages, IModule module);
        /// <summary>
        /// From here on, most names pair a field with a suffix naming the kind of check. Overrides
        /// with the same suffix are expected to behave alike across fields.
        /// </summary>
        public abstract void SelfAssessIncompleteReason_SelfAssessmentCompleted(IMessages messages, IModule module);
        public abstract void SelfAssessIncompleteReason_ValidValue(IMessages messages, IModule module);
        public abstract void SelfAssessOther_OTH(IMessages messages, IModule module);
        /// <summary>
        /// SelfAssessOther_Length and SelfAssessmentOther_Length are two distinct abstract members.
        /// Both must be overridden, even where the bodies match.
        /// </summary>
        public abstract void SelfAssessOther_Length(IMessages messages, IModule module);
        public abstract void SelfAssessmentOther_Length(IMessages messages, IModule module);
        public abstract void FirstName_Length(IMessages messages, IModule module);
        public abstract void MiddleName_Length(IMessages messages, IModule module);
        public abstract void LastName_Length(IMessages messages, IModule module);
        public abstract void PreferredName_Length(IMessages messages, IModule module);
        public abstract void AddressLine1_Length(IMessages messages, IModule module);
        public abstract void AddressLine2_Length(IMessages messages, IModule module);
        public abstract void City_Length(IMessages messages, IModule module);
        public abstract void Province_ValidValues(IMessages messages, IModule module);
        /// <summary>
        /// Postal code, phone and extension fields each come with a format or IsNumeric rule beside
        /// a _Length rule. Length and content are checked by separate overrides.
        /// </summary>
        public abstract void PostalCode_ValidFormat(IMessages messages, IModule module);
        public abstract void PostalCode_Length(IMessages messages, IModule module);
        public abstract void ConsumerPhoneNumber_Length(IMessages messages, IModule module);
        public abstract void ConsumerPhoneNumber_IsNumeric(IMessages messages, IModule module);
        public abstract void ConsumerPhoneNumberExt_Length(IMessages messages, IModule module);
        public abstract void ConsumerPhoneNumberExt_IsNumeric(IMessages messages, IModule module);
        public abstract void Email_Length(IMessages messages, IModule module);
        public abstract void BirthDate_Length(IMessages messages, IModule module);
        public abstract void BirthDate_IsValidDate(IMessages messages, IModule module);
        /// <summary>
        /// The birth date has several entries: length, valid date, estimate, and three
        /// BirthdateIsEstimated checks. Each entry looks at one condition, and none of them
        /// replaces another.
        /// </summary>
        public abstract void BirthDate_IsEstimate(IMessages messages, IModule module);
        public abstract void BirthdateIsEstimated_IsValid(IMessages messages, IModule module);
        public abstract void BirthdateIsEstimated_IsUnknown(IMessages messages, IModule module);
        public abstract void BirthdateIsEstimated_DateOfBirthNotEntered(IMessages messages, IModule module);
        public abstract void HealthCardNumber_Length(IMessages messages, IModule module);
        public abstract void HCNVersion_Length(IMessages messages, IModule module);
        public abstract void HCNProvince_ValidValues(IMessages messages, IModule module);
        public abstract void HCNProvince_IssuingTerritory(IMessages messages, IModule module);
        public abstract void RecipientLocation_ValidValues(IMessages messages, IModule module);
        public abstract void ResideLHIN_ValidValue(IMessages messages, IModule module);
        public abstract void Gender_ValidValue(IMessages messages, IModule module);
        public abstract void GenderOther_Required(IMessages messages, IModule module);
        public abstract void GenderOther_Length(IMessages messages, IModule module);
        public abstract void MaritalStatus_ValidValue(IMessages messages, IModule module);
        public abstract void OCANLead_ValidValue(IMessages messages, IModule module);
        /// <summary>
        /// _AtLeastOne and _AtLeastOneIsYes members check a group of answers together rather than
        /// one field. Overrides must read the whole group from the module.
        /// </summary>
        public abstract void OCANLead_AtLeastOneIsYes(IMessages messages, IModule module);
        public abstract void StaffWorkerName_Length(IMessages messages, IModule module);
        public abstract void StaffWorkerPhone_Length(IMessages messages, IModule module);
        public abstract void StaffWorkerPhoneNumber_IsNumeric(IMessages messages, IModule module);
        public abstract void StaffWorkerPhoneNumberExt_Length(IMessages messages, IModule module);
        public abstract void StaffWorkerPhoneNumberExt_IsNumeric(IMessages messages, IModule module);
        public abstract void OrgLHIN_ValidValue(IMessages messages, IModule module);
        public abstract void OrgName_Length(IMessages messages, IModule module);
        public abstract void OrgName_ValidValue(IMessages messages, IModule module);
        public abstract void OrgNameOther(IMessages messages, IModule module);
        public abstract void OrgNumber_Length(IMessages messages, IModule module);
        public abstract void OrgNumber_ValidValue(IMessages messages, IModule module);
        public abstract void OrgNumberOther_Length(IMessages messages, IModule module);
        public abstract void OrgNumberOther_ValidValue(IMessages messages, IModule module);
        /// <summary>
        /// OrgNumberOther gets three rules: length, valid value and blank. The blank case is its
        /// own member, apart from the length check.
        /// </summary>
        public abstract void OrgNumberOther_Blank(IMessages messages, IModule module);
        public abstract void ProgramName_Length(IMessages messages, IModule module);
        public abstract void ProgramName_AtLeastOne(IMessages messages, IModule module);
        public abstract void ProgramName_ValidValue(IMessages messages, IModule module);
        public abstract void ProgramNameOther_Length(IMessages messages, IModule module);
        public abstract void ProgramNameOther_Other(IMessages messages, IModule module);
        public abstract void ProgramNumber_Length(IMessages messages, IModule module);
        public abstract void ProgramNumber_AtLeastOne(IMessages messages, IModule module);
        public abstract void ProgramNumber_ValidValue(IMessages messages, IModule module);
        public abstract void ProgramNumberOther_Length(IMessages messages, IModule module);
        public abstract void ProgramNumberOther_Other(IMessages messages, IModule module);
        public abstract void FuncCentreName_AtLeastOne(IMessages messages, IModule module);
        public abstract void FuncCentreName_ValidValue(IMessages messages, IModule module);
        public abstract void FuncCentreNameOther_Length(IMessages messages, IModule module);
        public abstract void FuncCentreNameOther_Other(IMessages messages, IModule module);
        public abstract void FuncCentreNumber_ValidValue(IMessages messages, IModule module);
        public abstract void FuncCentreNumberOther_Length(IMessages messages, IModule module);
        public abstract void FuncCentreNumberOther_Other(IMessages messages, IModule module);
        public abstract void SubFunction_Length(IMessages messages, IModule module);
        /// <summary>
        /// SubFunction_Hidden has a different suffix from the length rule above it. The two are
        /// separate overrides.
        /// </summary>
        public abstract void SubFunction_Hidden(IMessages messages, IModule module);
        public abstract void ServiceDeliveryLHIN_ValidValue(IMessages messages, IModule module);
        public abstract void ServiceDeliveryLHIN_AtLeastOne(IMessages messages, IModule module);
        public abstract void ReferralSource_ValidValue(IMessages messages, IModule module);
        public abstract void ReferralSourceOther_Length(IMessages messages, IModule module);
        public abstract void ReferralSourceOther_Other(IMessages messages, IModule module);
        public abstract void RequestServiceDate_Length(IMessages messages, IModule module);
        public abstract void RequestServiceDate_ValidValue(IMessages messages, IModule module);
        public abstract void ServiceDecisionDate_Length(IMessages messages, IModule module);
        public abstract void ServiceDecisionDate_ValidValue(IMessages messages, IModule module);
        public abstract void Accepted_ValidValue(IMessages messages, IModule module);
        public abstract void ServiceInitiationDate_Length(IMessages messages, IModule module);
        public abstract void ServiceInitiationDate_ValidValue(IMessages messages, IModule module);
        public abstract void ExitDate_Length(IMessages messages, IModule module);
        public abstract void ExitDate_ValidValue(IMessages messages, IModule module);
        public abstract void ExitDisposition_ValidValue(IMessages messages, IModule module);
        public abstract void ExitDisposition_Required(IMessages messages, IModule module);
        public abstract void FamilyDoctor_ValidValue(IMessages messages, IModule module);
        public abstract void DoctorFullName_Length(IMessages messages, IModule module);
        public abstract void DoctorAddressLine1_Length(IMessages messages, IModule module);
        public abstract void DoctorAddressLine2_Length(IMessages messages, IModule module);
        public abstract void DoctorCity_Length(IMessages messages, IModule module);
        public abstract void DoctorProvince_ValidValue(IMessages messages, IModule module);
        public abstract void DoctorPostalCode_ValidFormat(IMessages messages, IModule module);
        public abstract void DoctorPostalCode_Length(IMessages messages, IModule module);
        public abstract void DoctorPhoneNumber_Length(IMessages messages, IModule module);
        public abstract void DoctorPhoneNumber_IsNumeric(IMessages messages, IModule module);
        public abstract void DoctorPhoneNumberExt_Length(IMessages messages, IModule module);
        public abstract void DoctorPhoneNumberExt_IsNumeric(IMessages messages, IModule module);
        public abstract void DoctorEmail_Length(IMessages messages, IModule module);
        public abstract void DoctorLastSeen_ValidValue(IMessages messages, IModule module);
        public abstract void Psychiatrist_ValidValue(IMessages messages, IModule module);
        public abstract void PsychiatristFullName_Length(IMessages messages, IModule module);
        public abstract void PsychiatristAddressLine1_Length(IMessages messages, IModule module);
        /// <summary>
        /// PsychiatristAddressLine2 has no suffix, unlike the matching line for the doctor and the
        /// other contacts. The member still has to be overridden under this exact name.
        /// </summary>
        public abstract void PsychiatristAddressLine2(IMessages messages, IModule module);
        public abstract void PsychiatristCity_Length(IMessages messages, IModule module);
        public abstract void PsychiatristProvince_ValidValue(IMessages messages, IModule module);
        public abstract void PsychiatristPostalCode_ValidFormat(IMessages messages, IModule module);
        public abstract void PsychiatristPostalCode_Length(IMessages messages, IModule module);
        public abstract void PsychiatristPhoneNumber_Length(IMessages messages, IModule module);
        public abstract void PsychiatristPhoneNumber_IsNumeric(IMessages messages, IModule module);
        public abstract void PsychiatristPhoneNumberExt_Length(IMessages messages, IModule module);
        public abstract void PsychiatristPhoneNumberExt_IsNumeric(IMessages messages, IModule module);
        public abstract void PsychiatristEmail_Length(IMessages messages, IModule module);
        public abstract void PsychiatristLastSeen_ValidValue(IMessages messages, IModule module);
        public abstract void OtherContact_ValidValue(IMessages messages, IModule module);
        public abstract void OtherContact_NoOtherValue(IMessages messages, IModule module);
        public abstract void OtherContactType_ValidValue(IMessages messages, IModule module);
        public abstract void OtherContactType_IsRequired(IMessages messages, IModule module);
        public abstract void OtherContactFullName_Length(IMessages messages, IModule module);
        public abstract void OtherContactFullName_FullName(IMessages messages, IModule module);
        public abstract void OtherContactAddressLine1_Length(IMessages messages, IModule module);
        public abstract void OtherContactAddressLine2_Length(IMessages messages, IModule module);
        public abstract void OtherContactCity_Length(IMessages messages, IModule module);
        public abstract void OtherContactProvince_ValidValue(IMessages messages, IModule module);
        public abstract void OtherContactPostalCode_ValidFormat(IMessages messages, IModule module);
        public abstract void OtherContactPostalCode_Length(IMessages messages, IModule module);
        public abstract void OtherContactPhoneNumber_Length(IMessages messages, IModule module);
        public abstract void OtherContactPhoneNumber_IsNumeric(IMessages messages, IModule module);
        public abstract void OtherContactPhoneNumberExt_Length(IMessages messages, IModule module);
        public abstract void OtherContactPhoneNumberExt_IsNumeric(IMessages messages, IModule module);
        /// <summary>
        /// OtherContactEmai_Lengthl is the exact member name that overrides and callers must use. A
        /// differently spelled override will not compile as an override of it.
        /// </summary>
        public abstract void OtherContactEmai_Lengthl(IMessages messages, IModule module);
        public abstract void OtherContactLastSeen_ValidValue(IMessages messages, IModule module);
        public abstract void OtherAgencyContact_ValidValue(IMessages messages, IModule module);
        public abstract void OtherAgencyContact_NoOtherValue(IMessages messages, IModule module);
        public abstract void OtherAgencyFullName_Length(IMessages messages, IModule module);
        public abstract void OtherAgencyFullName_FullName(IMessages messages, IModule module);
        public abstract void OtherAgencyAddressLine1_Length(IMessages messages, IModule module);
        public abstract void OtherAgencyAddressLine2_Length(IMessages messages, IModule module);
        public abstract void OtherAgencyCity_Length(IMessages messages, IModule module);
        public abstract void OtherAgencyProvince_ValidValue(IMessages messages, IModule module);
        public abstract void OtherAgencyPostalCode_ValidFormat(IMessages messages, IModule module);
        public abstract void OtherAgencyPostalCode_Length(IMessages messages, IModule module);
        public abstract void OtherAgencyPhoneNumber_Length(IMessages messages, IModule module);
        public abstract void OtherAgencyPhoneNumber_IsNumeric(IMessages messages, IModule module);
        public abstract void OtherAgencyPhoneNumberExt_Length(IMessages messages, IModule module);
        public abstract void OtherAgencyPhoneNumberExt_IsNumeric(IMessages messages, IModule module);
        public abstract void OtherAgencyEmail_Length(IMessages messages, IModule module);
        public abstract void OtherAgencyLastSeen_ValidValue(IMessages messages, IModule module);
        public abstract void PACare_ValidValue(IMessages messages, IModule module);
        public abstract void PACareName_Length(IMessages messages, IModule module);
        /// <summary>
        /// Members ending in _PACareIsYes, _PAPropertyIsYes, _GuardianIsYes and _HospitalizedIsYes
        /// tie one field to the answer of another. An override needs both values from the module.
        /// </summary>
        public abstract void PACareName_PACareIsYes(IMessages messages, IModule module);
        public abstract void PACareAddress_Length(IMessages messages, IModule module);
        public abstract void PACareAddress_PACareIsYes(IMessages messages, IModule module);
        public abstract void PACarePhone_Length(IMessages messages, IModule module);
        public abstract void PACarePhone_IsNumeric(IMessages messages, IModule module);
        /// <summary>
        /// The PACare and PAProperty blocks list their extension checks under different names from
        /// the guardian block. Match each name exactly when overriding.
        /// </summary>
        public abstract void PACarePhoneExtension_IsNumeric(IMessages messages, IModule module);
        public abstract void PACarePhone_PACareIsYes(IMessages messages, IModule module);
        public abstract void PACareExt_Length(IMessages messages, IModule module);
        public abstract void PAProperty_ValidValue(IMessages messages, IModule module);
        public abstract void PAPropertyName_Length(IMessages messages, IModule module);
        public abstract void PAPropertyName_PAPropertyIsYes(IMessages messages, IModule module);
        public abstract void PAPropertyAddress_Length(IMessages messages, IModule module);
        public abstract void PAPropertyAddress_PAPropertyIsYes(IMessages messages, IModule module);
        public abstract void PAPropertyPhone_Length(IMessages messages, IModule module);
        public abstract void PAPropertyPhone_PAPropertyIsYes(IMessages messages, IModule module);
        public abstract void PAPropertyExt_Length(IMessages messages, IModule module);
        public abstract void PAPropertyPhone_IsNumeric(IMessages messages, IModule module);
        public abstract void PAPropertyPhoneExtension_IsNumeric(IMessages messages, IModule module);
        public abstract void Guardian_ValidValue(IMessages messages, IModule module);
        public abstract void GuardianName_GuardianIsYes(IMessages messages, IModule module);
        public abstract void GuardianName_Length(IMessages messages, IModule module);
        public abstract void GuardianAddress_Length(IMessages messages, IModule module);
        public abstract void GuardianAddress_GuardianIsYes(IMessages messages, IModule module);
        public abstract void GuardianPhone_Length(IMessages messages, IModule module);
        public abstract void GuardianPhone_IsNumeric(IMessages messages, IModule module);
        public abstract void GuardianPhone_GuardianIsYes(IMessages messages, IModule module);
        public abstract void GuardianExt_Length(IMessages messages, IModule module);
        public abstract void GuardianExt_IsNumeric(IMessages messages, IModule module);
        public abstract void FinanceProperty_ValidValue(IMessages messages, IModule module);
        public abstract void TreatmentDecisions_ValidValue(IMessages messages, IModule module);
        public abstract void AgeOnsetNumber_Length(IMessages messages, IModule module);
        public abstract void AgeOnsetNumber_IsNumeric(IMessages messages, IModule module);
        public abstract void AgeOnset_ValidValue(IMessages messages, IModule module);
        public abstract void AgeHospNumber_Length(IMessages messages, IModule module);
        public abstract void AgeHospNumber_IsNumeric(IMessages messages, IModule module);
        public abstract void AgeHosp_ValidValue(IMessages messages, IModule module);
        public abstract void RecentEnterDate_Length(IMessages messages, IModule module);
        public abstract void RecentEnterDate_IsDate(IMessages messages, IModule module);
        public abstract void RecentEnter_ValidValue(IMessages messages, IModule module);
        public abstract void EthnicGroup_ValidValue(IMessages messages, IModule module);
        public abstract void EthnicGroupOther_Length(IMessages messages, IModule module);
        public abstract void EthnicGroupOther_Other(IMessages messages, IModule module);
        public abstract void CitizenshipStatus_ValidValue(IMessages messages, IModule module);
        public abstract void BornCanada_ValidValue(IMessages messages, IModule module);
        public abstract void ArriveCanada_Length(IMessages messages, IModule module);
        public abstract void ArriveCanada_IsNumeric(IMessages messages, IModule module);
        public abstract void ArriveCanada_IsBornCanadaNo(IMessages messages, IModule module);
        /// <summary>
        /// The Immigration group opens with a rule over None, UNK and CDA together. Then comes one
        /// _ValidValue rule per option, then a parent-child rule across the options.
        /// </summary>
        public abstract void Immigration_None_UNK_CDA(IMessages messages, IModule module);
        public abstract void Immigration_None_ValidValue(IMessages messages, IModule module);
        public abstract void Immigration_CDA_ValidValue(IMessages messages, IModule module);
        public abstract void Immigration_UNK_ValidValue(IMessages messages, IModule module);
        public abstract void Immigration_I1_ValidValue(IMessages messages, IModule module);
        public abstract void Immigration_I2_ValidValue(IMessages messages, IModule module);
        public abstract void Immigration_I3_ValidValue(IMessages messages, IModule module);
        public abstract void Immigration_I4_ValidValue(IMessages messages, IModule module);
        public abstract void Immigration_EWIT_ValidValue(IMessages messages, IModule module);
        public abstract void Immigration_I8_ValidValue(IMessages messages, IModule module);
        public abstract void Immigration_I6_ValidValue(IMessages messages, IModule module);
        public abstract void Immigration_OTH_ValidValue(IMessages messages, IModule module);
        /// <summary>
        /// Immigration_ParentChildHeiarchy is spelled this way in the member name. Overrides must
        /// repeat the spelling exactly.
        /// </summary>
        public abstract void Immigration_ParentChildHeiarchy(IMessages messages, IModule module);
        public abstract void ImmigrationIssueOther_Length(IMessages messages, IModule module);
        public abstract void ImmigrationIssueOther_IsRequired(IMessages messages, IModule module);
        public abstract void ImmigrationExperience_Length(IMessages messages, IModule module);
        /// <summary>
        /// The Discrimination, Living, LegalIssues, LegalStatus, Disability and Medical groups
        /// follow the same pattern. One combined rule covers the UNK and CDA style options,
        /// followed by one rule per option.
        /// </summary>
        public abstract void Discrimination_UNK_CDA(IMessages messages, IModule module);
        public abstract void Discrimination_UNK_ValidValue(IMessages messages, IModule module);
        public abstract void Discrimination_CDA_ValidValue(IMessages messages, IModule module);
        public abstract void Discrimination_Disability_ValidValue(IMessages messages, IModule module);
        public abstract void Discrimination_Ethnicity_ValidValue(IMessages messages, IModule module);
        public abstract void Discrimination_Gender_ValidValue(IMessages messages, IModule module);
        public abstract void Discrimination_Immigration_ValidValue(IMessages messages, IModule module);
        public abstract void Discrimination_MentalIll_ValidValue(IMessages messages, IModule module);
        public abstract void Discrimination_Race_ValidValue(IMessages messages, IModule module);
        public abstract void Discrimination_Religion_ValidValue(IMessages messages, IModule module);
        public abstract void Discrimination_SexOrient_ValidValue(IMessages messages, IModule module);
        public abstract void Discrimination_Other_ValidValue(IMessages messages, IModule module);
        public abstract void ExpDiscriminationOther_Length(IMessages messages, IModule module);
        public abstract void ExpDiscriminationOther_Other(IMessages messages, IModule module);
        public abstract void ComfortLanguage_ValidValue(IMessages messages, IModule module);
        public abstract void ComfortLanguageOther_Length(IMessages messages, IModule module);
        public abstract void ComfortLanguageOther_Other(IMessages messages, IModule module);
        public abstract void ServiceLanguage_ValidValue(IMessages messages, IModule module);
        public abstract void ServiceLanguageOther_Length(IMessages messages, IModule module);
        public abstract void ServiceLanguageOther_Other(IMessages messages, IModule module);
        public abstract void MotherTongue_ValidValue(IMessages messages, IModule module);
        public abstract void MotherTongueOther_Length(IMessages messages, IModule module);
        public abstract void MotherTongueOther_Other(IMessages messages, IModule module);
        public abstract void OfficialLanguage_ValidValue(IMessages messages, IModule module);
        /// <summary>
        /// LegalIssues has both a None_CDA_UNK rule and an AtLeastOneSelected rule. These are two
        /// separate checks over the same group.
        /// </summary>
        public abstract void LegalIssues_None_CDA_UNK(IMessages messages, IModule module);
        public abstract void LegalIssues_AtLeastOneSelected(IMessages messages, IModule module);
        public abstract void LegalIssues_None_ValidValue(IMessages messages, IModule module);
        public abstract void LegalIssues_CDA_ValidValue(IMessages messages, IModule module);
        public abstract void LegalIssues_UNK_ValidValue(IMessages messages, IModule module);
        public abstract void LegalIssues_Civil_ValidValue(IMessages messages, IModule module);
        public abstract void LegalIssues_Criminal_ValidValue(IMessages messages, IModule module);
        public abstract void LegalIssuesComment_Length(IMessages messages, IModule module);
        public abstract void LegalStatus_UNK_CDA(IMessages messages, IModule module);
        public abstract void LegalStatus_AtLeastOne(IMessages messages, IModule module);
        public abstract void LegalStatus_CDA_ValidValue(IMessages messages, IModule module);
        public abstract void LegalStatus_UNK_ValidValue(IMessages messages, IModule module);
        /// <summary>
        /// LegalStatus options L01 to L22 each have their own member. A new code needs both a new
        /// abstract member and an override in every rule set.
        /// </summary>
        public abstract void LegalStatus_L01_ValidValue(IMessages messages, IModule module);
        public abstract void LegalStatus_L02_ValidValue(IMessages messages, IModule module);
        public abstract void LegalStatus_L03_ValidValue(IMessages messages, IModule module);
        public abstract void LegalStatus_L04_ValidValue(IMessages messages, IModule module);
        public abstract void LegalStatus_L05_ValidValue(IMessages messages, IModule module);
        public abstract void LegalStatus_L06_ValidValue(IMessages messages, IModule module);
        public abstract void LegalStatus_L07_ValidValue(IMessages messages, IModule module);
        public abstract void LegalStatus_L08_ValidValue(IMessages messages, IModule module);
        public abstract void LegalStatus_L09_ValidValue(IMessages messages, IModule module);
        public abstract void LegalStatus_L10_ValidValue(IMessages messages, IModule module);
        public abstract void LegalStatus_L11_ValidValue(IMessages messages, IModule module);
        public abstract void LegalStatus_L12_ValidValue(IMessages messages, IModule module);
        public abstract void LegalStatus_L13_ValidValue(IMessages messages, IModule module);
        public abstract void LegalStatus_L14_ValidValue(IMessages messages, IModule module);
        public abstract void LegalStatus_L15_ValidValue(IMessages messages, IModule module);
        public abstract void LegalStatus_L16_ValidValue(IMessages messages, IModule module);
        public abstract void LegalStatus_L17_ValidValue(IMessages messages, IModule module);
        public abstract void LegalStatus_L18_ValidValue(IMessages messages, IModule module);
        public abstract void LegalStatus_L19_ValidValue(IMessages messages, IModule module);
        public abstract void LegalStatus_L20_ValidValue(IMessages messages, IModule module);
        public abstract void LegalStatus_L21_ValidValue(IMessages messages, IModule module);
        public abstract void LegalStatus_L22_ValidValue(IMessages messages, IModule module);
        public abstract void GeneralComment_Length(IMessages messages, IModule module);
        public abstract void Accommodation_ValidValue(IMessages messages, IModule module);
        public abstract void AccommodationHelpFriends_ValidValue(IMessages messages, IModule module);
        /// <summary>
        /// For each need domain, the three Help questions get a _ValidValue rule and an _Is1Or2
        /// rule. The _Is1Or2 members read a value from outside their own field, so they depend on
        /// more than one value in the module.
        /// </summary>
        public abstract void AccommodationHelpFriends_Is1Or2(IMessages messages, IModule module);
        public abstract void AccommodationHelpReceiveService_ValidValue(IMessages messages, IModule module);
        public abstract void AccommodationHelpReceiveService_Is1Or2(IMessages messages, IModule module);
        public abstract void AccommodationHelpNeedService_ValidValue(IMessages messages, IModule module);
        public abstract void AccommodationHelpNeedService_Is1Or2(IMessages messages, IModule module);
        public abstract void AccommodationComments_Length(IMessages messages, IModule module);
        public abstract void AccommodationActions_Length(IMessages messages, IModule module);
        public abstract void AccommodationByWhom_Length(IMessages messages, IModule module);
        public abstract void AccommodationReviewDate_ValidValue(IMessages messages, IModule module);
        public abstract void WhereLive_ValidValue(IMessages messages, IModule module);
        public abstract void WhereLiveOther_Length(IMessages messages, IModule module);
        public abstract void WhereLiveOther_Other(IMessages messages, IModule module);
        public abstract void AccommodationReceiveSupport_ValidValue(IMessages messages, IModule module);
        /// <summary>
        /// AccommodationReceiveSupport_SupervisedFacility links the support answer to the
        /// where-live answer. Its override needs both values.
        /// </summary>
        public abstract void AccommodationReceiveSupport_SupervisedFacility(IMessages messages, IModule module);
        public abstract void Living_UNK_CDA(IMessages messages, IModule module);
        public abstract void Living_CDA_ValidValue(IMessages messages, IModule module);
        public abstract void Living_UNK_ValidValue(IMessages messages, IModule module);
        public abstract void Living_OnOwn_ValidValue(IMessages messages, IModule module);
        public abstract void Living_Spouse_ValidValue(IMessages messages, IModule module);
        public abstract void Living_Children_ValidValue(IMessages messages, IModule module);
        public abstract void Living_Parents_ValidValue(IMessages messages, IModule module);
        public abstract void Living_Relatives_ValidValue(IMessages messages, IModule module);
        public abstract void Living_NonRelatives_ValidValue(IMessages messages, IModule module);
        public abstract void Living_Other_ValidValue(IMessages messages, IModule module);
        public abstract void LiveWithAnyoneOther_Length(IMessages messages, IModule module);
        public abstract void LiveWithAnyoneOther_Other(IMessages messages, IModule module);
        public abstract void Food_ValidValue(IMessages messages, IModule module);
        public abstract void FoodHelpFriends_ValidValue(IMessages messages, IModule module);
        public abstract void FoodHelpReceiveService_ValidValue(IMessages messages, IModule module);
        public abstract void FoodHelpNeedService_ValidValue(IMessages messages, IModule module);
        public abstract void FoodHelpFriends_Is1Or2(IMessages messages, IModule module);
        public abstract void FoodHelpReceiveService_Is1Or2(IMessages messages, IModule module);
        public abstract void FoodHelpNeedService_Is1Or2(IMessages messages, IModule module);
        public abstract void FoodComments_Length(IMessages messages, IModule module);
        public abstract void FoodActions_Length(IMessages messages, IModule module);
        public abstract void FoodByWhom_Length(IMessages messages, IModule module);
        public abstract void FoodReviewDate_ValidValue(IMessages messages, IModule module);
        public abstract void Home_ValidValue(IMessages messages, IModule module);
        public abstract void HomeHelpFriends_ValidValue(IMessages messages, IModule module);
        public abstract void HomeHelpReceiveService_ValidValue(IMessages messages, IModule module);
        public abstract void HomeHelpNeedService_ValidValue(IMessages messages, IModule module);
        public abstract void HomeHelpFriends_Is1Or2(IMessages messages, IModule module);
        public abstract void HomeHelpReceiveService_Is1Or2(IMessages messages, IModule module);
        public abstract void HomeHelpNeedService_Is1Or2(IMessages messages, IModule module);
        public abstract void HomeComments_Length(IMessages messages, IModule module);
        public abstract void HomeActions_Length(IMessages messages, IModule module);
        public abstract void HomeByWhom_Length(IMessages messages, IModule module);
        public abstract void HomeReviewDate_ValidValue(IMessages messages, IModule module);
        public abstract void SelfCare_ValidValue(IMessages messages, IModule module);
        public abstract void SelfCareHelpFriends_ValidValue(IMessages messages, IModule module);
        public abstract void SelfCareHelpReceiveService_ValidValue(IMessages messages, IModule module);
        public abstract void SelfCareHelpNeedService_ValidValue(IMessages messages, IModule module);
        public abstract void SelfCareHelpFriends_Is1Or2(IMessages messages, IModule module);
        public abstract void SelfCareHelpReceiveService_Is1Or2(IMessages messages, IModule module);
        public abstract void SelfCareHelpNeedService_Is1Or2(IMessages messages, IModule module);
        public abstract void SelfCareComments_Length(IMessages messages, IModule module);
        public abstract void SelfCareActions_Length(IMessages messages, IModule module);
        public abstract void SelfCareByWhom_Length(IMessages messages, IModule module);
        public abstract void SelfCareReviewDate_ValidValue(IMessages messages, IModule module);
        public abstract void DaytimeActivities_ValidValue(IMessages messages, IModule module);
        public abstract void DaytimeHelpFriends_ValidValue(IMessages messages, IModule module);
        public abstract void DaytimeHelpReceiveService_ValidValue(IMessages messages, IModule module);
        public abstract void DaytimeHelpNeedService_ValidValue(IMessages messages, IModule module);
        public abstract void DaytimeHelpFriends_Is1Or2(IMessages messages, IModule module);
        public abstract void DaytimeHelpReceiveService_Is1Or2(IMessages messages, IModule module);
        public abstract void DaytimeHelpNeedService_Is1Or2(IMessages messages, IModule module);
        public abstract void DaytimeComments_Length(IMessages messages, IModule module);
        public abstract void DaytimeActions_Length(IMessages messages, IModule module);
        public abstract void DaytimeByWhom_Length(IMessages messages, IModule module);
        public abstract void DaytimeReviewDate_ValidValue(IMessages messages, IModule module);
        public abstract void EmploymentStatus_ValidValue(IMessages messages, IModule module);
        public abstract void School_ValidValue(IMessages messages, IModule module);
        public abstract void SchoolOther_Length(IMessages messages, IModule module);
        public abstract void SchoolOther_Other(IMessages messages, IModule module);
        /// <summary>
        /// Barriers_CDA_NoOtherValue covers the whole barrier set, while the rules after it cover
        /// one option each. Both kinds run separately.
        /// </summary>
        public abstract void Barriers_CDA_NoOtherValue(IMessages messages, IModule module);
        public abstract void Barriers_CDA_ValidValue(IMessages messages, IModule module);
        public abstract void Barriers_ADD_ValidValue(IMessages messages, IModule module);
        public abstract void Barriers_CAB_ValidValue(IMessages messages, IModule module);
        public abstract void Barriers_CON_ValidValue(IMessages messages, IModule module);
        public abstract void Barriers_CTM_ValidValue(IMessages messages, IModule module);
        public abstract void Barriers_DIS_ValidValue(IMessages messages, IModule module);
        public abstract void Barriers_FOC_ValidValue(IMessages messages, IModule module);
        public abstract void Barriers_FFT_ValidValue(IMessages messages, IModule module);
        public abstract void Barriers_LOR_ValidValue(IMessages messages, IModule module);
        public abstract void Barriers_LGC_ValidValue(IMessages messages, IModule module);
        public abstract void Barriers_LIT_ValidValue(IMessages messages, IModule module);
        public abstract void Barriers_MSE_ValidValue(IMessages messages, IModule module);
        public abstract void Barriers_PHY_ValidValue(IMessages messages, IModule module);
        public abstract void Barriers_PCO_ValidValue(IMessages messages, IModule module);
        public abstract void Barriers_STG_ValidValue(IMessages messages, IModule module);
        public abstract void Barriers_SYM_ValidValue(IMessages messages, IModule module);
        public abstract void Barriers_TRN_ValidValue(IMessages messages, IModule module);
        public abstract void Barriers_OTH_ValidValue(IMessages messages, IModule module);
        public abstract void BarriersOther_Length(IMessages messages, IModule module);
        public abstract void BarriersOther_Other(IMessages messages, IModule module);
        public abstract void BarriersComment_Length(IMessages messages, IModule module);
        public abstract void PhysicalHealth_ValidValue(IMessages messages, IModule module);
        public abstract void PhysicalHealthHelpFriends_ValidValue(IMessages messages, IModule module);
        public abstract void PhysicalHealthHelpReceiveService_ValidValue(IMessages messages, IModule module);
        public abstract void PhysicalHealthHelpNeedService_ValidValue(IMessages messages, IModule module);
        public abstract void PhysicalHealthHelpFriends_Is1Or2(IMessages messages, IModule module);
        public abstract void PhysicalHealthHelpReceiveService_Is1Or2(IMessages messages, IModule module);
        public abstract void PhysicalHealthHelpNeedService_Is1Or2(IMessages messages, IModule module);
        public abstract void PhysicalHealthComments_Length(IMessages messages, IModule module);
        public abstract void PhysicalHealthActions_Length(IMessages messages, IModule module);
        public abstract void PhysicalHealthByWhom_Length(IMessages messages, IModule module);
        public abstract void PhysicalHealthReviewDate_ValidValue(IMessages messages, IModule module);
        /// <summary>
        /// Medical_UNKN_CDA_NoOtherValue uses UNKN, while the per-option rule below uses UNK. Keep
        /// each name as written.
        /// </summary>
        public abstract void Medical_UNKN_CDA_NoOtherValue(IMessages messages, IModule module);
        public abstract void Medical_CDA_ValidValue(IMessages messages, IModule module);
        public abstract void Medical_UNK_ValidValue(IMessages messages, IModule module);
        public abstract void Medical_ABI_ValidValue(IMessages messages, IModule module);
        public abstract void Medical_Alzheimers_ValidValue(IMessages messages, IModule module);
        public abstract void Medical_Arthritis_ValidValue(IMessages messages, IModule module);
        public abstract void Medical_Autism_ValidValue(IMessages messages, IModule module);
        public abstract void Medical_BreathProb_ValidValue(IMessages messages, IModule module);
        public abstract void Medical_Cancer_ValidValue(IMessages messages, IModule module);
        public abstract void Medical_Cirrhosis_ValidValue(IMessages messages, IModule module);
        public abstract void Medical_CommuDisease_ValidValue(IMessages messages, IModule module);
        public abstract void Medical_Diabetes1_ValidValue(IMessages messages, IModule module);
        public abstract void Medical_Diabetes2_ValidValue(IMessages messages, IModule module);
        public abstract void Medical_Diabetes3_ValidValue(IMessages messages, IModule module);
        public abstract void Medical_DiabetesOth_ValidValue(IMessages messages, IModule module);
        public abstract void Medical_EatingDis_ValidValue(IMessages messages, IModule module);
        public abstract void Medical_Epilepsy_ValidValue(IMessages messages, IModule module);
        public abstract void Medical_HearImp_ValidValue(IMessages messages, IModule module);
        public abstract void Medical_HeartCond_ValidValue(IMessages messages, IModule module);
        public abstract void Medical_HepatitisA_ValidValue(IMessages messages, IModule module);
        public abstract void Medical_HepatitisB_ValidValue(IMessages messages, IModule module);
        public abstract void Medical_HepatitisC_ValidValue(IMessages messages, IModule module);
        public abstract void Medical_HepatitisD_ValidValue(IMessages messages, IModule module);
        public abstract void Medical_HIV_ValidValue(IMessages messages, IModule module);
        public abstract void Medical_HighBlood_ValidValue(IMessages messages, IModule module);
        public abstract void Medical_HighChol_ValidValue(IMessages messages, IModule module);
        public abstract void Medical_IntDisability_ValidValue(IMessages messages, IModule module);
        public abstract void Medical_LowBlood_ValidValue(IMessages messages, IModule module);
        public abstract void Medical_Obesity_ValidValue(IMessages messages, IModule module);
        public abstract void Medical_Osteoporosis_ValidValue(IMessages messages, IModule module);
        public abstract void Medical_Pregnancy_ValidValue(IMessages messages, IModule module);
        public abstract void Medical_Seizure_ValidValue(IMessages messages, IModule module);
        public abstract void Medical_STI_ValidValue(IMessages messages, IModule module);
        public abstract void Medical_SleepProb_ValidValue(IMessages messages, IModule module);
        public abstract void Medical_SkinCond_ValidValue(IMessages messages, IModule module);
        public abstract void Medical_Stroke_ValidValue(IMessages messages, IModule module);
        public abstract void Medical_Thyroid_ValidValue(IMessages messages, IModule module);
        public abstract void Medical_VisionImp_ValidValue(IMessages messages, IModule module);
        public abstract void Medical_OTH_ValidValue(IMessages messages, IModule module);
        /// <summary>
        /// Medical_SpecAutism has its own length and other-text pair, apart from Medical_Other.
        /// Each free-text field has its own pair of members.
        /// </summary>
        public abstract void Medical_SpecAutism_Length(IMessages messages, IModule module);
        public abstract void Medical_SpecAutism_Other(IMessages messages, IModule module);
        public abstract void Medical_Other_Length(IMessages messages, IModule module);
        public abstract void Medical_Other_Other(IMessages messages, IModule module);
        public abstract void Medical_Comments_Length(IMessages messages, IModule module);
        public abstract void Medication_Length(IMessages messages, IModule module);
        public abstract void SourceInformation_ValidValue(IMessages messages, IModule module);
        public abstract void Dosage_Frequency_Route_Length(IMessages messages, IModule module);
        public abstract void TakenAsPrescribed_ValidValue(IMessages messages, IModule module);
        public abstract void MedicationsHelpProvided_ValidValue(IMessages messages, IModule module);
        public abstract void MedicationsHelpNeeded_ValidValue(IMessages messages, IModule module);
        public abstract void MedicationsAddInformation_Length(IMessages messages, IModule module);
        public abstract void PsychoticSymptoms_ValidValue(IMessages messages, IModule module);
        public abstract void PsychoticHelpFriends_ValidValue(IMessages messages, IModule module);
        public abstract void PsychoticHelpReceiveService_ValidValue(IMessages messages, IModule module);
        public abstract void PsychoticHelpNeedService_ValidValue(IMessages messages, IModule module);
        public abstract void PsychoticHelpFriends_Is1Or2(IMessages messages, IModule module);
        public abstract void PsychoticHelpReceiveService_Is1Or2(IMessages messages, IModule module);
        public abstract void PsychoticHelpNeedService_Is1Or2(IMessages messages, IModule module);
        public abstract void PsychoticComments_Length(IMessages messages, IModule module);
        public abstract void PsychoticActions_Length(IMessages messages, IModule module);
        public abstract void PsychoticByWhom_Length(IMessages messages, IModule module);
        public abstract void PsychoticReviewDate_ValidValue(IMessages messages, IModule module);
        public abstract void PsychHospitalMentalHealth_ValidValue(IMessages messages, IModule module);
        public abstract void PsychNumberAdmission_Length(IMessages messages, IModule module);
        public abstract void PsychNumberAdmission_IsNumeric(IMessages messages, IModule module);
        public abstract void PsychNumberAdmission_HospitalizedIsYes(IMessages messages, IModule module);
        public abstract void PsychNumberHospital_Length(IMessages messages, IModule module);
        public abstract void PsychNumberHospital_IsNumeric(IMessages messages, IModule module);
        public abstract void PsychNumberHospital_HospitalizedIsYes(IMessages messages, IModule module);
        public abstract void PsychNumberVisitED_ValidValue(IMessages messages, IModule module);
        public abstract void PsychCommTreatOrder_ValidValue(IMessages messages, IModule module);
        public abstract void PsychAddInformation_Length(IMessages messages, IModule module);
        public abstract void Symptoms_Agitation_ValidValue(IMessages messages, IModule module);
        public abstract void Symptoms_Apathy_ValidValue(IMessages messages, IModule module);
        public abstract void Symptoms_Delusions_ValidValue(IMessages messages, IModule module);
        public abstract void Symptoms_DiffThink_ValidValue(IMessages messages, IModule module);
        public abstract void Symptoms_DisorgThink_ValidValue(IMessages messages, IModule module);
        public abstract void Symptoms_EmoUnrespon_ValidValue(IMessages messages, IModule module);
        public abstract void Symptoms_Grandiosity_ValidValue(IMessages messages, IModule module);
        public abstract void Symptoms_Hallucinations_ValidValue(IMessages messages, IModule module);
        public abstract void Symptoms_Hostility_ValidValue(IMessages messages, IModule module);
        public abstract void Symptoms_LackDrive_ValidValue(IMessages messages, IModule module);
        public abstract void Symptoms_LackSpont_ValidValue(IMessages messages, IModule module);
        public abstract void Symptoms_Physical_ValidValue(IMessages messages, IModule module);
        public abstract void Symptoms_PoorCommunication_ValidValue(IMessages messages, IModule module);
        public abstract void Symptoms_SocWithdrawal_ValidValue(IMessages messages, IModule module);
        public abstract void Symptoms_StereoThink_ValidValue(IMessages messages, IModule module);
        public abstract void Symptoms_Suspicious_ValidValue(IMessages messages, IModule module);
        public abstract void SymptomsComments_Length(IMessages messages, IModule module);
        public abstract void ConditionTreatment_ValidValue(IMessages messages, IModule module);
        public abstract void ConditionHelpFriends_ValidValue(IMessages messages, IModule module);
        public abstract void ConditionHelpReceiveService_ValidValue(IMessages messages, IModule module);
        public abstract void ConditionHelpNeedService_ValidValue(IMessages messages, IModule module);
        public abstract void ConditionHelpFriends_Is1Or2(IMessages messages, IModule module);
        public abstract void ConditionHelpReceiveService_Is1Or2(IMessages messages, IModule module);
        public abstract void ConditionHelpNeedService_Is1Or2(IMessages messages, IModule module);
        public abstract void ConditionComments_Length(IMessages messages, IModule module);
        public abstract void ConditionActions_Length(IMessages messages, IModule module);
        public abstract void ConditionByWhom_Length(IMessages messages, IModule module);
        public abstract void ConditionReviewDate_ValidValue(IMessages messages, IModule module);
        /// <summary>
        /// The diagnosis categories are checked by two members, a group rule and a single
        /// _ValidValue rule. There is no per-option list for them here.
        /// </summary>
        public abstract void Condition_DiagCategories_Unk_Cda_NoOtherValue(IMessages messages, IModule module);
        public abstract void Condition_DiagCategories_ValidValue(IMessages messages, IModule module);
        public abstract void ConditionSourceDiagnosis_ValidValue(IMessages messages, IModule module);
        public abstract void Disability_None_Unk_Cda(IMessages messages, IModule module);
        public abstract void Disability_None_ValidValue(IMessages messages, IModule module);
        public abstract void Disability_CDA_ValidValue(IMessages messages, IModule module);
        public abstract void Disability_UNK_ValidValue(IMessages messages, IModule module);
        public abstract void Disability_D1_ValidValue(IMessages messages, IModule module);
        public abstract void Disability_D2_ValidValue(IMessages messages, IModule module);
        public abstract void Disability_D3_ValidValue(IMessages messages, IModule module);
        public abstract void Disability_D4_ValidValue(IMessages messages, IModule module);
        public abstract void Disability_D5_ValidValue(IMessages messages, IModule module);
        public abstract void Disability_D6_ValidValue(IMessages messages, IModule module);
        public abstract void Disability_D7_ValidValue(IMessages messages, IModule module);
        public abstract void Disability_OTH_ValidValue(IMessages messages, IModule module);
        public abstract void DisabilitiesOther_Length(IMessages messages, IModule module);
        public abstract void DisabilitiesOther_Other(IMessages messages, IModule module);
        /// <summary>
        /// In the PsychDistress block, the _Is1Or2 members sit between the _ValidValue members. The
        /// declaration order differs from the other domains, but each member is still separate.
        /// </summary>
        public abstract void PsychDistress_ValidValue(IMessages messages, IModule module);
        public abstract void PsychDistressHelpFriends_ValidValue(IMessages messages, IModule module);
        public abstract void PsychDistressHelpFriends_Is1Or2(IMessages messages, IModule module);
        public abstract void PsychDistressHelpReceiveService_Is1Or2(IMessages messages, IModule module);
        public abstract void PsychDistressHelpNeedService_Is1Or2(IMessages messages, IModule module);
        public abstract void PsychDistressHelpReceiveService_ValidValue(IMessages messages, IModule module);
        public abstract void PsychDistressHelpNeedService_ValidValue(IMessages messages, IModule module);
        public abstract void PsychDistressComments_Length(IMessages messages, IModule module);
        public abstract void PsychDistressActions_Length(IMessages messages, IModule module);
        public abstract void PsychDistressByWhom_Length(IMessages messages, IModule module);
        public abstract void PsychDistressReviewDate_ValidValue(IMessages messages, IModule module);
        public abstract void SafetySelf_ValidValue(IMessages messages, IModule module);
        public abstract void SafetySelfHelpFriends_ValidValue(IMessages messages, IModule module);
        public abstract void SafetySelfHelpReceiveService_ValidValue(IMessages messages, IModule module);
        public abstract void SafetySelfHelpNeedService_ValidValue(IMessages messages, IModule module);
        public abstract void SafetySelfHelpFriends_Is1Or2(IMessages messages, IModule module);
        public abstract void SafetySelfHelpReceiveService_Is1Or2(IMessages messages, IModule module);
        public abstract void SafetySelfHelpNeedService_Is1Or2(IMessages messages, IModule module);
        public abstract void SafetySelfComments_Length(IMessages messages, IModule module);
        public abstract void SafetySelfActions_Length(IMessages messages, IModule module);
        public abstract void SafetySelfByWhom_Length(IMessages messages, IModule module);
        public abstract void SafetySelfReviewDate_ValidValue(IMessages messages, IModule module);
        public abstract void AttemptSuicide_ValidValue(IMessages messages, IModule module);
        public abstract void SuicidalThoughts_ValidValue(IMessages messages, IModule module);
        public abstract void ConcernSafety_ValidValue(IMessages messages, IModule module);
        public abstract void Risk_AbuseNeglect_ValidValue(IMessages messages, IModule module);
        public abstract void Risk_AccidentalHarm_ValidValue(IMessages messages, IModule module);
        public abstract void Risk_DeliberateHarm_ValidValue(IMessages messages, IModule module);
        public abstract void Risk_Exploitation_ValidValue(IMessages messages, IModule module);
        public abstract void Risk_Other_ValidValue(IMessages messages, IModule module);
        public abstract void RisksOther_Length(IMessages messages, IModule module);
        public abstract void RisksOther_Other(IMessages messages, IModule module);
        public abstract void SafetyOthers_ValidValue(IMessages messages, IModule module);
        public abstract void SafetyOthersHelpFriends_ValidValue(IMessages messages, IModule module);
        public abstract void SafetyOthersHelpReceiveService_ValidValue(IMessages messages, IModule module);
        public abstract void SafetyOthersHelpNeedService_ValidValue(IMessages messages, IModule module);
        public abstract void SafetyOthersHelpFriends_Is1Or2(IMessages messages, IModule module);
        public abstract void SafetyOthersHelpReceiveService_Is1Or2(IMessages messages, IModule module);
        public abstract void SafetyOthersHelpNeedService_Is1Or2(IMessages messages, IModule module);
        public abstract void SafetyOthersComments_Length(IMessages messages, IModule module);
        public abstract void SafetyOthersActions_Length(IMessages messages, IModule module);
        public abstract void SafetyOthersByWhom_Length(IMessages messages, IModule module);
        public abstract void SafetyOthersReviewDate_ValidValue(IMessages messages, IModule module);
        public abstract void Alcohol_ValidValue(IMessages messages, IModule module);
        public abstract void AlcoholHelpFriends_ValidValue(IMessages messages, IModule module);
        public abstract void AlcoholHelpReceiveService_ValidValue(IMessages messages, IModule module);
        public abstract void AlcoholHelpNeedService_ValidValue(IMessages messages, IModule module);
        public abstract void AlcoholHelpFriends_Is1Or2(IMessages messages, IModule module);
        public abstract void AlcoholHelpReceiveService_Is1Or2(IMessages messages, IModule module);
        public abstract void AlcoholHelpNeedService_Is1Or2(IMessages messages, IModule module);
        public abstract void AlcoholComments_Length(IMessages messages, IModule module);
        public abstract void AlcoholActions_Length(IMessages messages, IModule module);
        public abstract void AlcoholByWhom_Length(IMessages messages, IModule module);
        public abstract void AlcoholReviewDate_ValidValue(IMessages messages, IModule module);
        public abstract void OftenAlcohol_ValidValue(IMessages messages, IModule module);
        public abstract void NumberDrinks_Length(IMessages messages, IModule module);
        public abstract void NumberDrinks_IsNumeric(IMessages messages, IModule module);
        public abstract void AlcoholStageOfChange_ValidValue(IMessages messages, IModule module);
        public abstract void Drugs_ValidValue(IMessages messages, IModule module);
        public abstract void DrugsHelpFriends_ValidValue(IMessages messages, IModule module);
        public abstract void DrugsHelpReceiveService_ValidValue(IMessages messages, IModule module);
        public abstract void DrugsHelpNeedService_ValidValue(IMessages messages, IModule module);
        public abstract void DrugsHelpFriends_Is1Or2(IMessages messages, IModule module);
        public abstract void DrugsHelpReceiveService_Is1Or2(IMessages messages, IModule module);
        public abstract void DrugsHelpNeedService_Is1Or2(IMessages messages, IModule module);
        public abstract void DrugsComments_Length(IMessages messages, IModule module);
        public abstract void DrugsActions_Length(IMessages messages, IModule module);
        public abstract void DrugsByWhom_Length(IMessages messages, IModule module);
        public abstract void DrugsReviewDate_ValidValue(IMessages messages, IModule module);
        public abstract void Drug_Marijuana_ValidValue(IMessages messages, IModule module);
        public abstract void Drug_Cocaine_ValidValue(IMessages messages, IModule module);
        public abstract void Drug_Hallucinogen_ValidValue(IMessages messages, IModule module);
        public abstract void Drug_Stimulant_ValidValue(IMessages messages, IModule module);
        public abstract void Drug_Opiates_ValidValue(IMessages messages, IModule module);
        public abstract void Drug_Sedatives_ValidValue(IMessages messages, IModule module);
        public abstract void Drug_OverCounter_ValidValue(IMessages messages, IModule module);
        public abstract void Drug_Solvents_ValidValue(IMessages messages, IModule module);
        public abstract void Drug_OTH_ValidValue(IMessages messages, IModule module);
        public abstract void Drug_Other_Length(IMessages messages, IModule module);
        public abstract void Drug_Other_Other(IMessages messages, IModule module);
        public abstract void SubstanceInjected_ValidValue(IMessages messages, IModule module);
        public abstract void DrugStageOfChange_ValidValue(IMessages messages, IModule module);
        public abstract void OtherAddiction_ValidValue(IMessages messages, IModule module);
        public abstract void OtherAddHelpFriends_ValidValue(IMessages messages, IModule module);
        public abstract void OtherAddHelpReceiveService_ValidValue(IMessages messages, IModule module);
        public abstract void OtherAddHelpNeedService_ValidValue(IMessages messages, IModule module);
        public abstract void OtherAddHelpFriends_Is1Or2(IMessages messages, IModule module);
        public abstract void OtherAddHelpReceiveService_Is1Or2(IMessages messages, IModule module);
        public abstract void OtherAddHelpNeedService_Is1Or2(IMessages messages, IModule module);
        public abstract void OtherAddComments_Length(IMessages messages, IModule module);
        public abstract void OtherAddActions_Length(IMessages messages, IModule module);
        public abstract void OtherAddByWhom_Length(IMessages messages, IModule module);
        public abstract void OtherAddReviewDate_ValidValue(IMessages messages, IModule module);
        public abstract void TypeAdd_Gambling_ValidValue(IMessages messages, IModule module);
        public abstract void TypeAdd_Nicotine_ValidValue(IMessages messages, IModule module);
        public abstract void TypeAdd_Other_ValidValue(IMessages messages, IModule module);
        public abstract void TypeAddictionOther_Length(IMessages messages, IModule module);
        public abstract void TypeAddictionOther_Other(IMessages messages, IModule module);
        public abstract void TypeAdd_StageOfChange_ValidValue(IMessages messages, IModule module);
        public abstract void Company_ValidValue(IMessages messages, IModule module);
        public abstract void CompanyHelpFriends_ValidValue(IMessages messages, IModule module);
        public abstract void CompanyHelpReceiveService_ValidValue(IMessages messages, IModule module);
        public abstract void CompanyHelpNeedService_ValidValue(IMessages messages, IModule module);
        public abstract void CompanyHelpFriends_Is1Or2(IMessages messages, IModule module);
        public abstract void CompanyHelpReceiveService_Is1Or2(IMessages messages, IModule module);
        public abstract void CompanyHelpNeedService_Is1Or2(IMessages messages, IModule module);
        public abstract void CompanyComments_Length(IMessages messages, IModule module);
        public abstract void CompanyActions_Length(IMessages messages, IModule module);
        public abstract void CompanyByWhom_Length(IMessages messages, IModule module);
        public abstract void CompanyReviewDate_ValidValue(IMessages messages, IModule module);
        public abstract void IntimateRelationship_ValidValue(IMessages messages, IModule module);
        public abstract void RelationHelpFriends_ValidValue(IMessages messages, IModule module);
        public abstract void RelationHelpReceiveService_ValidValue(IMessages messages, IModule module);
        public abstract void RelationHelpNeedService_ValidValue(IMessages messages, IModule module);
        public abstract void RelationHelpFriends_Is1Or2(IMessages messages, IModule module);
        public abstract void RelationHelpReceiveService_Is1Or2(IMessages messages, IModule module);
        public abstract void RelationHelpNeedService_Is1Or2(IMessages messages, IModule module);
        public abstract void RelationComments_Length(IMessages messages, IModule module);
        public abstract void RelationActions_Length(IMessages messages, IModule module);
        public abstract void RelationByWhom_Length(IMessages messages, IModule module);
        public abstract void RelationReviewDate_ValidValue(IMessages messages, IModule module);
        public abstract void SexualExpression_ValidValue(IMessages messages, IModule module);
        public abstract void SexualHelpFriends_ValidValue(IMessages messages, IModule module);
        public abstract void SexualHelpReceiveService_ValidValue(IMessages messages, IModule module);
        public abstract void SexualHelpNeedService_ValidValue(IMessages messages, IModule module);
        public abstract void SexualHelpFriends_Is1Or2(IMessages messages, IModule module);
        public abstract void SexualHelpReceiveService_Is1Or2(IMessages messages, IModule module);
        public abstract void SexualHelpNeedService_Is1Or2(IMessages messages, IModule module);
        public abstract void SexualComments_Length(IMessages messages, IModule module);
        public abstract void SexualActions_Length(IMessages messages, IModule module);
        public abstract void SexualByWhom_Length(IMessages messages, IModule module);
        public abstract void SexualReviewDate_ValidValue(IMessages messages, IModule module);
        public abstract void SexualOrient_ValidValue(IMessages messages, IModule module);
        public abstract void SexualOrientOther_Length(IMessages messages, IModule module);
        public abstract void SexualOrientOther_Other(IMessages messages, IModule module);
        public abstract void ChildCare_ValidValue(IMessages messages, IModule module);
        public abstract void ChildCareHelpFriends_ValidValue(IMessages messages, IModule module);
        public abstract void ChildCareHelpReceiveService_ValidValue(IMessages messages, IModule module);
        public abstract void ChildCareHelpNeedService_ValidValue(IMessages messages, IModule module);
        public abstract void ChildCareHelpFriends_Is1Or2(IMessages messages, IModule module);
        public abstract void ChildCareHelpReceiveService_Is1Or2(IMessages messages, IModule module);
        public abstract void ChildCareHelpNeedService_Is1Or2(IMessages messages, IModule module);
        public abstract void ChildCareComments_Length(IMessages messages, IModule module);
        public abstract void ChildCareActions_Length(IMessages messages, IModule module);
        public abstract void ChildCareByWhom_Length(IMessages messages, IModule module);
        public abstract void ChildCareReviewDate_ValidValue(IMessages messages, IModule module);
        public abstract void OtherDependants_ValidValue(IMessages messages, IModule module);
        public abstract void OtherDepHelpFriends_ValidValue(IMessages messages, IModule module);
        public abstract void OtherDepHelpReceiveService_ValidValue(IMessages messages, IModule module);
        public abstract void OtherDepHelpNeedService_ValidValue(IMessages messages, IModule module);
        public abstract void OtherDepHelpFriends_Is1Or2(IMessages messages, IModule module);
        public abstract void OtherDepHelpReceiveService_Is1Or2(IMessages messages, IModule module);
        public abstract void OtherDepHelpNeedService_Is1Or2(IMessages messages, IModule module);
        public abstract void OtherDepComments_Length(IMessages messages, IModule module);
        public abstract void OtherDepActions_Length(IMessages messages, IModule module);
        public abstract void OtherDepByWhom_Length(IMessages messages, IModule module);
        public abstract void OtherDepReviewDate_ValidValue(IMessages messages, IModule module);
        public abstract void BasicEducation_ValidValue(IMessages messages, IModule module);
        public abstract void BasicEdHelpFriends_ValidValue(IMessages messages, IModule module);
        public abstract void BasicEdHelpReceiveService_ValidValue(IMessages messages, IModule module);
        public abstract void BasicEdHelpNeedService_ValidValue(IMessages messages, IModule module);
        public abstract void BasicEdHelpFriends_Is1Or2(IMessages messages, IModule module);
        public abstract void BasicEdHelpReceiveService_Is1Or2(IMessages messages, IModule module);
        public abstract void BasicEdHelpNeedService_Is1Or2(IMessages messages, IModule module);
        public abstract void BasicEdComments_Length(IMessages messages, IModule module);
        public abstract void BasicEdActions_Length(IMessages messages, IModule module);
        public abstract void BasicEdByWhom_Length(IMessages messages, IModule module);
        public abstract void BasicEdReviewDate_ValidValue(IMessages messages, IModule module);
        public abstract void LevelEducation_ValidValue(IMessages messages, IModule module);
        public abstract void Communication_ValidValue(IMessages messages, IModule module);
        public abstract void CommunicationHelpFriends_ValidValue(IMessages messages, IModule module);
        public abstract void CommunicationHelpReceiveService_ValidValue(IMessages messages, IModule module);
        public abstract void CommunicationHelpNeedService_ValidValue(IMessages messages, IModule module);
        public abstract void CommunicationHelpFriends_Is1Or2(IMessages messages, IModule module);
        public abstract void CommunicationHelpReceiveService_Is1Or2(IMessages messages, IModule module);
        public abstract void CommunicationHelpNeedService_Is1Or2(IMessages messages, IModule module);
        public abstract void CommunicationComments_Length(IMessages messages, IModule module);
        public abstract void CommunicationActions_Length(IMessages messages, IModule module);
        public abstract void CommunicationByWhom_Length(IMessages messages, IModule module);
        public abstract void CommunicationReviewDate_ValidValue(IMessages messages, IModule module);
        public abstract void Transport_ValidValue(IMessages messages, IModule module);
        public abstract void TransportHelpFriends_ValidValue(IMessages messages, IModule module);
        public abstract void TransportHelpReceiveService_ValidValue(IMessages messages, IModule module);
        public abstract void TransportHelpNeedService_ValidValue(IMessages messages, IModule module);
        public abstract void TransportHelpFriends_Is1Or2(IMessages messages, IModule module);
        public abstract void TransportHelpReceiveService_Is1Or2(IMessages messages, IModule module);
        public abstract void TransportHelpNeedService_Is1Or2(IMessages messages, IModule module);
        public abstract void TransportComments_Length(IMessages messages, IModule module);
        public abstract void TransportActions_Length(IMessages messages, IModule module);
        public abstract void TransportByWhom_Length(IMessages messages, IModule module);
        public abstract void TransportReviewDate_ValidValue(IMessages messages, IModule module);
        public abstract void Money_ValidValue(IMessages messages, IModule module);
        public abstract void MoneyHelpFriends_ValidValue(IMessages messages, IModule module);
        public abstract void MoneyHelpReceiveService_ValidValue(IMessages messages, IModule module);
        public abstract void MoneyHelpNeedService_ValidValue(IMessages messages, IModule module);
        public abstract void MoneyHelpFriends_Is1Or2(IMessages messages, IModule module);
        public abstract void MoneyHelpReceiveService_Is1Or2(IMessages messages, IModule module);
        public abstract void MoneyHelpNeedService_Is1Or2(IMessages messages, IModule module);
        public abstract void MoneyComments_Length(IMessages messages, IModule module);
        public abstract void MoneyActions_Length(IMessages messages, IModule module);
        public abstract void MoneyByWhom_Length(IMessages messages, IModule module);
        public abstract void MoneyReviewDate_ValidValue(IMessages messages, IModule module);
        public abstract void SourceIncome_ValidValue(IMessages messages, IModule module);
        public abstract void SourceIncomeOther_Length(IMessages messages, IModule module);
        public abstract void SourceIncomeOther_Other(IMessages messages, IModule module);
        public abstract void FamilyIncome_ValidValue(IMessages messages, IModule module);
        public abstract void IncomeSupport_ValidValue(IMessages messages, IModule module);
        public abstract void Benefits_ValidValue(IMessages messages, IModule module);
        public abstract void BenefitsHelpFriends_ValidValue(IMessages messages, IModule module);
        public abstract void BenefitsHelpReceiveService_ValidValue(IMessages messages, IModule module);
        public abstract void BenefitsHelpNeedService_ValidValue(IMessages messages, IModule module);
        public abstract void BenefitsHelpFriends_Is1Or2(IMessages messages, IModule module);
        public abstract void BenefitsHelpReceiveService_Is1Or2(IMessages messages, IModule module);
        public abstract void BenefitsHelpNeedService_Is1Or2(IMessages messages, IModule module);
        public abstract void BenefitsComments_Length(IMessages messages, IModule module);
        public abstract void BenefitsActions_Length(IMessages messages, IModule module);
        public abstract void BenefitsByWhom_Length(IMessages messages, IModule module);
        public abstract void BenefitsReviewDate_ValidValue(IMessages messages, IModule module);
        public abstract void Skills_Length(IMessages messages, IModule module);
        public abstract void Goals_Length(IMessages messages, IModule module);
        public abstract void Needs_Length(IMessages messages, IModule module);
        public abstract void Spirituality_Length(IMessages messages, IModule module);
        public abstract void Culture_Length(IMessages messages, IModule module);
        public abstract void PresIssues_P11_ValidValue(IMessages messages, IModule module);
        public abstract void PresIssues_ATMPS_ValidValue(IMessages messages, IModule module);
        public abstract void PresIssues_P04_ValidValue(IMessages messages, IModule module);
        public abstract void PresIssues_P07_ValidValue(IMessages messages, IModule module);
        public abstract void PresIssues_P06_ValidValue(IMessages messages, IModule module);
        public abstract void PresIssues_P08_ValidValue(IMessages messages, IModule module);
        public abstract void PresIssues_P05_ValidValue(IMessages messages, IModule module);
        public abstract void PresIssues_PHYSAB_ValidValue(IMessages messages, IModule module);
        public abstract void PresIssues_PWA_ValidValue(IMessages messages, IModule module);
        public abstract void PresIssues_P09_ValidValue(IMessages messages, IModule module);
        public abstract void PresIssues_PWSA_ValidValue(IMessages messages, IModule module);
        public abstract void PresIssues_SEXAB_ValidValue(IMessages messages, IModule module);
        public abstract void PresIssues_P02_ValidValue(IMessages messages, IModule module);
        public abstract void PresIssues_TTO_ValidValue(IMessages messages, IModule module);
        public abstract void PresIssues_TTS_ValidValue(IMessages messages, IModule module);
        public abstract void PresIssues_OTH_ValidValue(IMessages messages, IModule module);
        public abstract void PresIssuesOther_Length(IMessages messages, IModule module);
        public abstract void PresIssuesOther_Other(IMessages messages, IModule module);
        /// <summary>
        /// PresIssuesAtLeastOneIsYes has no underscore before the check name, unlike
        /// OCANLead_AtLeastOneIsYes. It must be overridden under this exact name.
        /// </summary>
        public abstract void PresIssuesAtLeastOneIsYes(IMessages messages, IModule module);
        /// <summary>
        /// The SumActPriority rules check the priority list as a whole: numeric, length, in
        /// sequence, blank when the actions and domain are blank, and maximum occurrence. The
        /// overrides need every row, not one value.
        /// </summary>
        public abstract void SumActPriority_IsNumeric(IMessages messages, IModule module);
        public abstract void SumActPriority_Length(IMessages messages, IModule module);
        public abstract void SumActPriority_InSequence(IMessages messages, IModule module);
        public abstract void SumActPriority_Actions_Domain_Blank(IMessages messages, IModule module);
        /// <summary>
        /// SumActPriority_MaxOccurrence counts repeats across rows. A rule set that reads only one
        /// row at a time cannot satisfy it.
        /// </summary>
        public abstract void SumActPriority_MaxOccurrence(IMessages messages, IModule module);
        public abstract void SumActDomain(IMessages messages, IModule module);
        public abstract void SumActions_Length(IMessages messages, IModule module);
        public abstract void OptimalReferral_ValidValue(IMessages messages, IModule module);
        public abstract void OptimalSpecify_Length(IMessages messages, IModule module);
        public abstract void ActualReferral_ValidValue(IMessages messages, IModule module);
        public abstract void ActualSpecify_Length(IMessages messages, IModule module);
        public abstract void ReasonDiff_ValidValue(IMessages messages, IModule module);
        public abstract void ReferralStatus_ValidValue(IMessages messages, IModule module);
        public abstract void CompletionDate_ValidValue(IMessages messages, IModule module);
        /// <summary>
        /// CompletionDate_30Days compares the completion date with another date. The limit is part
        /// of the member name, so changing the limit in an override leaves the name out of step
        /// with what it checks.
        /// </summary>
        public abstract void CompletionDate_30Days(IMessages messages, IModule module);
        public abstract void OCANType_ValidValue(IMessages messages, IModule module);

        /// <summary>
        /// Every concrete rule set is given the cached lookups through this constructor. A subclass
        /// must pass them on through base(...) because no parameterless constructor exists.
        /// </summary>
        public OCAN_EditMethodsBase(CachedLookUps cachedLookUps)
        {

        }
    }
}
