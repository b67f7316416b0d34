/*
 * Defines the contract for a set of record edit rules. Every check receives an IMessages sink and
 * one or more IFieldEdit fields, and it reports its outcome through the sink rather than returning
 * a value. Subclasses supply the rule bodies. The base only holds the cached lookup tables handed
 * in at construction and offers a helper that resolves a diagnosis field to its row in
 * LookUpICDDiagnosis10Table.
 */
namespace LORLANIX.EditsRules
{
    /// <summary>
    /// The class is public, but only subclasses in this assembly can construct it, because its only
    /// constructor is internal.
    /// </summary>
    public abstract class ZENVAFEN_EditMethodsBase
    {
        /// <summary>
        /// Get-only, so it stays fixed for the object's lifetime once the constructor assigns it;
        /// subclasses reach the lookup tables through it.
        /// </summary>
        protected DataAccess.Cache.LookUps.CachedLookUps CachedLookUps { get; }

        /// <summary>
        /// No null check is made here, so a null cachedLookUps fails only later, when a member such
        /// as GetDiagnosisRow uses it.
        /// </summary>
        internal ZENVAFEN_EditMethodsBase(DataAccess.Cache.LookUps.CachedLookUps cachedLookUps)
        {
            CachedLookUps = cachedLookUps;
        }

        /// <summary>
        /// Each health card check pairs the field under test with the province field or card number
        /// field it is checked against.
        /// </summary>
        public abstract void HCNVersion_HCNProvince(ClassInterfaces.IMessages messages, ClassInterfaces.IFieldEdit HCNVersion, ClassInterfaces.IFieldEdit HCNProvince);

        public abstract void HCNVersion_HCN(ClassInterfaces.IMessages messages, ClassInterfaces.IFieldEdit HCNVersion, ClassInterfaces.IFieldEdit HCN);

        public abstract void HCNVersion_Check_Alpha(ClassInterfaces.IMessages messages, ClassInterfaces.IFieldEdit HCNVersion, ClassInterfaces.IFieldEdit HCNProvince);

        public abstract void HCNVersion_Check_IO(ClassInterfaces.IMessages messages, ClassInterfaces.IFieldEdit HCNVersion, ClassInterfaces.IFieldEdit HCNProvince);

        public abstract void HCN_Check_9(ClassInterfaces.IMessages messages, ClassInterfaces.IFieldEdit HCN, ClassInterfaces.IFieldEdit HCNProvince);

        /// <summary>
        /// Only HCN_Check_0 and HCN_Check_1_8 also take hospitalProvince, and they take it as a
        /// plain string rather than an IFieldEdit. A message can therefore be attached to the two
        /// fields but not to the hospital province.
        /// </summary>
        public abstract void HCN_Check_0(ClassInterfaces.IMessages messages, ClassInterfaces.IFieldEdit HCN, ClassInterfaces.IFieldEdit HCNProvince, string hospitalProvince);

        public abstract void HCN_Check_1_8(ClassInterfaces.IMessages messages, ClassInterfaces.IFieldEdit HCN, ClassInterfaces.IFieldEdit HCNProvince, string hospitalProvince);

        public abstract void HCN_HCNProvince_99(ClassInterfaces.IMessages messages, ClassInterfaces.IFieldEdit HCN, ClassInterfaces.IFieldEdit HCNProvince);

        public abstract void HCN_HCNProvince(ClassInterfaces.IMessages messages, ClassInterfaces.IFieldEdit HCN, ClassInterfaces.IFieldEdit HCNProvince);

        public abstract void HCNProvince_Check_Code(ClassInterfaces.IMessages messages, ClassInterfaces.IFieldEdit HCNProvince);

        public abstract void Gender_Check_Code(ClassInterfaces.IMessages messages, ClassInterfaces.IFieldEdit gender);

        /// <summary>
        /// The five postal code checks receive only the postal code field, with no country or
        /// province field passed in.
        /// </summary>
        public abstract void PostalCode_Canada_1_3_5(ClassInterfaces.IMessages messages, ClassInterfaces.IFieldEdit postalCode);

        public abstract void PostalCode_Canada_2_4_6(ClassInterfaces.IMessages messages, ClassInterfaces.IFieldEdit postalCode);

        public abstract void PostalCode_US(ClassInterfaces.IMessages messages, ClassInterfaces.IFieldEdit postalCode);

        public abstract void PostalCode_Mini(ClassInterfaces.IMessages messages, ClassInterfaces.IFieldEdit postalCode);

        public abstract void PostalCode_Length(ClassInterfaces.IMessages messages, ClassInterfaces.IFieldEdit postalCode);

        public abstract void DiagnosisCode_Check_Code(ClassInterfaces.IMessages messages, ClassInterfaces.IFieldEdit diagnosisCode);

        /// <summary>
        /// The date checks in this group take the date under test first and the birthdate field it
        /// is paired with second.
        /// </summary>
        public abstract void DeathDate_Birthdate(ClassInterfaces.IMessages messages, ClassInterfaces.IFieldEdit deathDate, ClassInterfaces.IFieldEdit birthdate);

        public abstract void RegistrationDate_Birthdate(ClassInterfaces.IMessages messages, ClassInterfaces.IFieldEdit registrationDate, ClassInterfaces.IFieldEdit birthdate);

        /// <summary>
        /// Unlike its neighbours, this check receives no second date; it gets the chart number and
        /// institution number fields instead.
        /// </summary>
        public abstract void RegistrationDate_FirstVisitDate(ClassInterfaces.IMessages messages, ClassInterfaces.IFieldEdit registrationDate, ClassInterfaces.IFieldEdit chartNumber, ClassInterfaces.IFieldEdit institutionNumber);

        public abstract void FirstTreatDate_Birthdate(ClassInterfaces.IMessages messages, ClassInterfaces.IFieldEdit firstTreatDate, ClassInterfaces.IFieldEdit birthdate);

        public abstract void InitialDiagnosisDate_BirthDate(ClassInterfaces.IMessages messages, ClassInterfaces.IFieldEdit initialDiagnosisDate, ClassInterfaces.IFieldEdit birthdate);

        /// <summary>
        /// Takes a single field with no partner, unlike the other date checks around it.
        /// </summary>
        public abstract void InitialDiagnosisDate_Blank(ClassInterfaces.IMessages messages, ClassInterfaces.IFieldEdit initialDiagnosisDate);

        public abstract void DiagnosisCode_Gender(ClassInterfaces.IMessages messages, ClassInterfaces.IFieldEdit diagnosisCode, ClassInterfaces.IFieldEdit gender);

        public abstract void Topography_Gender(ClassInterfaces.IMessages messages, ClassInterfaces.IFieldEdit topography, ClassInterfaces.IFieldEdit gender);

        public abstract void Topography_Laterality(ClassInterfaces.IMessages messages, ClassInterfaces.IFieldEdit topography, ClassInterfaces.IFieldEdit lateralit);

        public abstract void Topography_Morphology_Incompatibility(ClassInterfaces.IMessages messages, ClassInterfaces.IFieldEdit topography, ClassInterfaces.IFieldEdit morphology);

        /// <summary>
        /// Staging checks come in Check_Code and Check_Value pairs for T and M, while N has only a
        /// Check_Code. In the overrides shown for 2023, a Check_Value either creates a message
        /// keyed by the check and attached to its field, or records that key as not applicable.
        /// </summary>
        public abstract void ClinicalStageAtDiagnosis_T_Check_Code(ClassInterfaces.IMessages messages, ClassInterfaces.IFieldEdit clinicalStageDiagnosisT);

        public abstract void ClinicalStageAtDiagnosis_T_Check_Value(ClassInterfaces.IMessages messages, ClassInterfaces.IFieldEdit clinicalStageDiagnosisT);

        public abstract void ClinicalStageAtDiagnosis_N_Check_Code(ClassInterfaces.IMessages messages, ClassInterfaces.IFieldEdit clinicalStageDiagnosisN);

        public abstract void ClinicalStageAtDiagnosis_M_Check_Code(ClassInterfaces.IMessages messages, ClassInterfaces.IFieldEdit clinicalStageDiagnosisM);

        public abstract void ClinicalStageAtDiagnosis_M_Check_Value(ClassInterfaces.IMessages messages, ClassInterfaces.IFieldEdit clinicalStageDiagnosisM);

        public abstract void PathStageAtDiagnosis_T_Check_Code(ClassInterfaces.IMessages messages, ClassInterfaces.IFieldEdit pathStageDiagnosisT);

        public abstract void PathStageAtDiagnosis_T_Check_Value(ClassInterfaces.IMessages messages, ClassInterfaces.IFieldEdit pathStageDiagnosisT);

        public abstract void PathStageAtDiagnosis_N_Check_Code(ClassInterfaces.IMessages messages, ClassInterfaces.IFieldEdit pathStageDiagnosisN);

        public abstract void PathStageAtDiagnosis_M_Check_Code(ClassInterfaces.IMessages messages, ClassInterfaces.IFieldEdit pathStageDiagnosisM);

        public abstract void PathStageAtDiagnosis_M_Check_Value(ClassInterfaces.IMessages messages, ClassInterfaces.IFieldEdit pathStageDiagnosisM);

        public abstract void PostTherapy_T_Check_Code(ClassInterfaces.IMessages messages, ClassInterfaces.IFieldEdit postTherapyT);

        public abstract void PostTherapy_T_Check_Value(ClassInterfaces.IMessages messages, ClassInterfaces.IFieldEdit postTherapyT);

        public abstract void PostTherapy_N_Check_Code(ClassInterfaces.IMessages messages, ClassInterfaces.IFieldEdit postTherapyN);

        public abstract void PostTherapy_M_Check_Code(ClassInterfaces.IMessages messages, ClassInterfaces.IFieldEdit postTherapyM);

        public abstract void PostTherapy_M_Check_Value(ClassInterfaces.IMessages messages, ClassInterfaces.IFieldEdit postTherapyM);

        /// <summary>
        /// The Extent checks for T, N and M have only Check_Code members, with no Check_Value
        /// counterpart.
        /// </summary>
        public abstract void ExtentClinical_T_Check_Code(ClassInterfaces.IMessages messages, ClassInterfaces.IFieldEdit extentClinicalT);

        public abstract void ExtentClinical_N_Check_Code(ClassInterfaces.IMessages messages, ClassInterfaces.IFieldEdit extentClinicalN);

        public abstract void ExtentClinical_M_Check_Code(ClassInterfaces.IMessages messages, ClassInterfaces.IFieldEdit extentClinicalM);

        public abstract void ExtentPath_T_Check_Code(ClassInterfaces.IMessages messages, ClassInterfaces.IFieldEdit extentPathT);

        public abstract void ExtentPath_N_Check_Code(ClassInterfaces.IMessages messages, ClassInterfaces.IFieldEdit extentPathN);

        public abstract void ExtentPath_M_Check_Code(ClassInterfaces.IMessages messages, ClassInterfaces.IFieldEdit extentPathM);

        /// <summary>
        /// All eleven referral checks share one shape: the referral date field followed by the
        /// birthdate field.
        /// </summary>
        public abstract void ReferralDate_MedicalOncologist_Birthdate(ClassInterfaces.IMessages messages, ClassInterfaces.IFieldEdit referralDate, ClassInterfaces.IFieldEdit birthdate);

        public abstract void ReferralDate_RadiationOncologist_Birthdate(ClassInterfaces.IMessages messages, ClassInterfaces.IFieldEdit referralDate, ClassInterfaces.IFieldEdit birthdate);

        public abstract void ReferralDate_SurgicalOncologist_Birthdate(ClassInterfaces.IMessages messages, ClassInterfaces.IFieldEdit referralDate, ClassInterfaces.IFieldEdit birthdate);

        public abstract void ReferralDate_PalliativeCareProgram_Birthdate(ClassInterfaces.IMessages messages, ClassInterfaces.IFieldEdit referralDate, ClassInterfaces.IFieldEdit birthdate);

        public abstract void ReferralDate_SocialWork_Birthdate(ClassInterfaces.IMessages messages, ClassInterfaces.IFieldEdit referralDate, ClassInterfaces.IFieldEdit birthdate);

        public abstract void ReferralDate_NutritionalTherapy_Birthdate(ClassInterfaces.IMessages messages, ClassInterfaces.IFieldEdit referralDate, ClassInterfaces.IFieldEdit birthdate);

        public abstract void ReferralDate_Physiotherapy_Birthdate(ClassInterfaces.IMessages messages, ClassInterfaces.IFieldEdit referralDate, ClassInterfaces.IFieldEdit birthdate);

        public abstract void ReferralDate_Psychiatry_Birthdate(ClassInterfaces.IMessages messages, ClassInterfaces.IFieldEdit referralDate, ClassInterfaces.IFieldEdit birthdate);

        public abstract void ReferralDate_Psychology_Birthdate(ClassInterfaces.IMessages messages, ClassInterfaces.IFieldEdit referralDate, ClassInterfaces.IFieldEdit birthdate);

        public abstract void ReferralDate_OccupationalTherapy_Birthdate(ClassInterfaces.IMessages messages, ClassInterfaces.IFieldEdit referralDate, ClassInterfaces.IFieldEdit birthdate);

        public abstract void ReferralDate_SpeechPathology_Birthdate(ClassInterfaces.IMessages messages, ClassInterfaces.IFieldEdit referralDate, ClassInterfaces.IFieldEdit birthdate);

        /// <summary>
        /// Resolves a diagnosis field to its lookup row, so subclasses share one way of reading
        /// diagnosis data.
        /// </summary>
        protected DataAccess.Cache.LookUps.LookUpICDDiagnosis10Row GetDiagnosisRow(ClassInterfaces.IFieldEdit diagnosisCode)
        {
            // Uses SystemValueAsInt rather than the displayed value, so the field must carry the
            // row's record id as its system value.
            int id = diagnosisCode.SystemValueAsInt;
            // The row is whatever FindByRecordId returns for that id; this helper adds no handling
            // of its own for a missing row.
            return CachedLookUps.LookUpICDDiagnosis10Table.FindByRecordId(id);
        }
    }
}
