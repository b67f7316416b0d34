/*
 * Decides, field by field, whether each field of a record should be enabled or disabled, by
 * overriding the state methods of CJRRH_StateMethodsBase. Single fields return one cStateResult
 * built from a fixed key string, occurrence 1, an eFieldEnabled value and eFieldStatus.None, or
 * return null where this class supplies no state. Repeating fields instead add one result per
 * occurrence to an IStateResults that the caller supplies. The deciding inputs are plain flags and
 * the ValidateValue strings of other fields: the abstract-profile flag, the file-create field, the
 * type-replacement field, the type-primary-procedure field, and each occurrence's manufacturer or
 * cement name entry. Nothing is stored between calls, so the methods can run in any order, and
 * each result reflects only the values passed at call time.
 */
using System;
using System.Collections.Generic;
using LORLANIX.ClassInterfaces;
using LORLANIX.EditsRules;
using LORLANIX.Common;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// Declares no fields. Every override works only from its arguments and either returns a new
    /// result object or null, or appends to the IStateResults it is given.
    /// </summary>
    public class CJRRH_StateMethods2013 : CJRRH_StateMethodsBase
    {
        /// <summary>
        /// Internal, so only code in the same assembly can create instances; there is nothing to
        /// initialise.
        /// </summary>
        internal CJRRH_StateMethods2013()
        {
        }

        /// <summary>
        /// RecordID through VisitDate return null instead of a result object, so this class gives
        /// no state for those fields.
        /// </summary>
        public override IStateResult RecordID() { return null; }

        public override IStateResult ModuleType() { return null; }

        public override IStateResult ModuleID() { return null; }

        public override IStateResult ModuleLink() { return null; }

        public override IStateResult VisitDate() { return null; }

        /// <summary>
        /// Works the reverse way from most methods here: the field is enabled only for an abstract
        /// profile. Otherwise it is disabled and gets the extra true argument, which in this file
        /// appears only on disabled results.
        /// </summary>
        public override IStateResult AbstractProfileName(bool isAbstractProfile)
        {
            if (isAbstractProfile)
                return new cStateResult("FK49996", 1, eFieldEnabled.Enable, eFieldStatus.None);
            return new cStateResult("FK49996", 1, eFieldEnabled.Disable, eFieldStatus.None, true);
        }

        /// <summary>
        /// RegionalLink returns null like the record fields above.
        /// </summary>
        public override IStateResult RegionalLink() { return null; }

        /// <summary>
        /// Unconditional: the hospital link is always reported disabled at occurrence 1, without
        /// the extra flag.
        /// </summary>
        public override IStateResult HospitalLink()
        {
            return new cStateResult("FK40013", 1, eFieldEnabled.Disable, eFieldStatus.None);
        }

        /// <summary>
        /// The abstract record link, diagnosis and intervention fields return null. The record
        /// link's value is still read elsewhere, by AbstractInstitutionNumber.
        /// </summary>
        public override IStateResult AbstractRecordLink() { return null; }

        public override IStateResult AbstractMainDiagnosisCode() { return null; }

        public override IStateResult AbstractInterventionCode() { return null; }

        /// <summary>
        /// Three outcomes, tested in order. An abstract profile wins and returns disabled with the
        /// extra true argument. Otherwise a non-empty abstract record link, or a file-create value
        /// of Y, disables it without that flag. Only when neither applies is it enabled.
        /// </summary>
        public override IStateResult AbstractInstitutionNumber(bool isAbstractProfile, IFieldEdit abstractRecordLink, IFieldEdit isFileCreate)
        {
            if (isAbstractProfile)
                return new cStateResult("FK40017", 1, eFieldEnabled.Disable, eFieldStatus.None, true);
            // ToUpper makes the file-create test case-insensitive, so y also disables. A null
            // ValidateValue on either field throws here. Example: an empty link with file-create y
            // gives Disable; an empty link with file-create N gives Enable.
            if (abstractRecordLink.ValidateValue.Length > 0 || isFileCreate.ValidateValue.ToUpper() == "Y")
                return new cStateResult("FK40017", 1, eFieldEnabled.Disable, eFieldStatus.None);
            return new cStateResult("FK40017", 1, eFieldEnabled.Enable, eFieldStatus.None);
        }

        /// <summary>
        /// The admission and discharge dates and times, record type, fiscal year, province and
        /// submission objective all return null.
        /// </summary>
        public override IStateResult AbstractAdmissionDate() { return null; }

        public override IStateResult AbstractAdmissionTime() { return null; }

        public override IStateResult AbstractDischargeDate() { return null; }

        public override IStateResult AbstractDischargeTime() { return null; }

        public override IStateResult RecordTypeDesignation() { return null; }

        public override IStateResult FiscalYearSurgery() { return null; }

        public override IStateResult HospitalProvinceCode() { return null; }

        public override IStateResult RecordSubmissionObjective() { return null; }

        /// <summary>
        /// The file-create test here is an exact, case-sensitive match on Y. Unlike
        /// AbstractInstitutionNumber, a lowercase y leaves the field enabled. The same exact-match
        /// rule repeats for the patient name, health card, birth date and gender fields below, each
        /// under its own key.
        /// </summary>
        public override IStateResult ProviderNumber(IFieldEdit isFileCreate)
        {
            if (isFileCreate.ValidateValue == "Y")
                return new cStateResult("FK40106", 1, eFieldEnabled.Disable, eFieldStatus.None);
            return new cStateResult("FK40106", 1, eFieldEnabled.Enable, eFieldStatus.None);
        }

        /// <summary>
        /// The surgeon fields return null and are not affected by file creation.
        /// </summary>
        public override IStateResult SurgeonID() { return null; }

        public override IStateResult SurgeonFirstName() { return null; }

        public override IStateResult SurgeonLastName() { return null; }

        /// <summary>
        /// Same rule as ProviderNumber: disabled only when the file-create value is exactly Y.
        /// </summary>
        public override IStateResult PatientFirstName(IFieldEdit isFileCreate)
        {
            if (isFileCreate.ValidateValue == "Y")
                return new cStateResult("FK40110", 1, eFieldEnabled.Disable, eFieldStatus.None);
            return new cStateResult("FK40110", 1, eFieldEnabled.Enable, eFieldStatus.None);
        }

        /// <summary>
        /// The middle and maiden names return null, unlike the first and last names around them,
        /// which lock on file creation.
        /// </summary>
        public override IStateResult PatientMiddleName() { return null; }

        /// <summary>
        /// Same exact-Y rule, under its own key.
        /// </summary>
        public override IStateResult PatientLastName(IFieldEdit isFileCreate)
        {
            if (isFileCreate.ValidateValue == "Y")
                return new cStateResult("FK40112", 1, eFieldEnabled.Disable, eFieldStatus.None);
            return new cStateResult("FK40112", 1, eFieldEnabled.Enable, eFieldStatus.None);
        }

        public override IStateResult PatientMaidenName() { return null; }

        /// <summary>
        /// Disabling the authority code on file creation does not by itself disable
        /// HealthCardNumber; that method reads this field's value separately.
        /// </summary>
        public override IStateResult HealthCardAuthorityCode(IFieldEdit isFileCreate)
        {
            if (isFileCreate.ValidateValue == "Y")
                return new cStateResult("FK40114", 1, eFieldEnabled.Disable, eFieldStatus.None);
            return new cStateResult("FK40114", 1, eFieldEnabled.Enable, eFieldStatus.None);
        }

        /// <summary>
        /// The N/A check runs first, so an authority code of N/A gives a disabled result with the
        /// extra true argument even when file-create is Y. Swapping the two tests would drop that
        /// flag in that case. Example: authority N/A with file-create N gives Disable with true;
        /// any other authority with file-create Y gives Disable without it.
        /// </summary>
        public override IStateResult HealthCardNumber(IFieldEdit healthCardAuthorityCode, IFieldEdit isFileCreate)
        {
            if (healthCardAuthorityCode.ValidateValue == "N/A")
                return new cStateResult("FK40115", 1, eFieldEnabled.Disable, eFieldStatus.None, true);
            if (isFileCreate.ValidateValue == "Y")
                return new cStateResult("FK40115", 1, eFieldEnabled.Disable, eFieldStatus.None);
            return new cStateResult("FK40115", 1, eFieldEnabled.Enable, eFieldStatus.None);
        }

        /// <summary>
        /// Same exact-Y rule as the other patient fields.
        /// </summary>
        public override IStateResult HealthCardVersion(IFieldEdit isFileCreate)
        {
            if (isFileCreate.ValidateValue == "Y")
                return new cStateResult("FK40116", 1, eFieldEnabled.Disable, eFieldStatus.None);
            return new cStateResult("FK40116", 1, eFieldEnabled.Enable, eFieldStatus.None);
        }

        /// <summary>
        /// Same exact-Y rule, under its own key.
        /// </summary>
        public override IStateResult PatientBirthDate(IFieldEdit isFileCreate)
        {
            if (isFileCreate.ValidateValue == "Y")
                return new cStateResult("FK40117", 1, eFieldEnabled.Disable, eFieldStatus.None);
            return new cStateResult("FK40117", 1, eFieldEnabled.Enable, eFieldStatus.None);
        }

        /// <summary>
        /// Same exact-Y rule, under its own key.
        /// </summary>
        public override IStateResult PatientGender(IFieldEdit isFileCreate)
        {
            if (isFileCreate.ValidateValue == "Y")
                return new cStateResult("FK40118", 1, eFieldEnabled.Disable, eFieldStatus.None);
            return new cStateResult("FK40118", 1, eFieldEnabled.Enable, eFieldStatus.None);
        }

        /// <summary>
        /// Always enabled. It takes no inputs, so file creation does not lock it the way it locks
        /// the other patient fields.
        /// </summary>
        public override IStateResult PatientPostalCode()
        {
            return new cStateResult("FK40119", 1, eFieldEnabled.Enable, eFieldStatus.None);
        }

        /// <summary>
        /// Same order as AbstractInstitutionNumber without the record-link test. An abstract
        /// profile comes first, then a case-insensitive Y file-create value; otherwise the field is
        /// enabled.
        /// </summary>
        public override IStateResult HospitalInstitutionNumber(bool isAbstractProfile, IFieldEdit isFileCreate)
        {
            if (isAbstractProfile)
                return new cStateResult("FK40120", 1, eFieldEnabled.Disable, eFieldStatus.None, true);
            if (isFileCreate.ValidateValue.ToUpper() == "Y")
                return new cStateResult("FK40120", 1, eFieldEnabled.Disable, eFieldStatus.None);
            return new cStateResult("FK40120", 1, eFieldEnabled.Enable, eFieldStatus.None);
        }

        /// <summary>
        /// Disabled in both branches; the abstract-profile flag only decides whether the extra true
        /// argument is attached.
        /// </summary>
        public override IStateResult HospitalChartNumber(bool isAbstractProfile)
        {
            if (isAbstractProfile)
                return new cStateResult("FK40121", 1, eFieldEnabled.Disable, eFieldStatus.None, true);
            return new cStateResult("FK40121", 1, eFieldEnabled.Disable, eFieldStatus.None);
        }

        /// <summary>
        /// Enabled unless the record is an abstract profile; file creation is not checked.
        /// </summary>
        public override IStateResult SurgeryDate(bool isAbstractProfile)
        {
            if (isAbstractProfile)
                return new cStateResult("FK40122", 1, eFieldEnabled.Disable, eFieldStatus.None, true);
            return new cStateResult("FK40122", 1, eFieldEnabled.Enable, eFieldStatus.None);
        }

        /// <summary>
        /// SideLocation and TypeReplacement are always enabled. TypeReplacement's value then drives
        /// the three methods that follow.
        /// </summary>
        public override IStateResult SideLocation()
        {
            return new cStateResult("FK40123", 1, eFieldEnabled.Enable, eFieldStatus.None);
        }

        public override IStateResult TypeReplacement()
        {
            return new cStateResult("FK40124", 1, eFieldEnabled.Enable, eFieldStatus.None);
        }

        /// <summary>
        /// Enabled only when type replacement is exactly 1. Any other value, including empty,
        /// disables it with the extra true argument.
        /// </summary>
        public override IStateResult TypePrimaryProcedure(IFieldEdit typeReplacement)
        {
            if (typeReplacement.ValidateValue != "1")
                return new cStateResult("FK40125", 1, eFieldEnabled.Disable, eFieldStatus.None, true);
            return new cStateResult("FK40125", 1, eFieldEnabled.Enable, eFieldStatus.None);
        }

        /// <summary>
        /// Same test as TypePrimaryProcedure under its own key, so the two fields always switch
        /// together.
        /// </summary>
        public override IStateResult DiagnosisGrouping(IFieldEdit typeReplacement)
        {
            if (typeReplacement.ValidateValue != "1")
                return new cStateResult("FK40126", 1, eFieldEnabled.Disable, eFieldStatus.None, true);
            return new cStateResult("FK40126", 1, eFieldEnabled.Enable, eFieldStatus.None);
        }

        /// <summary>
        /// Tests for 2 instead of 1, so for any type-replacement value either this field or the
        /// pair above is enabled, never both. Example: 2 enables this and disables the pair, 1 does
        /// the opposite, and 3 disables all three.
        /// </summary>
        public override IStateResult ReasonRevision(IFieldEdit typeReplacement)
        {
            if (typeReplacement.ValidateValue != "2")
                return new cStateResult("FK40127", 1, eFieldEnabled.Disable, eFieldStatus.None, true);
            return new cStateResult("FK40127", 1, eFieldEnabled.Enable, eFieldStatus.None);
        }

        /// <summary>
        /// CoderNumber and the sticker code fields return null, like the record fields at the top.
        /// </summary>
        public override IStateResult CoderNumber() { return null; }



        public override IStateResult FemoralComponentStickerCode() { return null; }

        /// <summary>
        /// Dispatch shared by every repeating-field method. A positive occurrenceNumber evaluates
        /// just that occurrence, zero evaluates each list entry in order with one Include per
        /// entry, and a negative value adds nothing. Here the list is read only for its entries'
        /// OccurrenceNumber values, and only when occurrenceNumber is zero.
        /// </summary>
        public override void FemoralComponentManufacturer(IStateResults stateResults, int occurrenceNumber, List<IFieldEdit> femoralComponentManufacturers, IFieldEdit typePrimaryProcedure)
        {
            if (occurrenceNumber > 0)
                stateResults.Include(Check_FemoralComponentManufacturer(occurrenceNumber, typePrimaryProcedure));
            else if (occurrenceNumber == 0)
                foreach (IFieldEdit f in femoralComponentManufacturers)
                    stateResults.Include(Check_FemoralComponentManufacturer(f.OccurrenceNumber, typePrimaryProcedure));
        }

        /// <summary>
        /// Order matters. Occurrence 1 with type 6, 8 or 9 is enabled before the test for 7. Type 7
        /// then disables any occurrence with the extra true argument, and anything else is enabled.
        /// Example: occurrence 1 with 7 is disabled, while occurrence 2 with 8 reaches the last
        /// line and is enabled.
        /// </summary>
        private IStateResult Check_FemoralComponentManufacturer(int occurrenceNumber, IFieldEdit typePrimaryProcedure)
        {
            if (occurrenceNumber == 1 && (typePrimaryProcedure.ValidateValue == "6" || typePrimaryProcedure.ValidateValue == "8" || typePrimaryProcedure.ValidateValue == "9"))
                return new cStateResult("FK41004", occurrenceNumber, eFieldEnabled.Enable, eFieldStatus.None);

            if (typePrimaryProcedure.ValidateValue == "7")
                return new cStateResult("FK41004", occurrenceNumber, eFieldEnabled.Disable, eFieldStatus.None, true);

            return new cStateResult("FK41004", occurrenceNumber, eFieldEnabled.Enable, eFieldStatus.None);
        }

        /// <summary>
        /// The positive case maps occurrence n to list index n - 1, so occurrence 1 reads the first
        /// entry. The caller must keep occurrenceNumber no greater than the list count, because the
        /// List indexer throws ArgumentOutOfRangeException past the end.
        /// </summary>
        public override void FemoralComponentManufacturerOther(IStateResults stateResults, int occurrenceNumber, List<IFieldEdit> femoralComponentManufacturers)
        {
            // M1 to M6
            if (occurrenceNumber > 0)
                stateResults.Include(Check_FemoralComponentManufacturerOther(femoralComponentManufacturers[(occurrenceNumber - 1)]));
            else if (occurrenceNumber == 0)
                foreach (IFieldEdit f in femoralComponentManufacturers)
                    stateResults.Include(Check_FemoralComponentManufacturerOther(f));
        }

        /// <summary>
        /// Enabled only when the manufacturer is exactly OTH, which is case-sensitive. The result
        /// uses the entry's own OccurrenceNumber rather than the requested number, so both dispatch
        /// paths rely on the list entries carrying their occurrence numbers.
        /// </summary>
        private IStateResult Check_FemoralComponentManufacturerOther(IFieldEdit femoralComponentManufacturer)
        {
            // M1 to M6
            if (femoralComponentManufacturer.ValidateValue == "OTH")
                return new cStateResult("FK41005", femoralComponentManufacturer.OccurrenceNumber, eFieldEnabled.Enable, eFieldStatus.None);

            return new cStateResult("FK41005", femoralComponentManufacturer.OccurrenceNumber, eFieldEnabled.Disable, eFieldStatus.None, true);
        }


        /// <summary>
        /// Uses the same index mapping as FemoralComponentManufacturerOther. The product number's
        /// state depends on the manufacturer entry, not on the product number field itself.
        /// </summary>
        public override void FemoralComponentProductNumber(IStateResults stateResults, int occurrenceNumber, List<IFieldEdit> femoralComponentManufacturers)
        {
            // M1 to M6
            if (occurrenceNumber > 0)
                stateResults.Include(Check_FemoralComponentProductNumber(femoralComponentManufacturers[(occurrenceNumber - 1)]));
            else if (occurrenceNumber == 0)
                foreach (IFieldEdit f in femoralComponentManufacturers)
                    stateResults.Include(Check_FemoralComponentProductNumber(f));
        }

        /// <summary>
        /// Any non-empty manufacturer value enables it, whitespace included. An empty string
        /// disables it with the extra true argument, and a null ValidateValue throws on Length.
        /// </summary>
        private IStateResult Check_FemoralComponentProductNumber(IFieldEdit femoralComponentManufacturer)
        {
            // M1 to M6
            if (femoralComponentManufacturer.ValidateValue.Length > 0)
                return new cStateResult("FK41006", femoralComponentManufacturer.OccurrenceNumber, eFieldEnabled.Enable, eFieldStatus.None);

            return new cStateResult("FK41006", femoralComponentManufacturer.OccurrenceNumber, eFieldEnabled.Disable, eFieldStatus.None, true);
        }


        /// <summary>
        /// The lot number follows exactly the same rule as the product number, under its own key.
        /// </summary>
        public override void FemoralComponentLotNumber(IStateResults stateResults, int occurrenceNumber, List<IFieldEdit> femoralComponentManufacturers)
        {
            // M1 to M6
            if (occurrenceNumber > 0)
                stateResults.Include(Check_FemoralComponentLotNumber(femoralComponentManufacturers[(occurrenceNumber - 1)]));
            else if (occurrenceNumber == 0)
                foreach (IFieldEdit f in femoralComponentManufacturers)
                    stateResults.Include(Check_FemoralComponentLotNumber(f));
        }

        /// <summary>
        /// Same test as Check_FemoralComponentProductNumber: any manufacturer text enables, empty
        /// disables.
        /// </summary>
        private IStateResult Check_FemoralComponentLotNumber(IFieldEdit femoralComponentManufacturer)
        {
            // M1 to M6
            if (femoralComponentManufacturer.ValidateValue.Length > 0)
                return new cStateResult("FK41007", femoralComponentManufacturer.OccurrenceNumber, eFieldEnabled.Enable, eFieldStatus.None);

            return new cStateResult("FK41007", femoralComponentManufacturer.OccurrenceNumber, eFieldEnabled.Disable, eFieldStatus.None, true);
        }

        /// <summary>
        /// Returns null like the other sticker codes.
        /// </summary>
        public override IStateResult FemoralHeadStickerCode() { return null; }

        /// <summary>
        /// Same dispatch as FemoralComponentManufacturer; in the positive case the list is not
        /// read.
        /// </summary>
        public override void FemoralHeadManufacturer(IStateResults stateResults, int occurrenceNumber, List<IFieldEdit> femoralHeadManufacturers, IFieldEdit typePrimaryProcedure)
        {
            // M1 to M6
            if (occurrenceNumber > 0)
                stateResults.Include(Check_FemoralHeadManufacturer(occurrenceNumber, typePrimaryProcedure));
            else if (occurrenceNumber == 0)
                foreach (IFieldEdit f in femoralHeadManufacturers)
                    stateResults.Include(Check_FemoralHeadManufacturer(f.OccurrenceNumber, typePrimaryProcedure));
        }

        /// <summary>
        /// Each path returns an enabled result for the requested occurrence. Whatever the
        /// type-primary-procedure value, the outcome is the same here.
        /// </summary>
        private IStateResult Check_FemoralHeadManufacturer(int occurrenceNumber, IFieldEdit typePrimaryProcedure)
        {
            if (occurrenceNumber == 1)
                if (typePrimaryProcedure.ValidateValue == "6" || typePrimaryProcedure.ValidateValue == "7" || typePrimaryProcedure.ValidateValue == "9")
                    return new cStateResult("FK41104", 1, eFieldEnabled.Enable, eFieldStatus.None);

            return new cStateResult("FK41104", occurrenceNumber, eFieldEnabled.Enable, eFieldStatus.None);
        }

        /// <summary>
        /// Indexes the head manufacturer list at n - 1, with the same bounds precondition as the
        /// femoral component methods.
        /// </summary>
        public override void FemoralHeadManufacturerOther(IStateResults stateResults, int occurrenceNumber, List<IFieldEdit> femoralHeadManufacturers)
        {
            // M1 to M6
            if (occurrenceNumber > 0)
                stateResults.Include(Check_FemoralHeadManufacturerOther(femoralHeadManufacturers[(occurrenceNumber - 1)]));
            else if (occurrenceNumber == 0)
                foreach (IFieldEdit f in femoralHeadManufacturers)
                    stateResults.Include(Check_FemoralHeadManufacturerOther(f));
        }

        /// <summary>
        /// Enabled only for an exact OTH; anything else is disabled with the extra true argument.
        /// </summary>
        private IStateResult Check_FemoralHeadManufacturerOther(IFieldEdit femoralHeadManufacturer)
        {
            // M1 to M6
            if (femoralHeadManufacturer.ValidateValue == "OTH")
                return new cStateResult("FK41105", femoralHeadManufacturer.OccurrenceNumber, eFieldEnabled.Enable, eFieldStatus.None);

            return new cStateResult("FK41105", femoralHeadManufacturer.OccurrenceNumber, eFieldEnabled.Disable, eFieldStatus.None, true);
        }


        /// <summary>
        /// Product number state follows whether the head manufacturer entry has a value.
        /// </summary>
        public override void FemoralHeadProductNumber(IStateResults stateResults, int occurrenceNumber, List<IFieldEdit> femoralHeadManufacturers)
        {
            // M1 to M6
            if (occurrenceNumber > 0)
                stateResults.Include(Check_FemoralHeadProductNumber(femoralHeadManufacturers[(occurrenceNumber - 1)]));
            else if (occurrenceNumber == 0)
                foreach (IFieldEdit f in femoralHeadManufacturers)
                    stateResults.Include(Check_FemoralHeadProductNumber(f));
        }

        /// <summary>
        /// Non-empty enables and empty disables, reported under the entry's own occurrence number.
        /// </summary>
        private IStateResult Check_FemoralHeadProductNumber(IFieldEdit femoralHeadManufacturer)
        {
            // M1 to M6
            if (femoralHeadManufacturer.ValidateValue.Length > 0)
                return new cStateResult("FK41106", femoralHeadManufacturer.OccurrenceNumber, eFieldEnabled.Enable, eFieldStatus.None);

            return new cStateResult("FK41106", femoralHeadManufacturer.OccurrenceNumber, eFieldEnabled.Disable, eFieldStatus.None, true);
        }


        /// <summary>
        /// Same index mapping and rule as FemoralHeadProductNumber.
        /// </summary>
        public override void FemoralHeadLotNumber(IStateResults stateResults, int occurrenceNumber, List<IFieldEdit> femoralHeadManufacturers)
        {
            // M1 to M6
            if (occurrenceNumber > 0)
                stateResults.Include(Check_FemoralHeadLotNumber(femoralHeadManufacturers[(occurrenceNumber - 1)]));
            else if (occurrenceNumber == 0)
                foreach (IFieldEdit f in femoralHeadManufacturers)
                    stateResults.Include(Check_FemoralHeadLotNumber(f));
        }

        /// <summary>
        /// Mirrors Check_FemoralHeadProductNumber under its own key.
        /// </summary>
        private IStateResult Check_FemoralHeadLotNumber(IFieldEdit femoralHeadManufacturer)
        {
            // M1 to M6
            if (femoralHeadManufacturer.ValidateValue.Length > 0)
                return new cStateResult("FK41107", femoralHeadManufacturer.OccurrenceNumber, eFieldEnabled.Enable, eFieldStatus.None);

            return new cStateResult("FK41107", femoralHeadManufacturer.OccurrenceNumber, eFieldEnabled.Disable, eFieldStatus.None, true);
        }

        /// <summary>
        /// Returns null like the other sticker codes.
        /// </summary>
        public override IStateResult AcetabularComponentStickerCode() { return null; }

        /// <summary>
        /// Same dispatch as FemoralComponentManufacturer, with its own type rules in the check
        /// below.
        /// </summary>
        public override void AcetabularComponentManufacturer(IStateResults stateResults, int occurrenceNumber, List<IFieldEdit> acetabularComponentManufacturers, IFieldEdit typePrimaryProcedure)
        {
            // M1-M6
            if (occurrenceNumber > 0)
                stateResults.Include(Check_AcetabularComponentManufacturer(occurrenceNumber, typePrimaryProcedure));
            else if (occurrenceNumber == 0)
                foreach (IFieldEdit f in acetabularComponentManufacturers)
                    stateResults.Include(Check_AcetabularComponentManufacturer(f.OccurrenceNumber, typePrimaryProcedure));
        }

        /// <summary>
        /// Occurrence 1 with type 6 is enabled first. Otherwise type 8 or 9 disables every
        /// occurrence, occurrence 1 included, with the extra true argument, and everything else is
        /// enabled. Example: occurrence 1 with 9 is disabled, and occurrence 3 with 6 is enabled by
        /// the last line.
        /// </summary>
        private IStateResult Check_AcetabularComponentManufacturer(int occurrenceNumber, IFieldEdit typePrimaryProcedure)
        {
            // M1-M6
            if (occurrenceNumber == 1 && typePrimaryProcedure.ValidateValue == "6")
                return new cStateResult("FK41204", 1, eFieldEnabled.Enable, eFieldStatus.None);

            if (typePrimaryProcedure.ValidateValue == "8" || typePrimaryProcedure.ValidateValue == "9")
                return new cStateResult("FK41204", occurrenceNumber, eFieldEnabled.Disable, eFieldStatus.None, true);

            return new cStateResult("FK41204", occurrenceNumber, eFieldEnabled.Enable, eFieldStatus.None);
        }

        /// <summary>
        /// Occurrence n reads entry n - 1 of the acetabular list; zero walks every entry.
        /// </summary>
        public override void AcetabularComponentManufacturerOther(IStateResults stateResults, int occurrenceNumber, List<IFieldEdit> acetabularComponentManufacturers)
        {
            // M1-M6
            if (occurrenceNumber > 0)
                stateResults.Include(Check_AcetabularComponentManufacturerOther(acetabularComponentManufacturers[(occurrenceNumber - 1)]));
            else if (occurrenceNumber == 0)
                foreach (IFieldEdit f in acetabularComponentManufacturers)
                    stateResults.Include(Check_AcetabularComponentManufacturerOther(f));
        }

        /// <summary>
        /// Exact OTH enables; any other value, empty included, disables with the extra true
        /// argument.
        /// </summary>
        private IStateResult Check_AcetabularComponentManufacturerOther(IFieldEdit acetabularComponentManufacturer)
        {
            // M1-M6
            if (acetabularComponentManufacturer.ValidateValue == "OTH")
                return new cStateResult("FK41205", acetabularComponentManufacturer.OccurrenceNumber, eFieldEnabled.Enable, eFieldStatus.None);

            return new cStateResult("FK41205", acetabularComponentManufacturer.OccurrenceNumber, eFieldEnabled.Disable, eFieldStatus.None, true);
        }


        /// <summary>
        /// Product number state is driven by the matching acetabular manufacturer entry.
        /// </summary>
        public override void AcetabularComponentProductNumber(IStateResults stateResults, int occurrenceNumber, List<IFieldEdit> acetabularComponentManufacturers)
        {
            // M1-M6
            if (occurrenceNumber > 0)
                stateResults.Include(Check_AcetabularComponentProductNumber(acetabularComponentManufacturers[(occurrenceNumber - 1)]));
            else if (occurrenceNumber == 0)
                foreach (IFieldEdit f in acetabularComponentManufacturers)
                    stateResults.Include(Check_AcetabularComponentProductNumber(f));
        }

        /// <summary>
        /// Any text in the manufacturer enables it, and empty disables it.
        /// </summary>
        private IStateResult Check_AcetabularComponentProductNumber(IFieldEdit acetabularComponentManufacturer)
        {
            // M1-M6
            if (acetabularComponentManufacturer.ValidateValue.Length > 0)
                return new cStateResult("FK41206", acetabularComponentManufacturer.OccurrenceNumber, eFieldEnabled.Enable, eFieldStatus.None);

            return new cStateResult("FK41206", acetabularComponentManufacturer.OccurrenceNumber, eFieldEnabled.Disable, eFieldStatus.None, true);
        }


        /// <summary>
        /// Same index mapping and rule as AcetabularComponentProductNumber.
        /// </summary>
        public override void AcetabularComponentLotNumber(IStateResults stateResults, int occurrenceNumber, List<IFieldEdit> acetabularComponentManufacturers)
        {
            // M1-M6
            if (occurrenceNumber > 0)
                stateResults.Include(Check_AcetabularComponentLotNumber(acetabularComponentManufacturers[(occurrenceNumber - 1)]));
            else if (occurrenceNumber == 0)
                foreach (IFieldEdit f in acetabularComponentManufacturers)
                    stateResults.Include(Check_AcetabularComponentLotNumber(f));
        }

        /// <summary>
        /// Mirrors Check_AcetabularComponentProductNumber under its own key.
        /// </summary>
        private IStateResult Check_AcetabularComponentLotNumber(IFieldEdit acetabularComponentManufacturer)
        {
            // M1-M6
            if (acetabularComponentManufacturer.ValidateValue.Length > 0)
                return new cStateResult("FK41207", acetabularComponentManufacturer.OccurrenceNumber, eFieldEnabled.Enable, eFieldStatus.None);

            return new cStateResult("FK41207", acetabularComponentManufacturer.OccurrenceNumber, eFieldEnabled.Disable, eFieldStatus.None, true);
        }

        /// <summary>
        /// Returns null like the other sticker codes.
        /// </summary>
        public override IStateResult AcetabularInsertLinerStickerCode() { return null; }

        /// <summary>
        /// Same dispatch; the list supplies occurrence numbers only when occurrenceNumber is zero.
        /// </summary>
        public override void AcetabularInsertLinerManufacturer(IStateResults stateResults, int occurrenceNumber, List<IFieldEdit> acetabularInsertLinerManufacturers, IFieldEdit typePrimaryProcedure)
        {
            // M1-M6
            if (occurrenceNumber > 0)
                stateResults.Include(Check_AcetabularInsertLinerManufacturer(occurrenceNumber, typePrimaryProcedure));
            else if (occurrenceNumber == 0)
                foreach (IFieldEdit f in acetabularInsertLinerManufacturers)
                    stateResults.Include(Check_AcetabularInsertLinerManufacturer(f.OccurrenceNumber, typePrimaryProcedure));
        }

        /// <summary>
        /// There is no occurrence-1 exception here. Types 7, 8 and 9 disable every occurrence
        /// alike, and all other values, including empty, enable it.
        /// </summary>
        private IStateResult Check_AcetabularInsertLinerManufacturer(int occurrenceNumber, IFieldEdit typePrimaryProcedure)
        {
            // M1-M6
            if (typePrimaryProcedure.ValidateValue == "7" || typePrimaryProcedure.ValidateValue == "8" || typePrimaryProcedure.ValidateValue == "9")
                return new cStateResult("FK41304", occurrenceNumber, eFieldEnabled.Disable, eFieldStatus.None, true);

            return new cStateResult("FK41304", occurrenceNumber, eFieldEnabled.Enable, eFieldStatus.None);
        }

        /// <summary>
        /// Indexes the liner manufacturer list at n - 1, with the same bounds precondition.
        /// </summary>
        public override void AcetabularInsertLinerManufacturerOther(IStateResults stateResults, int occurrenceNumber, List<IFieldEdit> acetabularInsertLinerManufacturers)
        {
            // M1-M6
            if (occurrenceNumber > 0)
                stateResults.Include(Check_AcetabularInsertLinerManufacturerOther(acetabularInsertLinerManufacturers[(occurrenceNumber - 1)]));
            else if (occurrenceNumber == 0)
                foreach (IFieldEdit f in acetabularInsertLinerManufacturers)
                    stateResults.Include(Check_AcetabularInsertLinerManufacturerOther(f));
        }

        /// <summary>
        /// Exact OTH enables; anything else disables with the extra true argument.
        /// </summary>
        private IStateResult Check_AcetabularInsertLinerManufacturerOther(IFieldEdit acetabularInsertLinerManufacturer)
        {
            // M1-M6
            if (acetabularInsertLinerManufacturer.ValidateValue == "OTH")
                return new cStateResult("FK41305", acetabularInsertLinerManufacturer.OccurrenceNumber, eFieldEnabled.Enable, eFieldStatus.None);

            return new cStateResult("FK41305", acetabularInsertLinerManufacturer.OccurrenceNumber, eFieldEnabled.Disable, eFieldStatus.None, true);
        }


        /// <summary>
        /// Product number state follows whether the liner manufacturer entry has a value.
        /// </summary>
        public override void AcetabularInsertLinerProductNumber(IStateResults stateResults, int occurrenceNumber, List<IFieldEdit> acetabularInsertLinerManufacturers)
        {
            // M1-M6
            if (occurrenceNumber > 0)
                stateResults.Include(Check_AcetabularInsertLinerProductNumber(acetabularInsertLinerManufacturers[(occurrenceNumber - 1)]));
            else if (occurrenceNumber == 0)
                foreach (IFieldEdit f in acetabularInsertLinerManufacturers)
                    stateResults.Include(Check_AcetabularInsertLinerProductNumber(f));
        }

        /// <summary>
        /// Non-empty enables and empty disables, under the entry's own occurrence number.
        /// </summary>
        private IStateResult Check_AcetabularInsertLinerProductNumber(IFieldEdit acetabularInsertLinerManufacturer)
        {
            // M1-M6
            if (acetabularInsertLinerManufacturer.ValidateValue.Length > 0)
                return new cStateResult("FK41306", acetabularInsertLinerManufacturer.OccurrenceNumber, eFieldEnabled.Enable, eFieldStatus.None);

            return new cStateResult("FK41306", acetabularInsertLinerManufacturer.OccurrenceNumber, eFieldEnabled.Disable, eFieldStatus.None, true);
        }


        /// <summary>
        /// Same index mapping and rule as AcetabularInsertLinerProductNumber.
        /// </summary>
        public override void AcetabularInsertLinerLotNumber(IStateResults stateResults, int occurrenceNumber, List<IFieldEdit> acetabularInsertLinerManufacturers)
        {
            // M1-M6
            if (occurrenceNumber > 0)
                stateResults.Include(Check_AcetabularInsertLinerLotNumber(acetabularInsertLinerManufacturers[(occurrenceNumber - 1)]));
            else if (occurrenceNumber == 0)
                foreach (IFieldEdit f in acetabularInsertLinerManufacturers)
                    stateResults.Include(Check_AcetabularInsertLinerLotNumber(f));
        }

        /// <summary>
        /// Mirrors Check_AcetabularInsertLinerProductNumber under its own key.
        /// </summary>
        private IStateResult Check_AcetabularInsertLinerLotNumber(IFieldEdit acetabularInsertLinerManufacturer)
        {
            // M1-M6
            if (acetabularInsertLinerManufacturer.ValidateValue.Length > 0)
                return new cStateResult("FK41307", acetabularInsertLinerManufacturer.OccurrenceNumber, eFieldEnabled.Enable, eFieldStatus.None);

            return new cStateResult("FK41307", acetabularInsertLinerManufacturer.OccurrenceNumber, eFieldEnabled.Disable, eFieldStatus.None, true);
        }

        /// <summary>
        /// The cement sticker code returns null.
        /// </summary>
        public override IStateResult CementDetailStickerCode() { return null; }

        /// <summary>
        /// CementDetailName itself returns null, yet its entries still decide the other, product
        /// and lot fields below.
        /// </summary>
        public override IStateResult CementDetailName() { return null; }

        /// <summary>
        /// The list passed here holds the cement names, indexed at n - 1 like the manufacturer
        /// lists.
        /// </summary>
        public override void CementDetailNameOther(IStateResults stateResults, int occurrenceNumber, List<IFieldEdit> cementDetailsNames)
        {
            // M1-M6
            if (occurrenceNumber > 0)
                stateResults.Include(Check_CementDetailsNameOther(cementDetailsNames[(occurrenceNumber - 1)]));
            else if (occurrenceNumber == 0)
                foreach (IFieldEdit f in cementDetailsNames)
                    stateResults.Include(Check_CementDetailsNameOther(f));
        }

        /// <summary>
        /// Exact OTH enables, as for the manufacturer other fields.
        /// </summary>
        private IStateResult Check_CementDetailsNameOther(IFieldEdit cementDetailsName)
        {
            // M1-M6
            if (cementDetailsName.ValidateValue == "OTH")
                return new cStateResult("FK41405", cementDetailsName.OccurrenceNumber, eFieldEnabled.Enable, eFieldStatus.None);

            return new cStateResult("FK41405", cementDetailsName.OccurrenceNumber, eFieldEnabled.Disable, eFieldStatus.None, true);
        }


        /// <summary>
        /// Product number state depends on whether the cement name entry has a value.
        /// </summary>
        public override void CementDetailProductNumber(IStateResults stateResults, int occurrenceNumber, List<IFieldEdit> cementDetailsNames)
        {
            // M1-M6
            if (occurrenceNumber > 0)
                stateResults.Include(Check_CementDetailsProductNumber(cementDetailsNames[(occurrenceNumber - 1)]));
            else if (occurrenceNumber == 0)
                foreach (IFieldEdit f in cementDetailsNames)
                    stateResults.Include(Check_CementDetailsProductNumber(f));
        }

        /// <summary>
        /// Any name text enables it; an empty name disables it with the extra true argument.
        /// </summary>
        private IStateResult Check_CementDetailsProductNumber(IFieldEdit cementDetailsName)
        {
            // M1-M6
            if (cementDetailsName.ValidateValue.Length > 0)
                return new cStateResult("FK41406", cementDetailsName.OccurrenceNumber, eFieldEnabled.Enable, eFieldStatus.None);

            return new cStateResult("FK41406", cementDetailsName.OccurrenceNumber, eFieldEnabled.Disable, eFieldStatus.None, true);
        }


        /// <summary>
        /// Same index mapping and rule as CementDetailProductNumber.
        /// </summary>
        public override void CementDetailLotNumber(IStateResults stateResults, int occurrenceNumber, List<IFieldEdit> cementDetailsNames)
        {
            // M1-M6
            if (occurrenceNumber > 0)
                stateResults.Include(Check_CementDetailsLotNumber(cementDetailsNames[(occurrenceNumber - 1)]));
            else if (occurrenceNumber == 0)
                foreach (IFieldEdit f in cementDetailsNames)
                    stateResults.Include(Check_CementDetailsLotNumber(f));
        }

        /// <summary>
        /// Mirrors Check_CementDetailsProductNumber under its own key.
        /// </summary>
        private IStateResult Check_CementDetailsLotNumber(IFieldEdit cementDetailsName)
        {
            // M1-M6
            if (cementDetailsName.ValidateValue.Length > 0)
                return new cStateResult("FK41407", cementDetailsName.OccurrenceNumber, eFieldEnabled.Enable, eFieldStatus.None);

            return new cStateResult("FK41407", cementDetailsName.OccurrenceNumber, eFieldEnabled.Disable, eFieldStatus.None, true);
        }

    }
}
