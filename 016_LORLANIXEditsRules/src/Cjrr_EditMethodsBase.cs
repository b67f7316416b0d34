/*
 * Declares the default set of field-validation hooks plus three character-set helpers for a family
 * of edit-rule classes. Every public hook is virtual and has an empty body, so any hook a subclass
 * does not override adds nothing to messages and returns without effect. Each hook receives an
 * IMessages sink first, followed by either single IFieldEdit values or an occurrence number with
 * whole lists of IFieldEdit values. The caller decides which hooks run and in what order. The
 * internal helpers are shared checks that overriding hooks in the same assembly can call to test a
 * field's text against an allowed character set.
 */
using System.Collections.Generic;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules {
    /// <summary>
    /// Nothing in this class stores state, so one instance can serve any number of records.
    /// Renaming a hook or changing its parameter list breaks every override of it, because
    /// overrides must match the name and signature exactly.
    /// </summary>
    public abstract class CJRR_EditMethodsBase {
        /// <summary>
        /// Each single-field hook is named by field, then a number, then a suffix. Several fields
        /// have more than one hook (RecordID has three here and a fourth near the end), and each
        /// must be overridden separately.
        /// </summary>
        public virtual void RecordID_1_1(IMessages messages, IFieldEdit recordID) { }
        public virtual void RecordID_1_2(IMessages messages, IFieldEdit recordID) { }
        public virtual void RecordID_1_3(IMessages messages, IFieldEdit recordID) { }
        public virtual void RecordType_2_1(IMessages messages, IFieldEdit recordType) { }
        public virtual void RecordType_2_2(IMessages messages, IFieldEdit recordType) { }

        /// <summary>
        /// Declaration order has no effect on virtual dispatch. The province and submission hooks
        /// run only when and in whatever order the caller invokes them.
        /// </summary>
        public virtual void HospitalProvince_4_1(IMessages messages, IFieldEdit hospitalProvince) { }
        public virtual void HospitalProvince_4_2(IMessages messages, IFieldEdit hospitalProvince) { }
        public virtual void SubmissionType_5_1(IMessages messages, IFieldEdit submissionType) { }
        public virtual void SubmissionType_5_2(IMessages messages, IFieldEdit submissionType) { }
        public virtual void SurgeonID_6_1(IMessages messages, IFieldEdit surgeonID) { }
        public virtual void SurgeonLastName_7_2(IMessages messages, IFieldEdit surgeonLastName) { }
        public virtual void PatientFirstName_8_1(IMessages messages, IFieldEdit patientFirstName) { }
        public virtual void PatientFirstName_8_2(IMessages messages, IFieldEdit patientFirstName) { }
        public virtual void PatientFirstName_8_3(IMessages messages, IFieldEdit patientFirstName) { }
        public virtual void PatientLastName_9_1(IMessages messages, IFieldEdit patientLastName) { }
        public virtual void PatientLastName_9_2(IMessages messages, IFieldEdit patientLastName) { }
        public virtual void PatientLastName_9_3(IMessages messages, IFieldEdit patientLastName) { }
        /// <summary>
        /// 10_2 is declared before 10_1, but this changes nothing at run time, because the caller
        /// alone sets the order in which edits execute.
        /// </summary>
        public virtual void AuthorityIssuingHCN_10_2(IMessages messages, IFieldEdit authorityIssuingHCN) { }
        public virtual void AuthorityIssuingHCN_10_1(IMessages messages, IFieldEdit authorityIssuingHCN) { }
        /// <summary>
        /// 11_1, 11_3 and 11_4 also receive authorityIssuingHCN, so an override can judge the card
        /// number against the issuing authority in the same call. 11_2 sees the card number alone.
        /// </summary>
        public virtual void HealthCardNumber_11_1(IMessages messages, IFieldEdit healthCardNumber, IFieldEdit authorityIssuingHCN) { }
        public virtual void HealthCardNumber_11_2(IMessages messages, IFieldEdit healthCardNumber) { }
        public virtual void HealthCardNumber_11_3(IMessages messages, IFieldEdit healthCardNumber, IFieldEdit authorityIssuingHCN) { }
        public virtual void HealthCardNumber_11_4(IMessages messages, IFieldEdit healthCardNumber, IFieldEdit authorityIssuingHCN) { }

        public virtual void PatientBirthDate_12_1(IMessages messages, IFieldEdit patientBirthDate) { }
        /// <summary>
        /// This birth-date hook is the only one here that is also given surgeryDate, which allows
        /// an override to compare the two dates. 12_1 sees the birth date alone.
        /// </summary>
        public virtual void PatientBirthDate_12_3(IMessages messages, IFieldEdit patientBirthDate, IFieldEdit surgeryDate) { }
        public virtual void Gender_13_1(IMessages messages, IFieldEdit gender) { }
        public virtual void Gender_13_2(IMessages messages, IFieldEdit gender) { }

        /// <summary>
        /// PatientPostalCode has four hooks, declared in the order 14_2, 14_1, 14_3, 14_4. All take
        /// only the postal code field, so any cross-field comparison would have to come from
        /// elsewhere.
        /// </summary>
        public virtual void PatientPostalCode_14_2(IMessages messages, IFieldEdit patientPostalCode) { }
        public virtual void PatientPostalCode_14_1(IMessages messages, IFieldEdit patientPostalCode) { }
        public virtual void PatientPostalCode_14_3(IMessages messages, IFieldEdit patientPostalCode) { }
        public virtual void PatientPostalCode_14_4(IMessages messages, IFieldEdit patientPostalCode) { }
        public virtual void HospitalInstitutionNumber_15_1(IMessages messages, IFieldEdit hospitalInstitutionNumber) { }
        /// <summary>
        /// ChartNumber's first three hooks see only the chart number. A fourth overload-free hook,
        /// 16_4, is declared near the end of the class and additionally receives the health card
        /// number.
        /// </summary>
        public virtual void ChartNumber_16_1(IMessages messages, IFieldEdit chartNumber) { }
        public virtual void ChartNumber_16_2(IMessages messages, IFieldEdit chartNumber) { }
        public virtual void ChartNumber_16_3(IMessages messages, IFieldEdit chartNumber) { }
        public virtual void SurgeryDate_17_1(IMessages messages, IFieldEdit surgeryDate) { }

        /// <summary>
        /// Unlike SurgeryDate_17_1, this hook is passed fiscalYear as a second field, so an
        /// override can check the surgery date against it.
        /// </summary>
        public virtual void SurgeryDate_17_3(IMessages messages, IFieldEdit surgeryDate, IFieldEdit fiscalYear) { }
        public virtual void SideLocation_18_1(IMessages messages, IFieldEdit sideLocation) { }
        public virtual void SideLocation_18_2(IMessages messages, IFieldEdit sideLocation) { }
        public virtual void TypeOfReplacement_19_1(IMessages messages, IFieldEdit typeOfReplacement) { }
        /// <summary>
        /// 20_1 pairs the procedure type with typeOfReplacement. 20_3 and 20_4 pair it with
        /// recordType instead, so each override sees a different companion field.
        /// </summary>
        public virtual void TypeOfPrimaryProcedure_20_1(IMessages messages, IFieldEdit typeOfPrimaryProcedure, IFieldEdit typeOfReplacement) { }
        public virtual void TypeOfPrimaryProcedure_20_3(IMessages messages, IFieldEdit typeOfPrimaryProcedure, IFieldEdit recordType) { }
        public virtual void TypeOfPrimaryProcedure_20_4(IMessages messages, IFieldEdit typeOfPrimaryProcedure, IFieldEdit recordType) { }


        /// <summary>
        /// Hooks 20_5 to 20_16 each pair the procedure type with exactly one manufacturer field.
        /// Several fields recur: femoral component in 20_5, 20_11 and 20_14; tibial component in
        /// 20_6 and 20_9; patellar in 20_7 and 20_8; acetabular component in 20_13 and 20_16.
        /// 20_10, 20_12 and 20_15 take tibial insert, femoral head and acetabular insert liner
        /// respectively.
        /// </summary>
        public virtual void TypeOfPrimaryProcedure_20_5(IMessages messages, IFieldEdit typeOfPrimaryProcedure, IFieldEdit femoralComponentManufacturer) { }
        public virtual void TypeOfPrimaryProcedure_20_6(IMessages messages, IFieldEdit typeOfPrimaryProcedure, IFieldEdit tibialComponentManufacturer) { }
        public virtual void TypeOfPrimaryProcedure_20_7(IMessages messages, IFieldEdit typeOfPrimaryProcedure, IFieldEdit patellarComponentManufacturer) { }
        public virtual void TypeOfPrimaryProcedure_20_8(IMessages messages, IFieldEdit typeOfPrimaryProcedure, IFieldEdit patellarComponentManufacturer) { }
        public virtual void TypeOfPrimaryProcedure_20_9(IMessages messages, IFieldEdit typeOfPrimaryProcedure, IFieldEdit tibialComponentManufacturer) { }
        public virtual void TypeOfPrimaryProcedure_20_10(IMessages messages, IFieldEdit typeOfPrimaryProcedure, IFieldEdit tibialInsertManufacturer) { }
        public virtual void TypeOfPrimaryProcedure_20_11(IMessages messages, IFieldEdit typeOfPrimaryProcedure, IFieldEdit femoralComponentManufacturer) { }
        public virtual void TypeOfPrimaryProcedure_20_12(IMessages messages, IFieldEdit typeOfPrimaryProcedure, IFieldEdit femoralHeadManufacturer) { }
        public virtual void TypeOfPrimaryProcedure_20_13(IMessages messages, IFieldEdit typeOfPrimaryProcedure, IFieldEdit acetabularComponentManufacturer) { }
        public virtual void TypeOfPrimaryProcedure_20_14(IMessages messages, IFieldEdit typeOfPrimaryProcedure, IFieldEdit femoralComponentManufacturer) { }
        public virtual void TypeOfPrimaryProcedure_20_15(IMessages messages, IFieldEdit typeOfPrimaryProcedure, IFieldEdit acetabularInsertLinerManufacturer) { }
        public virtual void TypeOfPrimaryProcedure_20_16(IMessages messages, IFieldEdit typeOfPrimaryProcedure, IFieldEdit acetabularComponentManufacturer) { }

        /// <summary>
        /// 21_1 and 21_2 receive both recordType and typeOfReplacement, while 21_3 and 21_4 receive
        /// only typeOfReplacement. The ReasonForRevision hooks below repeat the same split.
        /// </summary>
        public virtual void DiagnosisGrouping_21_1(IMessages messages, IFieldEdit diagnosisGrouping, IFieldEdit recordType, IFieldEdit typeOfReplacement) { }
        public virtual void DiagnosisGrouping_21_2(IMessages messages, IFieldEdit diagnosisGrouping, IFieldEdit recordType, IFieldEdit typeOfReplacement) { }
        public virtual void DiagnosisGrouping_21_3(IMessages messages, IFieldEdit diagnosisGrouping, IFieldEdit typeOfReplacement) { }
        public virtual void DiagnosisGrouping_21_4(IMessages messages, IFieldEdit diagnosisGrouping, IFieldEdit typeOfReplacement) { }

        public virtual void ReasonForRevision_22_1(IMessages messages, IFieldEdit reasonForRevision, IFieldEdit recordType, IFieldEdit typeOfReplacement) { }
        public virtual void ReasonForRevision_22_2(IMessages messages, IFieldEdit reasonForRevision, IFieldEdit recordType, IFieldEdit typeOfReplacement) { }
        public virtual void ReasonForRevision_22_3(IMessages messages, IFieldEdit reasonForRevision, IFieldEdit typeOfReplacement) { }
        public virtual void ReasonForRevision_22_4(IMessages messages, IFieldEdit reasonForRevision, IFieldEdit typeOfReplacement) { }
        /// <summary>
        /// K_A takes recordType plus femoral, tibial, tibial insert and patellar manufacturers and
        /// the cement name as single values. It and H_A are the widest hooks, seeing five component
        /// fields in one call.
        /// </summary>
        public virtual void ComponentManufacturer_K_A(IMessages messages, IFieldEdit recordType, IFieldEdit femoralComponentManufacturer,
            IFieldEdit tibialComponentManufacturer, IFieldEdit tibialInsertManufacturer, IFieldEdit patellarComponentManufacturer, IFieldEdit cementDetailsName) { }
        /// <summary>
        /// H_A mirrors K_A but covers femoral, femoral head, acetabular component and acetabular
        /// insert manufacturers, plus the cement name.
        /// </summary>
        public virtual void ComponentManufacturer_H_A(IMessages messages, IFieldEdit recordType, IFieldEdit femoralComponentManufacturer,
            IFieldEdit femoralHeadManufacturer, IFieldEdit acetabularComponentManufacturer, IFieldEdit acetabularInsertManufacturer, IFieldEdit cementDetailsName) { }


        /// <summary>
        /// The repeating-field hooks take an occurrence number alongside the whole list for that
        /// field. The base does not check occurrenceNumber against the list's Count, so any bounds
        /// handling belongs to the override or the caller.
        /// </summary>
        public virtual void FemoralComponentManufacturer_23_B(IMessages messages, int occurrenceNumber,
            List<IFieldEdit> femoralComponentManufacturers) { }
        public virtual void FemoralComponentManufacturer_23_1(IMessages messages, int occurrenceNumber,
            List<IFieldEdit> femoralComponentManufacturers) { }
        public virtual void FemoralComponentManufacturerOther_24_1(IMessages messages, int occurrenceNumber,
            List<IFieldEdit> femoralComponentManufacturerOthers) { }
        public virtual void FemoralComponentManufacturerOther_24_2(IMessages messages, int occurrenceNumber,
            List<IFieldEdit> femoralComponentManufacturerOthers) { }
        /// <summary>
        /// The _24_4 hook, like every _4 "Other" hook below, takes two lists: the Other values and
        /// the matching manufacturer values. An override can therefore read the same occurrence
        /// from both.
        /// </summary>
        public virtual void FemoralComponentManufacturerOther_24_4(IMessages messages, int occurrenceNumber,
            List<IFieldEdit> femoralComponentManufacturerOthers, List<IFieldEdit> femoralComponentManufacturers) { }

        public virtual void FemoralComponentCatalogue_25_1(IMessages messages, int occurrenceNumber,
            List<IFieldEdit> femoralComponentCatalogues) { }
        public virtual void FemoralComponentCatalogue_25_2(IMessages messages, int occurrenceNumber,
            List<IFieldEdit> femoralComponentCatalogues) { }
        public virtual void FemoralComponentLot_26_1(IMessages messages, int occurrenceNumber,
            List<IFieldEdit> femoralComponentLots) { }
        public virtual void FemoralComponentLot_26_2(IMessages messages, int occurrenceNumber,
            List<IFieldEdit> femoralComponentLots) { }

        /// <summary>
        /// FemoralHeadManufacturer mixes shapes. 35_C and 35_2 take the repeating list, while 35_1
        /// further down takes single IFieldEdit values.
        /// </summary>
        public virtual void FemoralHeadManufacturer_35_C(IMessages messages, int occurrenceNumber,
            List<IFieldEdit> femoralHeadManufacturers) { }
        public virtual void FemoralHeadManufacturer_35_2(IMessages messages, int occurrenceNumber,
            List<IFieldEdit> femoralHeadManufacturers) { }
        /// <summary>
        /// This hook is given recordType, the head and component manufacturers, and the primary
        /// procedure type as single fields, not lists. An override therefore works on one value of
        /// each rather than on an occurrence.
        /// </summary>
        public virtual void FemoralHeadManufacturer_35_1(IMessages messages, IFieldEdit recordType, IFieldEdit femoralHeadManufacturer,
            IFieldEdit femoralComponentManufacturer, IFieldEdit typePrimaryProcedure) { }
        public virtual void FemoralHeadManufacturerOther_36_1(IMessages messages, int occurrenceNumber,
            List<IFieldEdit> femoralHeadManufacturerOthers) { }
        public virtual void FemoralHeadManufacturerOther_36_2(IMessages messages, int occurrenceNumber,
            List<IFieldEdit> femoralHeadManufacturerOthers) { }
        public virtual void FemoralHeadManufacturerOther_36_4(IMessages messages, int occurrenceNumber,
            List<IFieldEdit> femoralHeadManufacturerOthers, List<IFieldEdit> femoralHeadManufacturers) { }

        public virtual void FemoralHeadCatalogue_37_1(IMessages messages, int occurrenceNumber,
            List<IFieldEdit> femoralHeadCatalogues) { }
        public virtual void FemoralHeadCatalogue_37_2(IMessages messages, int occurrenceNumber,
            List<IFieldEdit> femoralHeadCatalogues) { }
        public virtual void FemoralHeadLot_38_1(IMessages messages, int occurrenceNumber,
            List<IFieldEdit> femoralHeadLots) { }
        public virtual void FemoralHeadLot_38_2(IMessages messages, int occurrenceNumber,
            List<IFieldEdit> femoralHeadLots) { }

        public virtual void AcetabularComponentManufacturer_47_D(IMessages messages, int occurrenceNumber,
            List<IFieldEdit> acetabularComponentManufacturers) { }
        public virtual void AcetabularComponentManufacturer_47_1(IMessages messages, int occurrenceNumber,
            List<IFieldEdit> acetabularComponentManufacturers) { }
        public virtual void AcetabularComponentManufacturerOther_48_1(IMessages messages, int occurrenceNumber,
            List<IFieldEdit> acetabularComponentManufacturerOthers) { }
        public virtual void AcetabularComponentManufacturerOther_48_2(IMessages messages, int occurrenceNumber,
            List<IFieldEdit> acetabularComponentManufacturerOthers) { }
        public virtual void AcetabularComponentManufacturerOther_48_4(IMessages messages, int occurrenceNumber,
            List<IFieldEdit> acetabularComponentManufacturerOthers, List<IFieldEdit> acetabularComponentManufacturers) { }


        public virtual void AcetabularComponentCatalogue_49_1(IMessages messages, int occurrenceNumber,
            List<IFieldEdit> acetabularComponentCatalogues) { }
        public virtual void AcetabularComponentCatalogue_49_2(IMessages messages, int occurrenceNumber,
            List<IFieldEdit> acetabularComponentCatalogues) { }
        public virtual void AcetabularComponentLot_50_1(IMessages messages, int occurrenceNumber,
            List<IFieldEdit> acetabularComponentLots) { }
        public virtual void AcetabularComponentLot_50_2(IMessages messages, int occurrenceNumber,
            List<IFieldEdit> acetabularComponentLots) { }

        public virtual void AcetabularInsertManufacturer_59_E(IMessages messages, int occurrenceNumber,
            List<IFieldEdit> acetabularInsertManufacturers) { }
        public virtual void AcetabularInsertManufacturer_59_2(IMessages messages, int occurrenceNumber,
            List<IFieldEdit> acetabularInsertManufacturers) { }
        /// <summary>
        /// Like FemoralHeadManufacturer_35_1, this hook takes single fields: recordType, the insert
        /// manufacturer and the acetabular component manufacturer, instead of the
        /// occurrence-and-list form its siblings use.
        /// </summary>
        public virtual void AcetabularInsertManufacturer_59_1(IMessages messages, IFieldEdit recordType, IFieldEdit acetabularInsertManufacturer,
            IFieldEdit acetabularComponentManufacturer) { }
        public virtual void AcetabularInsertManufacturerOther_60_1(IMessages messages, int occurrenceNumber,
            List<IFieldEdit> acetabularInsertManufacturerOthers) { }
        public virtual void AcetabularInsertManufacturerOther_60_2(IMessages messages, int occurrenceNumber,
            List<IFieldEdit> acetabularInsertManufacturerOthers) { }
        public virtual void AcetabularInsertManufacturerOther_60_4(IMessages messages, int occurrenceNumber,
            List<IFieldEdit> acetabularInsertManufacturerOthers, List<IFieldEdit> acetabularInsertManufacturers) { }

        public virtual void AcetabularInsertCatalogue_61_1(IMessages messages, int occurrenceNumber,
            List<IFieldEdit> acetabularInsertCatalogues) { }
        public virtual void AcetabularInsertCatalogue_61_2(IMessages messages, int occurrenceNumber,
            List<IFieldEdit> acetabularInsertCatalogues) { }

        public virtual void AcetabularInsertLot_62_1(IMessages messages, int occurrenceNumber,
            List<IFieldEdit> acetabularInsertLots) { }
        public virtual void AcetabularInsertLot_62_2(IMessages messages, int occurrenceNumber,
            List<IFieldEdit> acetabularInsertLots) { }

        /// <summary>
        /// The tibial hooks reuse the numbers 35 to 38, 47 to 50 and 59 to 62 that femoral head,
        /// acetabular and patellar hooks also use. Only the field-name prefix tells them apart, so
        /// a number alone never identifies a hook.
        /// </summary>
        public virtual void TibialComponentManufacturer_35_F(IMessages messages, int occurrenceNumber,
            List<IFieldEdit> tibialComponentManufacturers) { }
        public virtual void TibialComponentManufacturer_35_1(IMessages messages, int occurrenceNumber,
            List<IFieldEdit> tibialComponentManufacturers) { }
        public virtual void TibialComponentManufacturerOther_36_1(IMessages messages, int occurrenceNumber,
            List<IFieldEdit> tibialComponentManufacturerOthers) { }
        public virtual void TibialComponentManufacturerOther_36_2(IMessages messages, int occurrenceNumber,
            List<IFieldEdit> tibialComponentManufacturerOthers) { }
        public virtual void TibialComponentManufacturerOther_36_4(IMessages messages, int occurrenceNumber,
            List<IFieldEdit> tibialComponentManufacturerOthers, List<IFieldEdit> tibialComponentManufacturers) { }

        public virtual void TibialComponentCatalogue_37_1(IMessages messages, int occurrenceNumber,
            List<IFieldEdit> tibialComponentCatalogues) { }
        public virtual void TibialComponentCatalogue_37_2(IMessages messages, int occurrenceNumber,
            List<IFieldEdit> tibialComponentCatalogues) { }
        public virtual void TibialComponentLot_38_1(IMessages messages, int occurrenceNumber,
            List<IFieldEdit> tibialComponentLots) { }
        public virtual void TibialComponentLot_38_2(IMessages messages, int occurrenceNumber,
            List<IFieldEdit> tibialComponentLots) { }

        public virtual void TibialInsertManufacturer_47_G(IMessages messages, int occurrenceNumber,
            List<IFieldEdit> tibialInsertManufacturers) { }
        public virtual void TibialInsertManufacturer_47_2(IMessages messages, int occurrenceNumber,
            List<IFieldEdit> tibialInsertManufacturers) { }
        /// <summary>
        /// This is a single-value hook taking recordType, the tibial insert manufacturer and the
        /// tibial component manufacturer, in contrast to the list-based 47_G and 47_2 declared just
        /// above.
        /// </summary>
        public virtual void TibialInsertManufacturer_47_1(IMessages messages, IFieldEdit recordType, IFieldEdit tibialInsertManufacturer,
            IFieldEdit tibialComponentManufacturer) { }
        public virtual void TibialInsertManufacturerOther_48_1(IMessages messages, int occurrenceNumber,
            List<IFieldEdit> tibialInsertManufacturerOthers) { }
        public virtual void TibialInsertManufacturerOther_48_2(IMessages messages, int occurrenceNumber,
            List<IFieldEdit> tibialInsertManufacturerOthers) { }
        public virtual void TibialInsertManufacturerOther_48_4(IMessages messages, int occurrenceNumber,
            List<IFieldEdit> tibialInsertManufacturerOthers, List<IFieldEdit> tibialInsertManufacturers) { }
        public virtual void TibialInsertCatalogue_49_1(IMessages messages, int occurrenceNumber,
            List<IFieldEdit> tibialInsertCatalogues) { }
        public virtual void TibialInsertCatalogue_49_2(IMessages messages, int occurrenceNumber,
            List<IFieldEdit> tibialInsertCatalogues) { }
        public virtual void TibialInsertLot_50_1(IMessages messages, int occurrenceNumber,
            List<IFieldEdit> tibialInsertLots) { }
        public virtual void TibialInsertLot_50_2(IMessages messages, int occurrenceNumber,
            List<IFieldEdit> tibialInsertLots) { }

        /// <summary>
        /// The patellar set follows the same pattern as the others: a lettered hook and a _1 hook
        /// on the manufacturer list, three Other hooks with _4 taking both lists, and then
        /// catalogue and lot pairs.
        /// </summary>
        public virtual void PatellarComponentManufacturer_59_H(IMessages messages, int occurrenceNumber,
            List<IFieldEdit> patellarComponentManufacturers) { }
        public virtual void PatellarComponentManufacturer_59_1(IMessages messages, int occurrenceNumber,
            List<IFieldEdit> patellarComponentManufacturers) { }
        public virtual void PatellarComponentManufacturerOther_60_1(IMessages messages, int occurrenceNumber,
            List<IFieldEdit> patellarComponentManufacturerOthers) { }
        public virtual void PatellarComponentManufacturerOther_60_2(IMessages messages, int occurrenceNumber,
            List<IFieldEdit> patellarComponentManufacturerOthers) { }
        public virtual void PatellarComponentManufacturerOther_60_4(IMessages messages, int occurrenceNumber,
            List<IFieldEdit> PatellarComponentManufacturerOthers, List<IFieldEdit> patellarComponentManufacturers) { }
        public virtual void PatellarComponentCatalogue_61_1(IMessages messages, int occurrenceNumber,
            List<IFieldEdit> patellarComponentCatalogues) { }
        public virtual void PatellarComponentCatalogue_61_2(IMessages messages, int occurrenceNumber,
            List<IFieldEdit> patellarComponentCatalogues) { }
        public virtual void PatellarComponentLot_62_1(IMessages messages, int occurrenceNumber,
            List<IFieldEdit> patellarComponentLots) { }
        public virtual void PatellarComponentLot_62_2(IMessages messages, int occurrenceNumber,
            List<IFieldEdit> patellarComponentLots) { }

        public virtual void CementDetailName_71_I(IMessages messages, int occurrenceNumber,
            List<IFieldEdit> cementDetailsNames) { }
        public virtual void CementDetailName_71_1(IMessages messages, int occurrenceNumber,
            List<IFieldEdit> cementDetailNames) { }
        public virtual void CementDetailNameOther_72_1(IMessages messages, int occurrenceNumber,
            List<IFieldEdit> cementDetailNameOthers) { }
        public virtual void CementDetailNameOther_72_2(IMessages messages, int occurrenceNumber,
            List<IFieldEdit> cementDetailNameOthers) { }
        public virtual void CementDetailNameOther_72_4(IMessages messages, int occurrenceNumber,
            List<IFieldEdit> cementDetailsNameOthers, List<IFieldEdit> cementDetailNames) { }
        public virtual void CementDetailCatalogue_73_1(IMessages messages, int occurrenceNumber,
            List<IFieldEdit> cementDetailCatalogues) { }
        public virtual void CementDetailCatalogue_73_2(IMessages messages, int occurrenceNumber,
            List<IFieldEdit> cementDetailCatalogues) { }
        public virtual void CementDetailLot_74_1(IMessages messages, int occurrenceNumber,
            List<IFieldEdit> cementDetailLots) { }
        public virtual void CementDetailLot_74_2(IMessages messages, int occurrenceNumber,
            List<IFieldEdit> cementDetailLots) { }
        /// <summary>
        /// These two cross-field hooks both receive healthCardNumber as a second field. Being
        /// declared last has no bearing on when they run.
        /// </summary>
        public virtual void ChartNumber_16_4(IMessages messages, IFieldEdit chartNumber, IFieldEdit healthCardNumber) { }
        public virtual void RecordID_1_7(IMessages messages, IFieldEdit recordID, IFieldEdit healthCardNumber) { }

        /// <summary>
        /// The class is abstract, so it is never instantiated directly. Making the constructor
        /// internal means only code that can see internal members can write a class deriving from
        /// it.
        /// </summary>
        internal CJRR_EditMethodsBase() {
        }

        /// <summary>
        /// Returns false for an empty string. Otherwise it returns true only if every character is
        /// a Unicode letter, a space, a hyphen, a period or an apostrophe. For example,
        /// "O'Neil-Smith" returns true, while "Anne2" returns false at '2'. A string of only spaces
        /// passes, and a null value throws when Length is read.
        /// </summary>
        internal virtual bool CheckNameCharacters(string value) {

            if (value.Length == 0)
                return false;

            // The loop returns false at the first disallowed character. Later characters are not
            // examined, so the result is the same no matter how many bad characters follow.
            char[] arr = value.ToCharArray();

            for (int i = 0; i < arr.Length; i++) {
                // char.IsLetter accepts letters from any script, not only A to Z. For example,
                // "José" passes.
                if (!char.IsLetter(arr[i])
                    && !arr[i].Equals(' ')
                    && !arr[i].Equals('-')
                    && !arr[i].Equals('.')
                    && !arr[i].Equals('\'')
                )
                    return false;
            }

            return true;
        }
        /// <summary>
        /// Accepts the same set as CheckNameCharacters plus anything char.IsNumber reports as
        /// numeric. Empty input returns false, and null throws at Length.
        /// </summary>
        internal virtual bool CheckOtherCharacters(string value) {
            if (value.Length == 0)
                return false;

            char[] arr = value.ToCharArray();

            for (int i = 0; i < arr.Length; i++) {
                // char.IsNumber accepts more than the digits 0 to 9; Unicode numeric characters
                // such as fractions also pass. For example, "Unit 4-B" returns true, while "4#B"
                // returns false at '#'.
                if (!char.IsNumber(arr[i])
                     && !char.IsLetter(arr[i])
                     && !arr[i].Equals(' ')
                     && !arr[i].Equals('-')
                     && !arr[i].Equals('.')
                     && !arr[i].Equals('\'')
                 )
                    return false;
            }

            return true;
        }

        /// <summary>
        /// This is the widest of the three sets. It adds underscore, percent, slash, dollar and a
        /// closing square bracket to letters, numbers, space, hyphen, period and apostrophe. Empty
        /// input returns false.
        /// </summary>
        internal virtual bool CheckProductCharacters(string value) {
            if (value.Length == 0)
                return false;

            char[] arr = value.ToCharArray();

            for (int i = 0; i < arr.Length; i++) {
                // Only the closing bracket is listed, so "AB]12" passes but "[AB]" fails at the
                // opening '['. For example, "X_10/5%" returns true, while "X#1" returns false at
                // '#'.
                if (!char.IsNumber(arr[i])
                     && !char.IsLetter(arr[i])
                     && !arr[i].Equals('_')
                     && !arr[i].Equals(' ')
                     && !arr[i].Equals('-')
                     && !arr[i].Equals('.')
                     && !arr[i].Equals('\'')
                     && !arr[i].Equals('%')
                     && !arr[i].Equals('/')
                     && !arr[i].Equals('$')
                     && !arr[i].Equals(']')
                 )
                    return false;
            }

            // Reached only when every character matched one of the allowed tests, so a true result
            // means the whole string was checked.
            return true;
        }
    }
}
