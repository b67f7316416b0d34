/*
 * Declares the contract for field-level state checks on one record. Each single-valued field has a
 * method that returns its own IStateResult. Each repeating implant or cement field has a void
 * method that receives a shared IStateResults collection, an occurrence number and the list of
 * edits for its group. Several methods also take another field's IFieldEdit or an abstract-profile
 * flag, so the caller must have those edits ready before calling the methods that need them. The
 * base class holds no state and no logic.
 */
using System.Collections.Generic;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// Every member below is abstract, so a concrete derived class must override all of them. The
    /// class itself cannot be instantiated.
    /// </summary>
    public abstract class CJRRK_StateMethodsBase
    {
        public abstract IStateResult RecordID();
        public abstract IStateResult ModuleType();
        public abstract IStateResult ModuleID();
        public abstract IStateResult ModuleLink();
        public abstract IStateResult VisitDate();
        /// <summary>
        /// The profile flag comes in as a plain bool, not as a field edit.
        /// AbstractInstitutionNumber, HospitalInstitutionNumber, HospitalChartNumber and
        /// SurgeryDate take the same flag, so a caller should pass one consistent value across all
        /// five.
        /// </summary>
        public abstract IStateResult AbstractProfileName(bool isAbstractProfile);
        public abstract IStateResult RegionalLink();
        public abstract IStateResult HospitalLink();
        public abstract IStateResult AbstractRecordLink();
        public abstract IStateResult AbstractMainDiagnosisCode();
        public abstract IStateResult AbstractInterventionCode();
        /// <summary>
        /// Takes the abstract record link edit and the file-create edit along with the profile
        /// flag, so this result can depend on two other fields.
        /// </summary>
        public abstract IStateResult AbstractInstitutionNumber(bool isAbstractProfile, IFieldEdit abstractRecordLink, IFieldEdit isFileCreate);
        public abstract IStateResult AbstractAdmissionDate();
        public abstract IStateResult AbstractAdmissionTime();
        public abstract IStateResult AbstractDischargeDate();
        public abstract IStateResult AbstractDischargeTime();
        public abstract IStateResult RecordTypeDesignation();
        public abstract IStateResult FiscalYearSurgery();
        public abstract IStateResult HospitalProvinceCode();
        public abstract IStateResult RecordSubmissionObjective();
        /// <summary>
        /// isFileCreate arrives as an IFieldEdit, not a bool. The same edit goes to the patient
        /// first and last name, health card, birth date and gender methods and to both
        /// institution-number methods. The middle and maiden name methods do not take it.
        /// </summary>
        public abstract IStateResult ProviderNumber(IFieldEdit isFileCreate);
        public abstract IStateResult SurgeonID();
        public abstract IStateResult SurgeonFirstName();
        public abstract IStateResult SurgeonLastName();
        public abstract IStateResult PatientFirstName(IFieldEdit isFileCreate);
        public abstract IStateResult PatientMiddleName();
        public abstract IStateResult PatientLastName(IFieldEdit isFileCreate);
        public abstract IStateResult PatientMaidenName();
        public abstract IStateResult HealthCardAuthorityCode(IFieldEdit isFileCreate);
        /// <summary>
        /// Also receives the health card authority code edit, so the number check has the authority
        /// field as an input.
        /// </summary>
        public abstract IStateResult HealthCardNumber(IFieldEdit healthCardAuthorityCode, IFieldEdit isFileCreate);
        public abstract IStateResult HealthCardVersion(IFieldEdit isFileCreate);
        public abstract IStateResult PatientBirthDate(IFieldEdit isFileCreate);
        public abstract IStateResult PatientGender(IFieldEdit isFileCreate);
        public abstract IStateResult PatientPostalCode();
        public abstract IStateResult HospitalInstitutionNumber(bool isAbstractProfile, IFieldEdit isFileCreate);
        public abstract IStateResult HospitalChartNumber(bool isAbstractProfile);
        public abstract IStateResult SurgeryDate(bool isAbstractProfile);
        public abstract IStateResult SideLocation();
        public abstract IStateResult TypeReplacement();
        /// <summary>
        /// The type-replacement edit is an input here and in the next two methods, making the
        /// primary procedure, diagnosis grouping and revision reason results depend on that field.
        /// </summary>
        public abstract IStateResult TypePrimaryProcedure(IFieldEdit typeReplacement);
        public abstract IStateResult DiagnosisGrouping(IFieldEdit typeReplacement);
        public abstract IStateResult ReasonRevision(IFieldEdit typeReplacement);
        public abstract IStateResult CoderNumber();
        /// <summary>
        /// Each implant group follows the same shape: a sticker code that returns one result, then
        /// manufacturer, manufacturer-other, product number and lot number methods called per
        /// occurrence.
        /// </summary>
        public abstract IStateResult FemoralComponentStickerCode();
        /// <summary>
        /// Returns nothing, so any result for this occurrence reaches the caller only through
        /// stateResults. occurrenceNumber says which repetition is being checked, while the whole
        /// manufacturer list for the group is passed in.
        /// </summary>
        public abstract void FemoralComponentManufacturer(IStateResults stateResults, int occurrenceNumber, List<IFieldEdit> femoralComponentManufacturers, IFieldEdit typePrimaryProcedure);
        /// <summary>
        /// Gets the group's manufacturer list rather than a list of its own field's edits. Unlike
        /// the manufacturer method, it receives no primary procedure edit.
        /// </summary>
        public abstract void FemoralComponentManufacturerOther(IStateResults stateResults, int occurrenceNumber, List<IFieldEdit> femoralComponentManufacturers);
        public abstract void FemoralComponentProductNumber(IStateResults stateResults, int occurrenceNumber, List<IFieldEdit> femoralComponentManufacturers);
        public abstract void FemoralComponentLotNumber(IStateResults stateResults, int occurrenceNumber, List<IFieldEdit> femoralComponentManufacturers);
        public abstract IStateResult TibialComponentStickerCode();
        public abstract void TibialComponentManufacturer(IStateResults stateResults, int occurrenceNumber, List<IFieldEdit> tibialComponentManufacturers, IFieldEdit typePrimaryProcedure);
        public abstract void TibialComponentManufacturerOther(IStateResults stateResults, int occurrenceNumber, List<IFieldEdit> tibialComponentManufacturers);
        public abstract void TibialComponentProductNumber(IStateResults stateResults, int occurrenceNumber, List<IFieldEdit> tibialComponentManufacturers);
        public abstract void TibialComponentLotNumber(IStateResults stateResults, int occurrenceNumber, List<IFieldEdit> tibialComponentManufacturers);
        public abstract IStateResult TibialInsertStickerCode();
        public abstract void TibialInsertManufacturer(IStateResults stateResults, int occurrenceNumber, List<IFieldEdit> tibialInsertManufacturers, IFieldEdit typePrimaryProcedure);
        public abstract void TibialInsertManufacturerOther(IStateResults stateResults, int occurrenceNumber, List<IFieldEdit> tibialInsertManufacturers);
        public abstract void TibialInsertProductNumber(IStateResults stateResults, int occurrenceNumber, List<IFieldEdit> tibialInsertManufacturers);
        public abstract void TibialInsertLotNumber(IStateResults stateResults, int occurrenceNumber, List<IFieldEdit> tibialInsertManufacturers);
        public abstract IStateResult PatellarComponentStickerCode();
        public abstract void PatellarComponentManufacturer(IStateResults stateResults, int occurrenceNumber, List<IFieldEdit> patellarComponentManufacturers, IFieldEdit typePrimaryProcedure);
        public abstract void PatellarComponentManufacturerOther(IStateResults stateResults, int occurrenceNumber, List<IFieldEdit> patellarComponentManufacturers);
        public abstract void PatellarComponentProductNumber(IStateResults stateResults, int occurrenceNumber, List<IFieldEdit> patellarComponentManufacturers);
        public abstract void PatellarComponentLotNumber(IStateResults stateResults, int occurrenceNumber, List<IFieldEdit> patellarComponentManufacturers);
        public abstract IStateResult CementDetailsStickerCode();
        /// <summary>
        /// Unlike the implant manufacturers, the cement name returns a single result and takes no
        /// primary procedure input. Its name-other, product and lot methods still take the list of
        /// cement name edits per occurrence.
        /// </summary>
        public abstract IStateResult CementDetailsName();
        public abstract void CementDetailsNameOther(IStateResults stateResults, int occurrenceNumber, List<IFieldEdit> cementDetailsNames);
        public abstract void CementDetailsProductNumber(IStateResults stateResults, int occurrenceNumber, List<IFieldEdit> cementDetailsNames);
        public abstract void CementDetailsLotNumber(IStateResults stateResults, int occurrenceNumber, List<IFieldEdit> cementDetailsNames);

        /// <summary>
        /// An internal constructor means only types in this assembly, or an assembly granted access
        /// to its internals, can derive from this class.
        /// </summary>
        internal CJRRK_StateMethodsBase()
        {
        }
    }
}
