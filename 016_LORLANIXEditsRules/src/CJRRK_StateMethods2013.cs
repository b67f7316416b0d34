/*
 * Works out the on-screen state of each field on a data-entry form. For each field it gives
 * whether the field is enabled, its requirement status and a trailing flag, all packed into a
 * cStateResult under a fixed field key. Fields that appear once return a single result, or null
 * when this class sets no state for them. Repeating groups (femoral, tibial, tibial insert,
 * patellar and cement entries) instead add results to a caller-supplied IStateResults, for one
 * occurrence or, when the occurrence number is 0, for every entry. Nothing is stored between
 * calls, so methods can be called in any order.
 */
using System.Collections.Generic;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// Overrides the base state methods with one rule set. Its inputs are the abstract-profile
    /// flag, the file-create field, the replacement type, the primary procedure type and the value
    /// of each group's manufacturer or name field. Every non-null result carries a field key, an
    /// occurrence number, an enabled state, a status and a boolean flag. Single fields always use
    /// occurrence 1.
    /// </summary>
    public class CJRRK_StateMethods2013 : CJRRK_StateMethodsBase
    {
        /// <summary>
        /// Internal, so only code in this assembly can create instances. It sets up nothing, since
        /// every method works only from its arguments.
        /// </summary>
        internal CJRRK_StateMethods2013() 
        {
        }

        public override IStateResult RecordID()
        {
            // documented as always disabled and blank.
            return null;
        }
        public override IStateResult ModuleType()
        {
            // this is calculated in the form
            return null;
        }
        public override IStateResult ModuleID()
        {
            // this is calculated in the form
            return null;
        }
        /// <summary>
        /// A null return means this class produces no state result for the field. What happens to
        /// the field then is left to the caller, and the same holds for the other parameterless
        /// overrides here that return null.
        /// </summary>
        public override IStateResult ModuleLink()
        {
            return null;
        }
        public override IStateResult VisitDate()
        {
            return null;
        }

        /// <summary>
        /// Only the abstract-profile flag decides this field's state; there is no file-create or
        /// replacement input.
        /// </summary>
        public override IStateResult AbstractProfileName(bool isAbstractProfile)
        {
            if (isAbstractProfile)
            {
                // In an abstract profile the field is editable with no requirement, and the
                // trailing flag stays false.
                return new cStateResult("FK59996", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
            }
            else
            {
                // Outside an abstract profile the field is locked and the trailing flag is set
                // true. This is the same pairing used elsewhere in this class whenever a condition
                // switches a field off.
                return new cStateResult("FK59996", 1, eFieldEnabled.Disable, eFieldStatus.None, true);
            }
        }
        public override IStateResult RegionalLink()
        {
            // 203/204 records don't have a regional
            return null;
        }
        /// <summary>
        /// Always locked with no requirement, whatever the form's other values. Unlike the
        /// condition-driven disables, the trailing flag here is false.
        /// </summary>
        public override IStateResult HospitalLink()
        {
            return new cStateResult("FK50013", 1, eFieldEnabled.Disable, eFieldStatus.None, false);
        }
        public override IStateResult AbstractRecordLink()
        {
            // 203/204 records null/blank value - null the method as defined
            return null;
        }
        public override IStateResult AbstractMainDiagnosisCode()
        {
            return null;
        }
        public override IStateResult AbstractInterventionCode()
        {
            return null;
        }
        /// <summary>
        /// The three branches are checked in order, so an abstract profile wins over both the link
        /// and the file-create tests. For example, isAbstractProfile true with file-create "Y"
        /// still gives Disable, None, flag true. Outside a profile, either test alone is enough to
        /// lock the field.
        /// </summary>
        public override IStateResult AbstractInstitutionNumber(bool isAbstractProfile, IFieldEdit abstractRecordLink, IFieldEdit isFileCreate)
        {
            if (isAbstractProfile)
            {
                // The abstract-profile disable is the only branch that sets the trailing flag.
                return new cStateResult("FK50017", 1, eFieldEnabled.Disable, eFieldStatus.None, true);
            }
            else if (abstractRecordLink.ValidateValue.Length > 0 || 
                     isFileCreate.ValidateValue.ToUpper() == "Y")
            {
                // Reached when the abstract record link holds any text, or when file-create
                // upper-cased equals "Y", so "y" counts here. The field is locked but not
                // required, and the flag stays false.
                return new cStateResult("FK50017", 1, eFieldEnabled.Disable, eFieldStatus.None, false);
            }
            else
            {
                // Editable only when there is no profile, the link is empty and file-create is
                // anything but "Y" or "y", including an empty value.
                return new cStateResult("FK50017", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
            }
        }
        public override IStateResult AbstractAdmissionDate()
        {
            return null;
        }
        public override IStateResult AbstractAdmissionTime()
        {
            return null;
        }
        public override IStateResult AbstractDischargeDate()
        {
            return null;
        }
        public override IStateResult AbstractDischargeTime()
        {
            return null;
        }
        public override IStateResult RecordTypeDesignation()
        {
            return null;
        }
        public override IStateResult FiscalYearSurgery()
        {
            return null;
        }
        public override IStateResult HospitalProvinceCode()
        {
            return null;
        }
        public override IStateResult RecordSubmissionObjective()
        {
            return null;
        }
        /// <summary>
        /// The file-create value is compared with an exact "Y" and not upper-cased, so "y" falls
        /// into the enabled branch. In both branches the field stays system-required; only its
        /// enabled state changes.
        /// </summary>
        public override IStateResult ProviderNumber(IFieldEdit isFileCreate)
        {
            if (isFileCreate.ValidateValue == "Y")
            {
                // With file-create "Y" the field is locked but still carries SystemRequire, with
                // the flag false.
                return new cStateResult("FK50106", 1, eFieldEnabled.Disable, eFieldStatus.SystemRequire, false);
            }
            else    // Create File in MedEcho = No
            {
                return new cStateResult("FK50106", 1, eFieldEnabled.Enable, eFieldStatus.SystemRequire, false);
            }
        }
        public override IStateResult SurgeonID()
        {
            return null;
        }
        public override IStateResult SurgeonFirstName()
        {
            return null;
        }
        public override IStateResult SurgeonLastName()
        {
            return null;
        } 
        /// <summary>
        /// Same pattern as ProviderNumber: an exact "Y" locks the field, anything else leaves it
        /// editable, and SystemRequire applies either way.
        /// </summary>
        public override IStateResult PatientFirstName(IFieldEdit isFileCreate)
        {
            if (isFileCreate.ValidateValue == "Y")
            {
                return new cStateResult("FK50110", 1, eFieldEnabled.Disable, eFieldStatus.SystemRequire, false);
            }
            else    // Create File in MedEcho = No
            {
                return new cStateResult("FK50110", 1, eFieldEnabled.Enable, eFieldStatus.SystemRequire, false);
            }
        }
        public override IStateResult PatientMiddleName()
        {
            return null;
        }
        /// <summary>
        /// Same exact-"Y" rule as the first-name field, under its own key.
        /// </summary>
        public override IStateResult PatientLastName(IFieldEdit isFileCreate)
        {
            if (isFileCreate.ValidateValue == "Y")
            {
                return new cStateResult("FK50112", 1, eFieldEnabled.Disable, eFieldStatus.SystemRequire, false);
            }
            else    // Create File in MedEcho = No
            {
                return new cStateResult("FK50112", 1, eFieldEnabled.Enable, eFieldStatus.SystemRequire, false);
            }
        }
        public override IStateResult PatientMaidenName()
        {
            return null;
        }
        /// <summary>
        /// Follows the exact-"Y" rule. HealthCardNumber also reads this field's value, so its
        /// result there depends on what the user enters here.
        /// </summary>
        public override IStateResult HealthCardAuthorityCode(IFieldEdit isFileCreate)
        {
            if (isFileCreate.ValidateValue == "Y")
            {
                return new cStateResult("FK50114", 1, eFieldEnabled.Disable, eFieldStatus.SystemRequire, false);
            }
            else    // Create File in MedEcho = No
            {
                return new cStateResult("FK50114", 1, eFieldEnabled.Enable, eFieldStatus.SystemRequire, false);
            }
        }
        /// <summary>
        /// The authority-code check comes first. A value of exactly "N/A" locks the field, drops
        /// the requirement and sets the flag, whatever file-create holds. Only when the code is not
        /// "N/A" does the exact-"Y" file-create rule pick between locked and editable, both still
        /// required.
        /// </summary>
        public override IStateResult HealthCardNumber(IFieldEdit healthCardAuthorityCode, IFieldEdit isFileCreate)
        {
            if (healthCardAuthorityCode.ValidateValue == "N/A")
            {
                // For example, authority "N/A" with file-create "N" still gives Disable, None,
                // flag true, because this branch is tested before file-create.
                return new cStateResult("FK50115", 1, eFieldEnabled.Disable, eFieldStatus.None, true);
            }
            else if (isFileCreate.ValidateValue == "Y")
            {
                return new cStateResult("FK50115", 1, eFieldEnabled.Disable, eFieldStatus.SystemRequire, false);
            }
            else    // Create File in MedEcho = No
            {
                return new cStateResult("FK50115", 1, eFieldEnabled.Enable, eFieldStatus.SystemRequire, false);
            }
        }
        /// <summary>
        /// Like the other file-create fields, but the status is None in both branches, so this
        /// field is never marked required.
        /// </summary>
        public override IStateResult HealthCardVersion(IFieldEdit isFileCreate)
        {
            if (isFileCreate.ValidateValue == "Y")
            {
                return new cStateResult("FK50116", 1, eFieldEnabled.Disable, eFieldStatus.None, false);
            }
            else    // Create File in MedEcho = No
            {
                return new cStateResult("FK50116", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
            }
        }
        /// <summary>
        /// Exact-"Y" file-create rule with SystemRequire in both branches.
        /// </summary>
        public override IStateResult PatientBirthDate(IFieldEdit isFileCreate)
        {
            if (isFileCreate.ValidateValue == "Y")
            {
                return new cStateResult("FK50117", 1, eFieldEnabled.Disable, eFieldStatus.SystemRequire, false);
            }
            else    // Create File in MedEcho = No
            {
                return new cStateResult("FK50117", 1, eFieldEnabled.Enable, eFieldStatus.SystemRequire, false);
            }
        }
        /// <summary>
        /// Exact-"Y" file-create rule with SystemRequire in both branches.
        /// </summary>
        public override IStateResult PatientGender(IFieldEdit isFileCreate)
        {
            if (isFileCreate.ValidateValue == "Y")
            {
                return new cStateResult("FK50118", 1, eFieldEnabled.Disable, eFieldStatus.SystemRequire, false);
            }
            else    // Create File in MedEcho = No
            {
                return new cStateResult("FK50118", 1, eFieldEnabled.Enable, eFieldStatus.SystemRequire, false);
            }
        }
        /// <summary>
        /// Fixed state with no inputs: always editable and system-required.
        /// </summary>
        public override IStateResult PatientPostalCode()
        {
            return new cStateResult("FK50119", 1, eFieldEnabled.Enable, eFieldStatus.SystemRequire, false);
        }
        /// <summary>
        /// Checked in order: an abstract profile locks the field with no requirement and sets the
        /// flag. Otherwise file-create is upper-cased, so "Y" or "y" locks it while keeping
        /// SystemRequire, and any other value leaves it editable and required.
        /// </summary>
        public override IStateResult HospitalInstitutionNumber(bool isAbstractProfile, IFieldEdit isFileCreate)
        {
            if (isAbstractProfile)
            {
                return new cStateResult("FK50120", 1, eFieldEnabled.Disable, eFieldStatus.None, true);
            }
            else if (isFileCreate.ValidateValue.ToUpper() == "Y")
            {
                return new cStateResult("FK50120", 1, eFieldEnabled.Disable, eFieldStatus.SystemRequire, false);
            }
            else    // Create File in MedEcho = No
            {
                return new cStateResult("FK50120", 1, eFieldEnabled.Enable, eFieldStatus.SystemRequire, false);
            }
        }
        /// <summary>
        /// Both branches lock the field. The profile flag only chooses between status None with the
        /// flag set, and SystemRequire with the flag false.
        /// </summary>
        public override IStateResult HospitalChartNumber(bool isAbstractProfile)
        {
            if (isAbstractProfile)
            {
                return new cStateResult("FK50121", 1, eFieldEnabled.Disable, eFieldStatus.None, true);
            }
            else
            {
                return new cStateResult("FK50121", 1, eFieldEnabled.Disable, eFieldStatus.SystemRequire, false);
            }
        }
        /// <summary>
        /// An abstract profile locks the field and sets the flag. Otherwise it is editable and
        /// system-required.
        /// </summary>
        public override IStateResult SurgeryDate(bool isAbstractProfile)
        {
            if (isAbstractProfile)
            {
                return new cStateResult("FK50122", 1, eFieldEnabled.Disable, eFieldStatus.None, true);
            }
            else
            {
                return new cStateResult("FK50122", 1, eFieldEnabled.Enable, eFieldStatus.SystemRequire, false);
            }
        }
        /// <summary>
        /// Fixed state: always editable and system-required.
        /// </summary>
        public override IStateResult SideLocation()
        {
            return new cStateResult("FK50123", 1, eFieldEnabled.Enable, eFieldStatus.SystemRequire, false);
        }
        /// <summary>
        /// Fixed state: always editable and system-required. Its value drives TypePrimaryProcedure,
        /// DiagnosisGrouping and ReasonRevision.
        /// </summary>
        public override IStateResult TypeReplacement()
        {
            return new cStateResult("FK50124", 1, eFieldEnabled.Enable, eFieldStatus.SystemRequire, false);
        }
        /// <summary>
        /// Enabled and required only when the replacement type is exactly "1". Any other value,
        /// including an empty one, locks it and sets the flag.
        /// </summary>
        public override IStateResult TypePrimaryProcedure(IFieldEdit typeReplacement)
        {
            if (typeReplacement.ValidateValue != "1")
            {
                return new cStateResult("FK50125", 1, eFieldEnabled.Disable, eFieldStatus.None, true);
            }
            else
            {
                return new cStateResult("FK50125", 1, eFieldEnabled.Enable, eFieldStatus.SystemRequire, false);
            }
        }
        /// <summary>
        /// Uses the same "1" test as TypePrimaryProcedure, so the two fields are always enabled or
        /// disabled together.
        /// </summary>
        public override IStateResult DiagnosisGrouping(IFieldEdit typeReplacement)
        {
            if (typeReplacement.ValidateValue != "1")
            {
                return new cStateResult("FK50126", 1, eFieldEnabled.Disable, eFieldStatus.None, true);
            }
            else
            {
                return new cStateResult("FK50126", 1, eFieldEnabled.Enable, eFieldStatus.SystemRequire, false);
            }
        }
        /// <summary>
        /// The reverse choice to the two fields above: this one opens only for replacement type
        /// "2". For type "1" it is disabled while the other two are enabled, and for any other
        /// value all three are disabled.
        /// </summary>
        public override IStateResult ReasonRevision(IFieldEdit typeReplacement)
        {
            if (typeReplacement.ValidateValue != "2")
            {
                return new cStateResult("FK50127", 1, eFieldEnabled.Disable, eFieldStatus.None, true);
            }
            else
            {
                return new cStateResult("FK50127", 1, eFieldEnabled.Enable, eFieldStatus.SystemRequire, false);
            }
        }
        public override IStateResult CoderNumber()
        {
            return null;
        }
        public override IStateResult FemoralComponentStickerCode()
        {
            return null;
        }
        /// <summary>
        /// Dispatches on occurrenceNumber. A positive number produces one result for that
        /// occurrence; 0 produces one result per entry in the list, using each entry's own
        /// occurrence number. A negative number adds nothing. The single-occurrence path never
        /// reads the list, and only the entry's occurrence number and the procedure type feed the
        /// check.
        /// </summary>
        public override void FemoralComponentManufacturer(
            IStateResults stateResults, int occurrenceNumber, List<IFieldEdit> femoralComponentManufacturers, IFieldEdit typePrimaryProcedure)
        {
            if (occurrenceNumber > 0)
            {
                stateResults.Include(Check_FemoralComponentManufacturer(occurrenceNumber, typePrimaryProcedure));
            }
            else if (occurrenceNumber == 0)
            {
                // For occurrence 0 this adds exactly as many results as the list has entries, and
                // an empty list adds none.
                foreach (IFieldEdit f in femoralComponentManufacturers)
                {
                    stateResults.Include(Check_FemoralComponentManufacturer(f.OccurrenceNumber, typePrimaryProcedure));
                }
            }
        }
        /// <summary>
        /// Only occurrence 1 can become required, and only when the primary procedure type is "1"
        /// to "5". Every other case gives an editable entry with no requirement. For example,
        /// occurrence 2 with type "3" yields Enable, None, occurrence 2; occurrence 1 with an empty
        /// type yields Enable, None, occurrence 1.
        /// </summary>
        private IStateResult Check_FemoralComponentManufacturer(int occurrenceNumber, IFieldEdit typePrimaryProcedure)
        {
            if (occurrenceNumber == 1)
            {
                if (typePrimaryProcedure.ValidateValue == "1" || 
                    typePrimaryProcedure.ValidateValue == "2" ||
                    typePrimaryProcedure.ValidateValue == "3" || 
                    typePrimaryProcedure.ValidateValue == "4" ||
                    typePrimaryProcedure.ValidateValue == "5")
                {
                    return new cStateResult("FK51004", 1, eFieldEnabled.Enable, eFieldStatus.SystemRequire, false);
                }
            }
            // Fallback for later occurrences and for occurrence 1 with a type outside "1" to "5".
            // No value in this group ever disables the field.
            return new cStateResult("FK51004", occurrenceNumber, eFieldEnabled.Enable, eFieldStatus.None, false); 
        }
        /// <summary>
        /// A positive occurrenceNumber picks the list entry at index occurrenceNumber - 1, so the
        /// list must be ordered by occurrence starting at 1 and hold at least that many entries, or
        /// the List indexer throws ArgumentOutOfRangeException. An occurrence of 0 covers every
        /// entry.
        /// </summary>
        public override void FemoralComponentManufacturerOther(IStateResults stateResults, int occurrenceNumber, List<IFieldEdit> femoralComponentManufacturers)
        {
            if (occurrenceNumber > 0)
            {
                stateResults.Include(Check_FemoralComponentManufacturerOther(femoralComponentManufacturers[occurrenceNumber-1]));
            }
            else if (occurrenceNumber == 0)
            {
                foreach (IFieldEdit f in femoralComponentManufacturers)
                {
                   stateResults.Include(Check_FemoralComponentManufacturerOther(f));
                }
            }
        }
        /// <summary>
        /// Opens and requires the free-text "other" field only when the manufacturer value is
        /// exactly "OTH", with a case-sensitive match. Any other value, including an empty one,
        /// locks it and sets the flag. The result takes its occurrence from the manufacturer entry.
        /// </summary>
        private IStateResult Check_FemoralComponentManufacturerOther(IFieldEdit femoralComponentManufacturer)
        {
            if (femoralComponentManufacturer.ValidateValue == "OTH")
            {
                return new cStateResult("FK51005", femoralComponentManufacturer.OccurrenceNumber, eFieldEnabled.Enable, eFieldStatus.SystemRequire, false);
            }
            else
            {
                return new cStateResult("FK51005", femoralComponentManufacturer.OccurrenceNumber, eFieldEnabled.Disable, eFieldStatus.None, true);
            }
        }
        /// <summary>
        /// Same occurrence dispatch and index rule as the "other" field: entry occurrenceNumber - 1
        /// for a positive number, all entries for 0.
        /// </summary>
        public override void FemoralComponentProductNumber(IStateResults stateResults, int occurrenceNumber, List<IFieldEdit> femoralComponentManufacturers)
        {
            if (occurrenceNumber > 0)
            {
                stateResults.Include(Check_FemoralComponentProductNumber(femoralComponentManufacturers[occurrenceNumber - 1]));
            }
            else if (occurrenceNumber == 0)
            {
                foreach (IFieldEdit f in femoralComponentManufacturers)
                {
                    stateResults.Include(Check_FemoralComponentProductNumber(f));
                }
            }
        }
        /// <summary>
        /// Any non-empty manufacturer value, "OTH" included, makes the product number editable and
        /// required. An empty value locks it and sets the flag.
        /// </summary>
        private IStateResult Check_FemoralComponentProductNumber(IFieldEdit femoralComponentManufacturer)
        {
            if (femoralComponentManufacturer.ValidateValue.Length > 0)
            {
                return new cStateResult("FK51006", femoralComponentManufacturer.OccurrenceNumber, eFieldEnabled.Enable, eFieldStatus.SystemRequire, false);
            }
            else
            {
                return new cStateResult("FK51006", femoralComponentManufacturer.OccurrenceNumber, eFieldEnabled.Disable, eFieldStatus.None, true);
            }
        }
        /// <summary>
        /// Same dispatch as the product number, keyed to the same manufacturer list.
        /// </summary>
        public override void FemoralComponentLotNumber(IStateResults stateResults, int occurrenceNumber, List<IFieldEdit> femoralComponentManufacturers)
        {
            if (occurrenceNumber > 0)
            {
                stateResults.Include(Check_FemoralComponentLotNumber(femoralComponentManufacturers[occurrenceNumber - 1]));
            }
            else if (occurrenceNumber == 0)
            {
                foreach (IFieldEdit f in femoralComponentManufacturers)
                {
                    stateResults.Include(Check_FemoralComponentLotNumber(f));
                }
            }
        }
        /// <summary>
        /// Same non-empty test as the product number, so for each occurrence the lot and product
        /// fields always share one state.
        /// </summary>
        private IStateResult Check_FemoralComponentLotNumber(IFieldEdit femoralComponentManufacturer)
        {
            if (femoralComponentManufacturer.ValidateValue.Length > 0)
            {
                return new cStateResult("FK51007", femoralComponentManufacturer.OccurrenceNumber, eFieldEnabled.Enable, eFieldStatus.SystemRequire, false);
            }
            else
            {
                return new cStateResult("FK51007", femoralComponentManufacturer.OccurrenceNumber, eFieldEnabled.Disable, eFieldStatus.None, true);
            }
        }



        public override IStateResult TibialComponentStickerCode()
        {
            return null;
        }
        /// <summary>
        /// Same dispatch as the femoral manufacturer. A positive occurrence is checked on its own
        /// without reading the list, and 0 checks every entry by its own occurrence number.
        /// </summary>
        public override void TibialComponentManufacturer(IStateResults stateResults, int occurrenceNumber, List<IFieldEdit> tibialComponentManufacturers, IFieldEdit typePrimaryProcedure)
        {
            if (occurrenceNumber > 0)
            {
                stateResults.Include(Check_TibialComponentManufacturer(occurrenceNumber, typePrimaryProcedure));
            }
            else if (occurrenceNumber == 0)
            {
                foreach (IFieldEdit f in tibialComponentManufacturers)
                {
                    stateResults.Include(Check_TibialComponentManufacturer(f.OccurrenceNumber, typePrimaryProcedure));
                }
            }
        }
        /// <summary>
        /// The checks run in order. Occurrence 1 with type "1" to "4" is required. Type "5" then
        /// locks any occurrence and sets the flag. Everything else is editable with no requirement.
        /// For example, occurrence 1 with type "5" skips the first branch, because "5" is not in
        /// that list, and comes back disabled; occurrence 3 with type "2" comes back Enable, None.
        /// </summary>
        private IStateResult Check_TibialComponentManufacturer(int occurrenceNumber, IFieldEdit typePrimaryProcedure)
        {
            if (occurrenceNumber == 1)
            {
                if (typePrimaryProcedure.ValidateValue == "1" ||
                    typePrimaryProcedure.ValidateValue == "2" ||
                    typePrimaryProcedure.ValidateValue == "3" ||
                    typePrimaryProcedure.ValidateValue == "4")
                {
                    return new cStateResult("FK51104", 1, eFieldEnabled.Enable, eFieldStatus.SystemRequire, false);
                }
            }

            // Applies to every occurrence, including 1, since the branch above tests only "1" to
            // "4".
            if(typePrimaryProcedure.ValidateValue == "5")
            {
                return new cStateResult("FK51104", occurrenceNumber, eFieldEnabled.Disable, eFieldStatus.None, true);
            }

            return new cStateResult("FK51104", occurrenceNumber, eFieldEnabled.Enable, eFieldStatus.None, false); 
        }
        /// <summary>
        /// For a positive occurrence this reads list index occurrenceNumber - 1, so the list must
        /// be ordered from occurrence 1 and be long enough. For 0 it checks each entry.
        /// </summary>
        public override void TibialComponentManufacturerOther(IStateResults stateResults, int occurrenceNumber, List<IFieldEdit> tibialComponentManufacturers)
        {
            if (occurrenceNumber > 0)
            {
                stateResults.Include(Check_TibialComponentManufacturerOther(tibialComponentManufacturers[occurrenceNumber - 1]));
            }
            else if (occurrenceNumber == 0)
            {
                foreach (IFieldEdit f in tibialComponentManufacturers)
                {
                    stateResults.Include(Check_TibialComponentManufacturerOther(f));
                }
            }
        }
        /// <summary>
        /// Requires the "other" text only for an exact "OTH" manufacturer. Otherwise it locks the
        /// field and sets the flag, using the entry's occurrence number.
        /// </summary>
        private IStateResult Check_TibialComponentManufacturerOther(IFieldEdit tibialComponentManufacturer)
        {
            if (tibialComponentManufacturer.ValidateValue == "OTH")
            {
                return new cStateResult("FK51105", tibialComponentManufacturer.OccurrenceNumber, eFieldEnabled.Enable, eFieldStatus.SystemRequire, false);
            }
            else
            {
                return new cStateResult("FK51105", tibialComponentManufacturer.OccurrenceNumber, eFieldEnabled.Disable, eFieldStatus.None, true);
            }
        }
        /// <summary>
        /// Same dispatch and index rule as the tibial "other" field.
        /// </summary>
        public override void TibialComponentProductNumber(IStateResults stateResults, int occurrenceNumber, List<IFieldEdit> tibialComponentManufacturers)
        {
            if (occurrenceNumber > 0)
            {
                stateResults.Include(Check_TibialComponentProductNumber(tibialComponentManufacturers[occurrenceNumber - 1]));
            }
            else if (occurrenceNumber == 0)
            {
                foreach (IFieldEdit f in tibialComponentManufacturers)
                {
                    stateResults.Include(Check_TibialComponentProductNumber(f));
                }
            }
        }
        /// <summary>
        /// A non-empty tibial manufacturer makes the product number editable and required. An empty
        /// one locks it and sets the flag.
        /// </summary>
        private IStateResult Check_TibialComponentProductNumber(IFieldEdit tibialComponentManufacturer)
        {
            if (tibialComponentManufacturer.ValidateValue.Length > 0)
            {
                return new cStateResult("FK51106", tibialComponentManufacturer.OccurrenceNumber, eFieldEnabled.Enable, eFieldStatus.SystemRequire, false);
            }
            else
            {
                return new cStateResult("FK51106", tibialComponentManufacturer.OccurrenceNumber, eFieldEnabled.Disable, eFieldStatus.None, true);
            }
        }
        /// <summary>
        /// Same dispatch as the tibial product number.
        /// </summary>
        public override void TibialComponentLotNumber(IStateResults stateResults, int occurrenceNumber, List<IFieldEdit> tibialComponentManufacturers)
        {
            if (occurrenceNumber > 0)
            {
                stateResults.Include(Check_TibialComponentLotNumber(tibialComponentManufacturers[occurrenceNumber - 1]));
            }
            else if (occurrenceNumber == 0)
            {
                foreach (IFieldEdit f in tibialComponentManufacturers)
                {
                    stateResults.Include(Check_TibialComponentLotNumber(f));
                }
            }
        }
        /// <summary>
        /// Uses the same non-empty test as the product number, so lot and product always change
        /// together for each entry.
        /// </summary>
        private IStateResult Check_TibialComponentLotNumber(IFieldEdit tibialComponentManufacturer)
        {
            if (tibialComponentManufacturer.ValidateValue.Length > 0)
            {
                return new cStateResult("FK51107", tibialComponentManufacturer.OccurrenceNumber, eFieldEnabled.Enable, eFieldStatus.SystemRequire, false);
            }
            else
            {
                return new cStateResult("FK51107", tibialComponentManufacturer.OccurrenceNumber, eFieldEnabled.Disable, eFieldStatus.None, true);
            }
        }



        public override IStateResult TibialInsertStickerCode()
        {
            return null;
        }
        /// <summary>
        /// Same dispatch shape as the other manufacturer methods, but the check below never looks
        /// at the occurrence number except to tag the result.
        /// </summary>
        public override void TibialInsertManufacturer(IStateResults stateResults, int occurrenceNumber, List<IFieldEdit> tibialInsertManufacturers, IFieldEdit typePrimaryProcedure)
        {
            if (occurrenceNumber > 0)
            {
                stateResults.Include(Check_TibialInsertManufacturer(occurrenceNumber, typePrimaryProcedure));
            }
            else if (occurrenceNumber == 0)
            {
                foreach (IFieldEdit f in tibialInsertManufacturers)
                {
                    stateResults.Include(Check_TibialInsertManufacturer(f.OccurrenceNumber, typePrimaryProcedure));
                }
            }
        }
        /// <summary>
        /// No occurrence is ever required in this group. Type "5" locks every entry and sets the
        /// flag, and any other type, empty included, leaves every entry editable with no
        /// requirement.
        /// </summary>
        private IStateResult Check_TibialInsertManufacturer(int occurrenceNumber, IFieldEdit typePrimaryProcedure)
        {
            if (typePrimaryProcedure.ValidateValue == "5")
            {
                return new cStateResult("FK51204", occurrenceNumber, eFieldEnabled.Disable, eFieldStatus.None, true);
            }
            else 
            {
                return new cStateResult("FK51204", occurrenceNumber, eFieldEnabled.Enable, eFieldStatus.None, false); 
            }
        }
        /// <summary>
        /// Index occurrenceNumber - 1 for a positive occurrence, and every entry for 0.
        /// </summary>
        public override void TibialInsertManufacturerOther(IStateResults stateResults, int occurrenceNumber, List<IFieldEdit> tibialInsertManufacturers)
        {
            if (occurrenceNumber > 0)
            {
                stateResults.Include(Check_TibialInsertManufacturerOther(tibialInsertManufacturers[occurrenceNumber - 1]));
            }
            else if (occurrenceNumber == 0)
            {
                foreach (IFieldEdit f in tibialInsertManufacturers)
                {
                    stateResults.Include(Check_TibialInsertManufacturerOther(f));
                }
            }
        }
        /// <summary>
        /// Requires the "other" text only for an exact "OTH" insert manufacturer. Otherwise it
        /// locks the field and sets the flag.
        /// </summary>
        private IStateResult Check_TibialInsertManufacturerOther(IFieldEdit tibialInsertManufacturer)
        {
            if (tibialInsertManufacturer.ValidateValue == "OTH")
            {
                return new cStateResult("FK51205", tibialInsertManufacturer.OccurrenceNumber, eFieldEnabled.Enable, eFieldStatus.SystemRequire, false);
            }
            else
            {
                return new cStateResult("FK51205", tibialInsertManufacturer.OccurrenceNumber, eFieldEnabled.Disable, eFieldStatus.None, true);
            }
        }
        /// <summary>
        /// Same dispatch and index rule as the insert "other" field.
        /// </summary>
        public override void TibialInsertProductNumber(IStateResults stateResults, int occurrenceNumber, List<IFieldEdit> tibialInsertManufacturers)
        {
            if (occurrenceNumber > 0)
            {
                stateResults.Include(Check_TibialInsertProductNumber(tibialInsertManufacturers[occurrenceNumber - 1]));
            }
            else if (occurrenceNumber == 0)
            {
                foreach (IFieldEdit f in tibialInsertManufacturers)
                {
                    stateResults.Include(Check_TibialInsertProductNumber(f));
                }
            }
        }
        /// <summary>
        /// A non-empty insert manufacturer makes the product number editable and required. An empty
        /// one locks it and sets the flag.
        /// </summary>
        private IStateResult Check_TibialInsertProductNumber(IFieldEdit tibialInsertManufacturer)
        {
            if (tibialInsertManufacturer.ValidateValue.Length > 0)
            {
                return new cStateResult("FK51206", tibialInsertManufacturer.OccurrenceNumber, eFieldEnabled.Enable, eFieldStatus.SystemRequire, false);
            }
            else
            {
                return new cStateResult("FK51206", tibialInsertManufacturer.OccurrenceNumber, eFieldEnabled.Disable, eFieldStatus.None, true);
            }
        }
        /// <summary>
        /// Same dispatch as the insert product number.
        /// </summary>
        public override void TibialInsertLotNumber(IStateResults stateResults, int occurrenceNumber, List<IFieldEdit> tibialInsertManufacturers)
        {
            if (occurrenceNumber > 0)
            {
                stateResults.Include(Check_TibialInsertLotNumber(tibialInsertManufacturers[occurrenceNumber - 1]));
            }
            else if (occurrenceNumber == 0)
            {
                foreach (IFieldEdit f in tibialInsertManufacturers)
                {
                    stateResults.Include(Check_TibialInsertLotNumber(f));
                }
            }
        }
        /// <summary>
        /// Same non-empty rule as the insert product number, applied per occurrence.
        /// </summary>
        private IStateResult Check_TibialInsertLotNumber(IFieldEdit tibialInsertManufacturer)
        {
            if (tibialInsertManufacturer.ValidateValue.Length > 0)
            {
                return new cStateResult("FK51207", tibialInsertManufacturer.OccurrenceNumber, eFieldEnabled.Enable, eFieldStatus.SystemRequire, false);
            }
            else
            {
                return new cStateResult("FK51207", tibialInsertManufacturer.OccurrenceNumber, eFieldEnabled.Disable, eFieldStatus.None, true);
            }
        }


        public override IStateResult PatellarComponentStickerCode()
        {
            return null;
        }
        /// <summary>
        /// Same dispatch as the other manufacturer methods: a positive occurrence is checked
        /// without reading the list, and 0 covers every entry.
        /// </summary>
        public override void PatellarComponentManufacturer(IStateResults stateResults, int occurrenceNumber, List<IFieldEdit> patellarComponentManufacturers, IFieldEdit typePrimaryProcedure)
        {
            if (occurrenceNumber > 0)
            {
                stateResults.Include(Check_PatellarComponentManufacturer(occurrenceNumber, typePrimaryProcedure));
            }
            else if (occurrenceNumber == 0)
            {
                foreach (IFieldEdit f in patellarComponentManufacturers)
                {
                    stateResults.Include(Check_PatellarComponentManufacturer(f.OccurrenceNumber, typePrimaryProcedure));
                }
            }
        }
        /// <summary>
        /// Occurrence 1 is required only for types "1" and "5". Types "2", "3" and "4" lock every
        /// occurrence and set the flag, and anything else is editable with no requirement. For
        /// example, occurrence 2 with type "1" gives Enable, None; occurrence 1 with type "3" gives
        /// Disable, None, flag true.
        /// </summary>
        private IStateResult Check_PatellarComponentManufacturer(int occurrenceNumber, IFieldEdit typePrimaryProcedure)
        {
            if (occurrenceNumber == 1)
            {
                if (typePrimaryProcedure.ValidateValue == "1" ||
                    typePrimaryProcedure.ValidateValue == "5")
                {
                    return new cStateResult("FK51304", 1, eFieldEnabled.Enable, eFieldStatus.SystemRequire, false);
                }
            }

            // Reached for occurrence 1 with a type other than "1" or "5", and for every later
            // occurrence.
            if(typePrimaryProcedure.ValidateValue == "2" || typePrimaryProcedure.ValidateValue == "3" || typePrimaryProcedure.ValidateValue == "4")
            {
                return new cStateResult("FK51304", occurrenceNumber, eFieldEnabled.Disable, eFieldStatus.None, true);
            }

            return new cStateResult("FK51304", occurrenceNumber, eFieldEnabled.Enable, eFieldStatus.None, false); 
        }
        /// <summary>
        /// Index occurrenceNumber - 1 for a positive occurrence, and every entry for 0.
        /// </summary>
        public override void PatellarComponentManufacturerOther(IStateResults stateResults, int occurrenceNumber, List<IFieldEdit> patellarComponentManufacturers)
        {
            if (occurrenceNumber > 0)
            {
                stateResults.Include(Check_PatellarComponentManufacturerOther(patellarComponentManufacturers[occurrenceNumber - 1]));
            }
            else if (occurrenceNumber == 0)
            {
                foreach (IFieldEdit f in patellarComponentManufacturers)
                {
                    stateResults.Include(Check_PatellarComponentManufacturerOther(f));
                }
            }
        }
        /// <summary>
        /// Requires the "other" text only for an exact "OTH" patellar manufacturer. Otherwise it
        /// locks the field and sets the flag.
        /// </summary>
        private IStateResult Check_PatellarComponentManufacturerOther(IFieldEdit patellarComponentManufacturer)
        {
            if (patellarComponentManufacturer.ValidateValue == "OTH")
            {
                return new cStateResult("FK51305", patellarComponentManufacturer.OccurrenceNumber, eFieldEnabled.Enable, eFieldStatus.SystemRequire, false);
            }
            else
            {
                return new cStateResult("FK51305", patellarComponentManufacturer.OccurrenceNumber, eFieldEnabled.Disable, eFieldStatus.None, true);
            }
        }
        /// <summary>
        /// Same dispatch and index rule as the patellar "other" field.
        /// </summary>
        public override void PatellarComponentProductNumber(IStateResults stateResults, int occurrenceNumber, List<IFieldEdit> patellarComponentManufacturers)
        {
            if (occurrenceNumber > 0)
            {
                stateResults.Include(Check_PatellarComponentProductNumber(patellarComponentManufacturers[occurrenceNumber - 1]));
            }
            else if (occurrenceNumber == 0)
            {
                foreach (IFieldEdit f in patellarComponentManufacturers)
                {
                    stateResults.Include(Check_PatellarComponentProductNumber(f));
                }
            }
        }
        /// <summary>
        /// A non-empty patellar manufacturer makes the product number editable and required. An
        /// empty one locks it and sets the flag.
        /// </summary>
        private IStateResult Check_PatellarComponentProductNumber(IFieldEdit patellarComponentManufacturer)
        {
            if (patellarComponentManufacturer.ValidateValue.Length > 0)
            {
                return new cStateResult("FK51306", patellarComponentManufacturer.OccurrenceNumber, eFieldEnabled.Enable, eFieldStatus.SystemRequire, false);
            }
            else
            {
                return new cStateResult("FK51306", patellarComponentManufacturer.OccurrenceNumber, eFieldEnabled.Disable, eFieldStatus.None, true);
            }
        }
        /// <summary>
        /// Same dispatch as the patellar product number.
        /// </summary>
        public override void PatellarComponentLotNumber(IStateResults stateResults, int occurrenceNumber, List<IFieldEdit> patellarComponentManufacturers)
        {
            if (occurrenceNumber > 0)
            {
                stateResults.Include(Check_PatellarComponentLotNumber(patellarComponentManufacturers[occurrenceNumber - 1]));
            }
            else if (occurrenceNumber == 0)
            {
                foreach (IFieldEdit f in patellarComponentManufacturers)
                {
                    stateResults.Include(Check_PatellarComponentLotNumber(f));
                }
            }
        }
        /// <summary>
        /// Same non-empty rule as the patellar product number, so the two stay in step.
        /// </summary>
        private IStateResult Check_PatellarComponentLotNumber(IFieldEdit patellarComponentManufacturer)
        {
            if (patellarComponentManufacturer.ValidateValue.Length > 0)
            {
                return new cStateResult("FK51307", patellarComponentManufacturer.OccurrenceNumber, eFieldEnabled.Enable, eFieldStatus.SystemRequire, false);
            }
            else
            {
                return new cStateResult("FK51307", patellarComponentManufacturer.OccurrenceNumber, eFieldEnabled.Disable, eFieldStatus.None, true);
            }
        }

        public override IStateResult CementDetailsStickerCode()
        {
            return null;
        }
        public override IStateResult CementDetailsName()
        {
            return null;
        }
        /// <summary>
        /// The cement group has no manufacturer method that uses the procedure type. Its dependent
        /// fields read the cement name entries instead: index occurrenceNumber - 1 for a positive
        /// occurrence, and every entry for 0.
        /// </summary>
        public override void CementDetailsNameOther(IStateResults stateResults, int occurrenceNumber, List<IFieldEdit> cementDetailsNames)
        {
            if (occurrenceNumber > 0)
            {
                stateResults.Include(Check_CementDetailsNameOther(cementDetailsNames[occurrenceNumber - 1]));
            }
            else if (occurrenceNumber == 0)
            {
                foreach (IFieldEdit f in cementDetailsNames)
                {
                    stateResults.Include(Check_CementDetailsNameOther(f));
                }
            }
        }
        /// <summary>
        /// Opens and requires the "other" name text only when the cement name is exactly "OTH".
        /// Otherwise it locks the field and sets the flag.
        /// </summary>
        private IStateResult Check_CementDetailsNameOther(IFieldEdit cementDetailsName)
        {
            if (cementDetailsName.ValidateValue == "OTH")
            {
                return new cStateResult("FK51405", cementDetailsName.OccurrenceNumber, eFieldEnabled.Enable, eFieldStatus.SystemRequire, false);
            }
            else
            {
                return new cStateResult("FK51405", cementDetailsName.OccurrenceNumber, eFieldEnabled.Disable, eFieldStatus.None, true);
            }
        }
        /// <summary>
        /// Same dispatch and index rule as the cement "other" field.
        /// </summary>
        public override void CementDetailsProductNumber(IStateResults stateResults, int occurrenceNumber, List<IFieldEdit> cementDetailsNames)
        {
            if (occurrenceNumber > 0)
            {
                stateResults.Include(Check_CementDetailsProductNumber(cementDetailsNames[occurrenceNumber - 1]));
            }
            else if (occurrenceNumber == 0)
            {
                foreach (IFieldEdit f in cementDetailsNames)
                {
                    stateResults.Include(Check_CementDetailsProductNumber(f));
                }
            }
        }
        /// <summary>
        /// Any non-empty cement name makes the product number editable and required. An empty name
        /// locks it and sets the flag.
        /// </summary>
        private IStateResult Check_CementDetailsProductNumber(IFieldEdit cementDetailsName)
        {
            if (cementDetailsName.ValidateValue.Length > 0)
            {
                return new cStateResult("FK51406", cementDetailsName.OccurrenceNumber, eFieldEnabled.Enable, eFieldStatus.SystemRequire, false);
            }
            else
            {
                return new cStateResult("FK51406", cementDetailsName.OccurrenceNumber, eFieldEnabled.Disable, eFieldStatus.None, true);
            }
        }
        /// <summary>
        /// Same dispatch as the cement product number.
        /// </summary>
        public override void CementDetailsLotNumber(IStateResults stateResults, int occurrenceNumber, List<IFieldEdit> cementDetailsNames)
        {
            if (occurrenceNumber > 0)
            {
                stateResults.Include(Check_CementDetailsLotNumber(cementDetailsNames[occurrenceNumber - 1]));
            }
            else if (occurrenceNumber == 0)
            {
                foreach (IFieldEdit f in cementDetailsNames)
                {
                    stateResults.Include(Check_CementDetailsLotNumber(f));
                }
            }
        }
        /// <summary>
        /// Uses the same non-empty name test as the product number, so lot and product always share
        /// one state.
        /// </summary>
        private IStateResult Check_CementDetailsLotNumber(IFieldEdit cementDetailsName)
        {
            if (cementDetailsName.ValidateValue.Length > 0)
            {
                return new cStateResult("FK51407", cementDetailsName.OccurrenceNumber, eFieldEnabled.Enable, eFieldStatus.SystemRequire, false);
            }
            else
            {
                return new cStateResult("FK51407", cementDetailsName.OccurrenceNumber, eFieldEnabled.Disable, eFieldStatus.None, true);
            }
        }
    }
}
