namespace LORLANIX.EditsRules
{
    using System.Collections.Generic;
    using LORLANIX.ClassInterfaces;

    // Base class (of CJRRH classes) for state methods
    public abstract class CJRRH_StateMethodsBase
    {
        // Identifiers
        public abstract IStateResult RecordID();

        public abstract IStateResult ModuleType();

        public abstract IStateResult ModuleID();

        public abstract IStateResult ModuleLink();

        public abstract IStateResult VisitDate();

        // Abstract Profile
        public abstract IStateResult AbstractProfileName(bool isAbstractProfile);  // Duplicate for both classes

        public abstract IStateResult RegionalLink();

        public abstract IStateResult HospitalLink();

        public abstract IStateResult AbstractRecordLink();

        public abstract IStateResult AbstractMainDiagnosisCode();

        public abstract IStateResult AbstractInterventionCode();

        /// <summary>
        /// Takes the abstract record link and the file-create flag because the institution number
        /// check varies with both and with whether an abstract profile is being checked.
        /// </summary>
        public abstract IStateResult AbstractInstitutionNumber(bool isAbstractProfile, IFieldEdit abstractRecordLink, IFieldEdit isFileCreate);  // Duplicate for both classes

        public abstract IStateResult AbstractAdmissionDate();

        public abstract IStateResult AbstractAdmissionTime();

        public abstract IStateResult AbstractDischargeDate();

        public abstract IStateResult AbstractDischargeTime();

        public abstract IStateResult RecordTypeDesignation();

        public abstract IStateResult FiscalYearSurgery();

        public abstract IStateResult HospitalProvinceCode();

        public abstract IStateResult RecordSubmissionObjective();

        // The "File_Collect" qualifier appears only against the CJRR Abstract Profile document, but the CJRRH Hospital Profile document has no patient/provider fields.
        public abstract IStateResult ProviderNumber(IFieldEdit isFileCreate);  // Duplicate for both classes

        public abstract IStateResult SurgeonID();

        public abstract IStateResult SurgeonFirstName();

        public abstract IStateResult SurgeonLastName();

        // The "File_Collect" qualifier appears only against the CJRR Abstract Profile document, but the CJRRH Hospital Profile document has no patient/provider fields.
        public abstract IStateResult PatientFirstName(IFieldEdit isFileCreate);  // Duplicate for both classes

        public abstract IStateResult PatientMiddleName();  // Duplicate for both classes

        // The "File_Collect" qualifier appears only against the CJRR Abstract Profile document, but the CJRRH Hospital Profile document has no patient/provider fields.
        public abstract IStateResult PatientLastName(IFieldEdit isFileCreate);  // Duplicate for both classes

        public abstract IStateResult PatientMaidenName();

        // The "File_Collect" qualifier appears only against the CJRR Abstract Profile document, but the CJRRH Hospital Profile document has no patient/provider fields.
        public abstract IStateResult HealthCardAuthorityCode(IFieldEdit isFileCreate);  // Duplicate for both classes

        /// <summary>
        /// The health card number is checked against the authority code field, so the authority
        /// code has to be available when this runs.
        /// </summary>
        public abstract IStateResult HealthCardNumber(IFieldEdit healthCardAuthorityCode, IFieldEdit isFileCreate);

        public abstract IStateResult HealthCardVersion(IFieldEdit isFileCreate);

        // The "File_Collect" qualifier appears only against the CJRR Abstract Profile document, but the CJRRH Hospital Profile document has no patient/provider fields.
        public abstract IStateResult PatientBirthDate(IFieldEdit isFileCreate);  // Duplicate for both classes

        public abstract IStateResult PatientGender(IFieldEdit isFileCreate);  // Duplicate for both classes

        public abstract IStateResult PatientPostalCode();

        /// <summary>
        /// The flag says whether the abstract profile or the hospital profile is being checked,
        /// since this field appears on both.
        /// </summary>
        public abstract IStateResult HospitalInstitutionNumber(bool isAbstractProfile, IFieldEdit isFileCreate);  // Duplicate for both classes

        public abstract IStateResult HospitalChartNumber(bool isAbstractProfile);  // Duplicate for both classes

        /// <summary>
        /// Surgery date also takes the profile flag, so one method covers both profile documents.
        /// </summary>
        public abstract IStateResult SurgeryDate(bool isAbstractProfile);

        public abstract IStateResult SideLocation();

        public abstract IStateResult TypeReplacement();

        /// <summary>
        /// The replacement type is passed in because the primary procedure check depends on it;
        /// validate TypeReplacement first and hand its field in.
        /// </summary>
        public abstract IStateResult TypePrimaryProcedure(IFieldEdit typeReplacement);

        /// <summary>
        /// Diagnosis grouping also depends on the replacement type, so it needs the same field
        /// passed in.
        /// </summary>
        public abstract IStateResult DiagnosisGrouping(IFieldEdit typeReplacement);

        /// <summary>
        /// Revision reason depends on the replacement type as well and must receive that field.
        /// </summary>
        public abstract IStateResult ReasonRevision(IFieldEdit typeReplacement);

        public abstract IStateResult CoderNumber();

        public abstract IStateResult FemoralComponentStickerCode();

        /// <summary>
        /// Repeating component fields report through the passed-in results collection rather than
        /// by return value, so one call can add a result for the given occurrence while seeing
        /// every manufacturer entry in the list.
        /// </summary>
        public abstract void FemoralComponentManufacturer(IStateResults stateResults, int occurrenceNumber, List<IFieldEdit> femoralComponentManufacturers, IFieldEdit typePrimaryProcedure);

        /// <summary>
        /// The manufacturer list is passed so this occurrence can be checked against its matching
        /// manufacturer entry.
        /// </summary>
        public abstract void FemoralComponentManufacturerOther(IStateResults stateResults, int occurrenceNumber, List<IFieldEdit> femoralComponentManufacturers);

        public abstract void FemoralComponentProductNumber(IStateResults stateResults, int occurrenceNumber, List<IFieldEdit> femoralComponentManufacturers);

        public abstract void FemoralComponentLotNumber(IStateResults stateResults, int occurrenceNumber, List<IFieldEdit> femoralComponentManufacturers);

        public abstract IStateResult FemoralHeadStickerCode();

        public abstract void FemoralHeadManufacturer(IStateResults stateResults, int occurrenceNumber, List<IFieldEdit> femoralHeadManufacturers, IFieldEdit typePrimaryProcedure);

        public abstract void FemoralHeadManufacturerOther(IStateResults stateResults, int occurrenceNumber, List<IFieldEdit> femoralHeadManufacturers);

        public abstract void FemoralHeadProductNumber(IStateResults stateResults, int occurrenceNumber, List<IFieldEdit> femoralHeadManufacturers);

        public abstract void FemoralHeadLotNumber(IStateResults stateResults, int occurrenceNumber, List<IFieldEdit> femoralHeadManufacturers);

        public abstract IStateResult AcetabularComponentStickerCode();

        public abstract void AcetabularComponentManufacturer(IStateResults stateResults, int occurrenceNumber, List<IFieldEdit> acetabularComponentManufacturers, IFieldEdit typePrimaryProcedure);

        public abstract void AcetabularComponentManufacturerOther(IStateResults stateResults, int occurrenceNumber, List<IFieldEdit> acetabularComponentManufacturers);

        public abstract void AcetabularComponentProductNumber(IStateResults stateResults, int occurrenceNumber, List<IFieldEdit> acetabularComponentManufacturers);

        public abstract void AcetabularComponentLotNumber(IStateResults stateResults, int occurrenceNumber, List<IFieldEdit> acetabularComponentManufacturers);

        public abstract IStateResult AcetabularInsertLinerStickerCode();

        public abstract void AcetabularInsertLinerManufacturer(IStateResults stateResults, int occurrenceNumber, List<IFieldEdit> acetabularInsertLinerManufacturers, IFieldEdit typePrimaryProcedure);

        public abstract void AcetabularInsertLinerManufacturerOther(IStateResults stateResults, int occurrenceNumber, List<IFieldEdit> acetabularInsertLinerManufacturers);

        public abstract void AcetabularInsertLinerProductNumber(IStateResults stateResults, int occurrenceNumber, List<IFieldEdit> acetabularInsertLinerManufacturers);

        public abstract void AcetabularInsertLinerLotNumber(IStateResults stateResults, int occurrenceNumber, List<IFieldEdit> acetabularInsertLinerManufacturers);

        public abstract IStateResult CementDetailStickerCode();

        /// <summary>
        /// Unlike the component manufacturers, the cement name returns a single result and takes no
        /// primary procedure field.
        /// </summary>
        public abstract IStateResult CementDetailName();

        /// <summary>
        /// The "Other" name, product and lot checks take the full list of names so each occurrence
        /// can be judged against the name entered for it.
        /// </summary>
        public abstract void CementDetailNameOther(IStateResults stateResults, int occurrenceNumber, List<IFieldEdit> cementDetailsNames);

        public abstract void CementDetailProductNumber(IStateResults stateResults, int occurrenceNumber, List<IFieldEdit> cementDetailsNames);

        public abstract void CementDetailLotNumber(IStateResults stateResults, int occurrenceNumber, List<IFieldEdit> cementDetailsNames);

        /// <summary>
        /// The constructor is internal, so only types in this assembly can derive from this class;
        /// outside code uses the derived CJRRH classes instead of adding new ones.
        /// </summary>
        internal CJRRH_StateMethodsBase()
        {
        }
    }
}
