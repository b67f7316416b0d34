/*
 * Works out, for one OCAN field at a time, whether it is enabled and whether its value should be
 * reset, then adds that outcome to the caller's IStateResults as a cStateResult. Each helper reads
 * one or more reference values, either from the module's field elements or from the record given
 * to the constructor, and compares them with fixed strings such as "TRUE", "Y" or a code. Three
 * patterns recur: a single reference value that turns a dependent field on or off; per-row gating
 * that walks every occurrence of a contact agency field; and groups of "Y" checkboxes in which the
 * none, unknown or cannot-answer boxes conflict with the specific options. Methods that use the
 * record dereference it with the null-forgiving operator, so the instance must be built with a
 * non-null record before they run.
 */
using System.Collections.Generic;
using System.Linq;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;

namespace LORLANIX.EditsRules
{
    public partial class OCAN_StateMethods2020 : OCAN_StateMethodsBase
    {
        /// <summary>
        /// Lookups passed to the constructor, stored as given and allowed to be null.
        /// </summary>
        private readonly IOcanEditsLookUps? lookups;
        /// <summary>
        /// Record whose accessor methods supply reference fields such as PACare, Guardian and the
        /// checkbox groups; it is read with the null-forgiving operator, so a null here throws when
        /// those helpers run.
        /// </summary>
        private readonly IOcanRecord? record;
        /// <summary>
        /// The base is constructed with null; both dependencies are simply stored for the helpers
        /// below.
        /// </summary>
        internal OCAN_StateMethods2020(IOcanEditsLookUps? lookups, IOcanRecord? record) : base(null)
        {
            this.lookups = lookups;
            this.record = record;
        }

        /// <summary>
        /// Gates the field at occurrence 1 on the record's fiscal year and on FK608009 being
        /// "TRUE"; for example, fiscal year 2011 leaves it disabled whatever FK608009 holds, while
        /// 2012 with "TRUE" enables it.
        /// </summary>
        private void Set_OCAN_IAR_Status(IStateResults stateResults, IModule module, string fieldkey)
        {
            eFieldStatus status = eFieldStatus.None;
            eFieldEnabled enabled = eFieldEnabled.Disable;

            // Both conditions are needed, and the fiscal year is tested first, so FK608009 is only
            // read for years from 2012 on.
            if (module.ModuleElement.RecordElement.FiscalYear >= 2012 && cCommonMethods.GetFieldElement(module, "FK608009", 1).ValidateValue == "TRUE")
            {
                enabled = eFieldEnabled.Enable;
                // The SubmitIAR permission is read here, but both branches assign the same status,
                // so only enabled decides the outcome.
                if (module.CoreController.CoreControlDetail.Profile.ProfileCDKey.SubmitIAR != eCDKeyPermission.FULL)
                {
                    status = eFieldStatus.None;
                }
                else
                {
                    status = eFieldStatus.None;
                }
            }
            // Reset is true only when the field is disabled, so an enabled field keeps its
            // value.
            stateResults.Include(new cStateResult(fieldkey, 1, enabled, status, enabled == eFieldEnabled.Disable));
        }

        /// <summary>
        /// Enables the dependent field only when the reference value is exactly "OTH", "Other" or
        /// "Y"; any other value, including an empty one or a different case such as "oth", disables
        /// it and sets reset so a stale entry is cleared.
        /// </summary>
        private void SetFieldOther(IStateResults stateResults, string fieldKey, int occNumber, IFieldElement refField)
        {
            eFieldEnabled enabled = eFieldEnabled.Enable;
            eFieldStatus status = eFieldStatus.None;
            bool reset = false;
            if (refField.ValidateValue != "OTH" && refField.ValidateValue != "Other" && refField.ValidateValue != "Y")
            {
                enabled = eFieldEnabled.Disable;
                status = eFieldStatus.None;
                reset = true;
            }
            stateResults.Include(new cStateResult(fieldKey, occNumber, enabled, status, reset));
        }

        /// <summary>
        /// A general form of the gating above, with a single expected value supplied by the caller;
        /// an ordinal string mismatch disables and resets the field at the given occurrence.
        /// </summary>
        private void SetFieldByReferringFieldValue(IStateResults stateResults, string fieldKey, int occNumber, IFieldElement refField, string value)
        {
            eFieldEnabled enabled = eFieldEnabled.Enable;
            eFieldStatus status = eFieldStatus.None;
            bool reset = false;
            if (refField.ValidateValue != value)
            {
                enabled = eFieldEnabled.Disable;
                status = eFieldStatus.None;
                reset = true;
            }
            stateResults.Include(new cStateResult(fieldKey, occNumber, enabled, status, reset));
        }

        /// <summary>
        /// Always adds an enabled, non-reset result for the given occurrence; the module type only
        /// picks which field list is scanned to compute fieldsEntered.
        /// </summary>
        private void SetMentalHealthFunctionalCentreField(IStateResults stateResults, IModule module, string fieldKey, int occNumber)
        {
            eFieldEnabled enabled = eFieldEnabled.Enable;
            eFieldStatus status = eFieldStatus.None;
            bool reset = false;
            bool fieldsEntered = false;

            // ModuleID is tested as a full type first, then as a core or self type; any other type
            // leaves fieldsEntered false.
            var ocanType = module.ModuleElement.ModuleID;
            if (cOCAN_AbstractTypes.IsOcanFull(ocanType))
            {
                fieldsEntered = CheckMentalHealthFunctionalFields_Full(module, occNumber);
            }
            else if (cOCAN_AbstractTypes.IsOcanCore(ocanType) || cOCAN_AbstractTypes.IsOcanSelf(ocanType))
            {
                fieldsEntered = CheckMentalHealthFunctionalFields_Core_Self(module, occNumber);
            }

            if (occNumber == 1 | fieldsEntered)
            {
                status = eFieldStatus.None;
            }

            // The enabled and reset values are the initial ones here; nothing above changes them.
            stateResults.Include(new cStateResult(fieldKey, occNumber, enabled, status, reset));
        }

        /// <summary>
        /// Looks at 27 fields of the given occurrence in the full assessment and reports whether
        /// any of them has a value.
        /// </summary>
        private bool CheckMentalHealthFunctionalFields_Full(IModule module, int occurrenceNumber)
        {
            var fieldFK600404 = module.GetFieldElement("FK600404", occurrenceNumber);
            var fieldFK600405 = module.GetFieldElement("FK600405", occurrenceNumber);
            var fieldFK600406 = module.GetFieldElement("FK600406", occurrenceNumber);
            var fieldFK600407 = module.GetFieldElement("FK600407", occurrenceNumber);
            var fieldFK600408 = module.GetFieldElement("FK600408", occurrenceNumber);
            var fieldFK600410 = module.GetFieldElement("FK600410", occurrenceNumber);
            var fieldFK600412 = module.GetFieldElement("FK600412", occurrenceNumber);
            var fieldFK600409 = module.GetFieldElement("FK600409", occurrenceNumber);
            var fieldFK600411 = module.GetFieldElement("FK600411", occurrenceNumber);
            var fieldFK600414 = module.GetFieldElement("FK600414", occurrenceNumber);
            var fieldFK600416 = module.GetFieldElement("FK600416", occurrenceNumber);
            var fieldFK600413 = module.GetFieldElement("FK600413", occurrenceNumber);
            var fieldFK600415 = module.GetFieldElement("FK600415", occurrenceNumber);
            var fieldFK600418 = module.GetFieldElement("FK600418", occurrenceNumber);
            var fieldFK600420 = module.GetFieldElement("FK600420", occurrenceNumber);
            var fieldFK600417 = module.GetFieldElement("FK600417", occurrenceNumber);
            var fieldFK600419 = module.GetFieldElement("FK600419", occurrenceNumber);
            var fieldFK600421 = module.GetFieldElement("FK600421", occurrenceNumber);
            var fieldFK600422 = module.GetFieldElement("FK600422", occurrenceNumber);
            var fieldFK600423 = module.GetFieldElement("FK600423", occurrenceNumber);
            var fieldFK600424 = module.GetFieldElement("FK600424", occurrenceNumber);
            var fieldFK600425 = module.GetFieldElement("FK600425", occurrenceNumber);
            var fieldFK600426 = module.GetFieldElement("FK600426", occurrenceNumber);
            var fieldFK600427 = module.GetFieldElement("FK600427", occurrenceNumber);
            var fieldFK600428 = module.GetFieldElement("FK600428", occurrenceNumber);
            var fieldFK600429 = module.GetFieldElement("FK600429", occurrenceNumber);
            var fieldFK600430 = module.GetFieldElement("FK600430", occurrenceNumber);

            IEnumerable<IFieldElement> fields = new List<IFieldElement>() {
                fieldFK600404, fieldFK600405, fieldFK600406, fieldFK600407, fieldFK600408, fieldFK600410, fieldFK600412, fieldFK600409, fieldFK600411,
                fieldFK600414, fieldFK600416, fieldFK600413, fieldFK600415, fieldFK600418, fieldFK600420, fieldFK600417, fieldFK600419, fieldFK600421,
                fieldFK600422, fieldFK600423, fieldFK600424, fieldFK600425, fieldFK600426, fieldFK600427, fieldFK600428, fieldFK600429, fieldFK600430
            };

            // Any stops at the first field whose ValidateValue has a non-zero length, so one
            // filled field is enough to return true; all fields empty gives false.
            return fields.Any(i => i.ValidateValue.Length > 0);
        }

        /// <summary>
        /// Same test for the core and self types over 21 fields; it leaves out FK600411, FK600412,
        /// FK600415, FK600416, FK600419 and FK600420, which the full list includes.
        /// </summary>
        private bool CheckMentalHealthFunctionalFields_Core_Self(IModule module, int occurrenceNumber)
        {
            var fieldFK600404 = module.GetFieldElement("FK600404", occurrenceNumber);
            var fieldFK600405 = module.GetFieldElement("FK600405", occurrenceNumber);
            var fieldFK600406 = module.GetFieldElement("FK600406", occurrenceNumber);
            var fieldFK600407 = module.GetFieldElement("FK600407", occurrenceNumber);
            var fieldFK600408 = module.GetFieldElement("FK600408", occurrenceNumber);
            var fieldFK600410 = module.GetFieldElement("FK600410", occurrenceNumber);
            var fieldFK600409 = module.GetFieldElement("FK600409", occurrenceNumber);
            var fieldFK600414 = module.GetFieldElement("FK600414", occurrenceNumber);
            var fieldFK600413 = module.GetFieldElement("FK600413", occurrenceNumber);
            var fieldFK600418 = module.GetFieldElement("FK600418", occurrenceNumber);
            var fieldFK600417 = module.GetFieldElement("FK600417", occurrenceNumber);
            var fieldFK600421 = module.GetFieldElement("FK600421", occurrenceNumber);
            var fieldFK600422 = module.GetFieldElement("FK600422", occurrenceNumber);
            var fieldFK600423 = module.GetFieldElement("FK600423", occurrenceNumber);
            var fieldFK600424 = module.GetFieldElement("FK600424", occurrenceNumber);
            var fieldFK600425 = module.GetFieldElement("FK600425", occurrenceNumber);
            var fieldFK600426 = module.GetFieldElement("FK600426", occurrenceNumber);
            var fieldFK600427 = module.GetFieldElement("FK600427", occurrenceNumber);
            var fieldFK600428 = module.GetFieldElement("FK600428", occurrenceNumber);
            var fieldFK600429 = module.GetFieldElement("FK600429", occurrenceNumber);
            var fieldFK600430 = module.GetFieldElement("FK600430", occurrenceNumber);

            IEnumerable<IFieldElement> fields = new List<IFieldElement>() {
                fieldFK600404, fieldFK600405, fieldFK600406, fieldFK600407, fieldFK600408, fieldFK600410, fieldFK600409,
                fieldFK600414, fieldFK600413, fieldFK600418, fieldFK600417, fieldFK600421, fieldFK600422, fieldFK600423,
                fieldFK600424, fieldFK600425, fieldFK600426, fieldFK600427, fieldFK600428, fieldFK600429, fieldFK600430
            };

            return fields.Any(i => i.ValidateValue.Length > 0);
        }

        /// <summary>
        /// Variant for mixed heritage at occurrence 1: "OTH" or the code "16" enables the field,
        /// and anything else disables and resets it.
        /// </summary>
        private void SetFieldOther_MixedHeritage(IStateResults stateResults, string fieldKey, IFieldElement refField)
        {
            eFieldEnabled enabled = eFieldEnabled.Enable;
            eFieldStatus status = eFieldStatus.None;
            bool reset = false;
            if (refField.ValidateValue != "OTH" && refField.ValidateValue != "16")
            {
                enabled = eFieldEnabled.Disable;
                status = eFieldStatus.None;
                reset = true;
            }
            stateResults.Include(new cStateResult(fieldKey, 1, enabled, status, reset));
        }

        /// <summary>
        /// Enables the drug "other" field only when the reference value is "5" or "6"; for example
        /// "4" disables it and sets reset.
        /// </summary>
        private void SetFieldOther_Drug_Other(IStateResults stateResults, string fieldKey, int occNumber, IFieldElement refField)
        {
            eFieldEnabled enabled = eFieldEnabled.Enable;
            eFieldStatus status = eFieldStatus.None;
            bool reset = false;
            if (refField.ValidateValue != "5" && refField.ValidateValue != "6")
            {
                enabled = eFieldEnabled.Disable;
                status = eFieldStatus.None;
                reset = true;
            }
            stateResults.Include(new cStateResult(fieldKey, occNumber, enabled, status, reset));
        }

        /// <summary>
        /// Adds an enabled result with no reset argument, using the four-argument cStateResult
        /// constructor; occurrence 1 by default.
        /// </summary>
        private void SetFieldCIHISubmit(IStateResults stateResults, string fieldKey, int occNum = 1)
        {
            stateResults.Include(new cStateResult(fieldKey, occNum, eFieldEnabled.Enable, eFieldStatus.None));
        }

        /// <summary>
        /// Produces the same enabled result as SetFieldCIHISubmit; it is a separate entry point for
        /// its callers.
        /// </summary>
        private void SetFieldCIHIError(IStateResults stateResults, string fieldKey, int occNum = 1)
        {
            stateResults.Include(new cStateResult(fieldKey, occNum, eFieldEnabled.Enable, eFieldStatus.None));
        }

        /// <summary>
        /// Also adds a plain enabled result at occurrence 1 unless another occurrence is passed.
        /// </summary>
        private void SetFieldNone(IStateResults stateResults, string fieldKey, int occNum = 1)
        {
            stateResults.Include(new cStateResult(fieldKey, occNum, eFieldEnabled.Enable, eFieldStatus.None));
        }

        /// <summary>
        /// Per-occurrence gate: the field stays enabled only while the contact field of the same
        /// row reads exactly "TRUE"; "FALSE" or empty disables it and sets reset.
        /// </summary>
        private void SetFieldByContactField(IStateResults stateResults, string fieldKey, IFieldElement refField, int occNumber)
        {
            eFieldEnabled enabled = eFieldEnabled.Enable;
            eFieldStatus status = eFieldStatus.None;
            bool reset = false;
            if (refField.ValidateValue != "TRUE")
            {
                enabled = eFieldEnabled.Disable;
                status = eFieldStatus.None;
                reset = true;
            }
            stateResults.Include(new cStateResult(fieldKey, occNumber, enabled, status, reset));
        }

        /// <summary>
        /// Walks every FK600703 row and adds one result per row for the requested field, so a
        /// module with no FK600703 occurrences adds nothing.
        /// </summary>
        private void SetOtherContactField(IStateResults stateResults, IModule module, string fieldKey)
        {
            // FK600703 occurrences define the rows; the occurrence number of each row is reused to
            // read that row's FK600704 contact flag.
            var otherContactAgencyFields = module.GetFieldElements("FK600703");

            foreach (IFieldElement agency in otherContactAgencyFields)
            {
                // The contact flag is fetched for every row, even for branches that do not use it.
                var contactField = module.GetFieldElement("FK600704", agency.OccurrenceNumber);
                // FK600704 itself is always enabled on every row, because it is the flag that
                // controls the other fields.
                if (fieldKey == "FK600704")
                {
                    SetFieldCIHISubmit(stateResults, fieldKey, agency.OccurrenceNumber);
                }
                else if (fieldKey == "FK600705")
                {
                    // For FK600705, a "TRUE" flag gives a plain enabled result; any other value
                    // goes through SetFieldByContactField, which then disables and resets it
                    // because the flag is not "TRUE".
                    if (contactField.ValidateValue == "TRUE")
                    {
                        SetFieldCIHIError(stateResults, fieldKey, agency.OccurrenceNumber);
                    }
                    else
                    {
                        SetFieldByContactField(stateResults, fieldKey, contactField, agency.OccurrenceNumber);
                    }
                }
                else
                {
                    // Any other field key in the row is enabled only while that row's FK600704
                    // reads "TRUE".
                    SetFieldByContactField(stateResults, fieldKey, contactField, agency.OccurrenceNumber);
                }
            }
        }

        /// <summary>
        /// Same row scheme for agency contacts: rows come from FK600803, FK600804 is the
        /// always-enabled flag, and other keys are gated per row on FK600804 being "TRUE".
        /// </summary>
        private void SetOtherAgencyContactField(IStateResults stateResults, IModule module, string fieldKey)
        {
            var otherContactAgencyFields = module.GetFieldElements("FK600803");

            foreach (IFieldElement agency in otherContactAgencyFields)
            {
                if (fieldKey == "FK600804")
                {
                    SetFieldCIHISubmit(stateResults, fieldKey, agency.OccurrenceNumber);
                }
                else
                {
                    // The flag is read here from the same occurrence as the FK600803 row being
                    // handled.
                    var contactField = module.GetFieldElement("FK600804", agency.OccurrenceNumber);
                    SetFieldByContactField(stateResults, fieldKey, contactField, agency.OccurrenceNumber);
                }
            }
        }

        /// <summary>
        /// Enables the field at occurrence 1 only when the record's PACare value is "TRUE";
        /// otherwise it is disabled and reset.
        /// </summary>
        private void SetFieldStatusByPACare(IStateResults stateResults, string fieldKey)
        {
            eFieldEnabled enabled = eFieldEnabled.Enable;
            eFieldStatus status = eFieldStatus.None;
            bool reset = false;
            if (record!.PACare().ValidateValue != "TRUE")
            {
                enabled = eFieldEnabled.Disable;
                status = eFieldStatus.None;
                reset = true;
            }
            stateResults.Include(new cStateResult(fieldKey, 1, enabled, status, reset));
        }

        /// <summary>
        /// Same gate on the record's PAProperty value being "TRUE".
        /// </summary>
        private void SetFieldStatusByPAProperty(IStateResults stateResults, string fieldKey)
        {
            eFieldEnabled enabled = eFieldEnabled.Enable;
            eFieldStatus status = eFieldStatus.None;
            bool reset = false;
            if (record!.PAProperty().ValidateValue != "TRUE")
            {
                enabled = eFieldEnabled.Disable;
                status = eFieldStatus.None;
                reset = true;
            }
            stateResults.Include(new cStateResult(fieldKey, 1, enabled, status, reset));
        }

        /// <summary>
        /// Reverse of the other record gates: the field is enabled only when BornCanada is exactly
        /// "FALSE", so "TRUE" and an empty value both disable and reset it.
        /// </summary>
        private void SetFieldStatusByBornCanada(IStateResults stateResults, string fieldKey)
        {
            eFieldEnabled enabled = eFieldEnabled.Enable;
            eFieldStatus status = eFieldStatus.None;
            bool reset = false;
            if (record!.BornCanada().ValidateValue != "FALSE")
            {
                enabled = eFieldEnabled.Disable;
                status = eFieldStatus.None;
                reset = true;
            }
            stateResults.Include(new cStateResult(fieldKey, 1, enabled, status, reset));
        }

        /// <summary>
        /// Enables the field only when the record's Guardian value is "TRUE".
        /// </summary>
        private void SetFieldStatusByGuardian(IStateResults stateResults, string fieldKey)
        {
            eFieldEnabled enabled = eFieldEnabled.Enable;
            eFieldStatus status = eFieldStatus.None;
            bool reset = false;
            if (record!.Guardian().ValidateValue != "TRUE")
            {
                enabled = eFieldEnabled.Disable;
                status = eFieldStatus.None;
                reset = true;
            }
            stateResults.Include(new cStateResult(fieldKey, 1, enabled, status, reset));
        }

        /// <summary>
        /// Enables the field only when the record's FamilyDoctor value is "TRUE".
        /// </summary>
        private void SetFieldStatusByDoctor(IStateResults stateResults, string fieldKey)
        {
            eFieldEnabled enabled = eFieldEnabled.Enable;
            eFieldStatus status = eFieldStatus.None;
            bool reset = false;
            if (record!.FamilyDoctor().ValidateValue != "TRUE")
            {
                enabled = eFieldEnabled.Disable;
                status = eFieldStatus.None;
                reset = true;
            }
            stateResults.Include(new cStateResult(fieldKey, 1, enabled, status, reset));
        }

        /// <summary>
        /// Enables the field only when the record's Psychiatrist value is "TRUE".
        /// </summary>
        private void SetFieldStatusByPsychiatrist(IStateResults stateResults, string fieldKey)
        {
            eFieldEnabled enabled = eFieldEnabled.Enable;
            eFieldStatus status = eFieldStatus.None;
            bool reset = false;
            if (record!.Psychiatrist().ValidateValue != "TRUE")
            {
                enabled = eFieldEnabled.Disable;
                status = eFieldStatus.None;
                reset = true;
            }
            stateResults.Include(new cStateResult(fieldKey, 1, enabled, status, reset));
        }

        /// <summary>
        /// Keeps the immigration checkboxes consistent for the given key: a checked none, unknown
        /// or cannot-answer box disables every other box in the group, and any checked specific
        /// option disables those three boxes; a disabled box is also reset.
        /// </summary>
        private void SetImmigrationFieldsByRestrictedFields(IStateResults stateResults, string fieldKey)
        {
            eFieldEnabled enabled = eFieldEnabled.Enable;
            eFieldStatus status = eFieldStatus.None;
            bool restrict = false;
            bool active = false;
            bool reset = false;
            bool include = false;

            // These are the exclusive boxes; the loop below stops at the first one found checked,
            // in this list order.
            var fieldCheckI = new List<IFieldElement>();
            fieldCheckI.Add(record!.Immigration_None());
            fieldCheckI.Add(record!.Immigration_UNK());
            fieldCheckI.Add(record!.Immigration_CDA());

            // Checking any one of these specific options is enough to set include.
            var fieldCheckRec = new List<IFieldElement>() { record!.Immigration_I1(), record!.Immigration_I2(), record!.Immigration_I3(), record!.Immigration_I4(), record!.Immigration_EWIT(), record!.Immigration_I8(), record!.Immigration_I6(), record!.Immigration_OTH() };

            // Trace: with None "Y" and fieldKey set to I1, the None key differs from fieldKey, so
            // active is set and I1 is disabled. With None and UNK both "Y" and fieldKey set to
            // None, the loop breaks on None, which is the field itself, so UNK is never looked at
            // and None is not disabled by this loop.
            foreach (var field in fieldCheckI)
            {
                if (field.ValidateValue == "Y")
                {
                    restrict = true;
                    if (restrict == true && field.FieldDetail.FieldKey != fieldKey)
                    {
                        active = true;
                    }
                }
                if (restrict)
                {
                    break;
                }
            }

            // Stops at the first specific option found set to "Y".
            foreach (var field in fieldCheckRec)
            {
                if (field.ValidateValue == "Y")
                {
                    include = true;
                    break;
                }
            }

            // When a specific option is checked, the requested field is disabled only if it is one
            // of the three exclusive boxes; the specific options do not disable each other.
            if (include)
            {
                if (fieldKey == record!.Immigration_None().FieldDetail.FieldKey || fieldKey == record!.Immigration_UNK().FieldDetail.FieldKey || fieldKey == record!.Immigration_CDA().FieldDetail.FieldKey)
                {
                    active = true;
                }
            }

            // The result is enabled with no reset unless one of the two rules above set active.
            if (active)
            {
                enabled = eFieldEnabled.Disable;
                status = eFieldStatus.None;
                reset = true;
            }

            stateResults.Include(new cStateResult(fieldKey, 1, enabled, status, reset));
        }

        /// <summary>
        /// Same exclusive-group rule for discrimination, where only unknown and cannot-answer are
        /// exclusive and there are nine specific options; for example, Race "Y" disables and resets
        /// both exclusive boxes.
        /// </summary>
        private void SetDiscriminationFieldsByRestrictedFields(IStateResults stateResults, string fieldKey)
        {
            eFieldEnabled enabled = eFieldEnabled.Enable;
            eFieldStatus status = eFieldStatus.None;
            bool restrict = false;
            bool active = false;
            bool reset = false;
            bool include = false;

            var fieldCheckI = new List<IFieldElement>();
            fieldCheckI.Add(record!.Discrimination_UNK());
            fieldCheckI.Add(record!.Discrimination_CDA());

            var fieldCheckRec = new List<IFieldElement>() { record!.Discrimination_Disability(), record!.Discrimination_Ethnicity(), record!.Discrimination_Gender(), record!.Discrimination_Immigration(), record!.Discrimination_MentalIll(), record!.Discrimination_Other(), record!.Discrimination_Race(), record!.Discrimination_Religion(), record!.Discrimination_SexOrient() };

            foreach (var field in fieldCheckI)
            {
                if (field.ValidateValue == "Y")
                {
                    restrict = true;
                    if (restrict == true && field.FieldDetail.FieldKey != fieldKey)
                    {
                        active = true;
                    }
                }
                if (restrict)
                {
                    break;
                }
            }

            foreach (var field in fieldCheckRec)
            {
                if (field.ValidateValue == "Y")
                {
                    include = true;
                    break;
                }
            }

            if (include)
            {
                if (fieldKey == record!.Discrimination_UNK().FieldDetail.FieldKey || fieldKey == record!.Discrimination_CDA().FieldDetail.FieldKey)
                {
                    active = true;
                }
            }

            if (active)
            {
                enabled = eFieldEnabled.Disable;
                status = eFieldStatus.None;
                reset = true;
            }

            stateResults.Include(new cStateResult(fieldKey, 1, enabled, status, reset));
        }

        /// <summary>
        /// Same rule for legal issues, with none, unknown and cannot-answer as exclusive boxes and
        /// civil and criminal as the specific options.
        /// </summary>
        private void SetLegalIssuesFieldsByRestrictedFields(IStateResults stateResults, string fieldKey)
        {
            eFieldEnabled enabled = eFieldEnabled.Enable;
            eFieldStatus status = eFieldStatus.None;
            bool restrict = false;
            bool active = false;
            bool reset = false;
            bool include = false;

            var fieldCheckI = new List<IFieldElement>();
            fieldCheckI.Add(record!.LegalIssues_None());
            fieldCheckI.Add(record!.LegalIssues_UNK());
            fieldCheckI.Add(record!.LegalIssues_CDA());

            var fieldCheckRec = new List<IFieldElement>() { record!.LegalIssues_Civil(), record!.LegalIssues_Criminal() };

            foreach (var field in fieldCheckI)
            {
                if (field.ValidateValue == "Y")
                {
                    restrict = true;
                    if (restrict == true && field.FieldDetail.FieldKey != fieldKey)
                    {
                        active = true;
                    }
                }
                if (restrict)
                {
                    break;
                }
            }

            foreach (var field in fieldCheckRec)
            {
                if (field.ValidateValue == "Y")
                {
                    include = true;
                    break;
                }
            }

            if (include)
            {
                if (fieldKey == record!.LegalIssues_None().FieldDetail.FieldKey || fieldKey == record!.LegalIssues_UNK().FieldDetail.FieldKey || fieldKey == record!.LegalIssues_CDA().FieldDetail.FieldKey)
                {
                    active = true;
                }
            }

            if (active)
            {
                enabled = eFieldEnabled.Disable;
                status = eFieldStatus.None;
                reset = true;
            }

            stateResults.Include(new cStateResult(fieldKey, 1, enabled, status, reset));
        }

        /// <summary>
        /// Same rule for legal status, with unknown and cannot-answer as exclusive boxes and the 22
        /// codes L01 to L22 as specific options; any one of those codes checked disables both
        /// exclusive boxes.
        /// </summary>
        private void SetLegalStatusFieldsByRestrictedFields(IStateResults stateResults, string fieldKey)
        {
            eFieldEnabled enabled = eFieldEnabled.Enable;
            eFieldStatus status = eFieldStatus.None;
            bool restrict = false;
            bool active = false;
            bool reset = false;
            bool include = false;

            var fieldCheckI = new List<IFieldElement>();
            fieldCheckI.Add(record!.LegalStatus_UNK());
            fieldCheckI.Add(record!.LegalStatus_CDA());

            var fieldCheckRec = new List<IFieldElement>() { record!.LegalStatus_L01(), record!.LegalStatus_L02(), record!.LegalStatus_L03(), record!.LegalStatus_L04(), record!.LegalStatus_L05(),
                                                            record!.LegalStatus_L06(), record!.LegalStatus_L07(), record!.LegalStatus_L08(), record!.LegalStatus_L09(), record!.LegalStatus_L10(),
                                                            record!.LegalStatus_L11(), record!.LegalStatus_L12(), record!.LegalStatus_L13(), record!.LegalStatus_L14(), record!.LegalStatus_L15(),
                                                            record!.LegalStatus_L16(), record!.LegalStatus_L17(), record!.LegalStatus_L18(), record!.LegalStatus_L19(), record!.LegalStatus_L20(),
                                                            record!.LegalStatus_L21(), record!.LegalStatus_L22()
                };

            foreach (var field in fieldCheckI)
            {
                if (field.ValidateValue == "Y")
                {
                    restrict = true;
                    if (restrict == true && field.FieldDetail.FieldKey != fieldKey)
                    {
                        active = true;
                    }
                }
                if (restrict)
                {
                    break;
                }
            }

            foreach (var field in fieldCheckRec)
            {
                if (field.ValidateValue == "Y")
                {
                    include = true;
                    break;
                }
            }

            if (include)
            {
                if (fieldKey == record!.LegalStatus_UNK().FieldDetail.FieldKey || fieldKey == record!.LegalStatus_CDA().FieldDetail.FieldKey)
                {
                    active = true;
                }
            }

            if (active)
            {
                enabled = eFieldEnabled.Disable;
                status = eFieldStatus.None;
                reset = true;
            }

            stateResults.Include(new cStateResult(fieldKey, 1, enabled, status, reset));
        }

        /// <summary>
        /// Applies only to the full assessment type; for any other type it returns before adding a
        /// result, so this call leaves the field's entry untouched.
        /// </summary>
        private void SetUseHelpRatingIs1_Or_2(IStateResults stateResults, IModule module, string fieldKey, IFieldElement refField)
        {
            if (!cOCAN_AbstractTypes.IsOcanFull(module.ModuleElement.ModuleID))
            {
                return;
            }

            eFieldEnabled enabled = eFieldEnabled.Enable;
            eFieldStatus status = eFieldStatus.None;
            // A rating of "1" or "2" passes this test, but the status is the same either way, so
            // the field ends up enabled for every rating.
            if (refField.ValidateValue == "1" || refField.ValidateValue == "2")
            {
                status = eFieldStatus.None;
            }
            // Uses the four-argument constructor, so no reset value is passed.
            stateResults.Include(new cStateResult(fieldKey, 1, enabled, status));
        }

        /// <summary>
        /// Skips the core type completely; for every other type, the field at occurrence 1 is added
        /// as enabled.
        /// </summary>
        private void SetDomainQuestion1(IStateResults stateResults, IModule module, string fieldKey)
        {
            if (cOCAN_AbstractTypes.IsOcanCore(module.ModuleElement.ModuleID))
            {
                return;
            }

            SetFieldCIHIError(stateResults, fieldKey, 1);
        }

        /// <summary>
        /// Opposite filter from SetDomainQuestion1: only the full type gets an enabled result for
        /// the comment field at occurrence 1, and all other types add nothing.
        /// </summary>
        private void SetDomainComment(IStateResults stateResults, IModule module, string fieldKey)
        {
            if (!cOCAN_AbstractTypes.IsOcanFull(module.ModuleElement.ModuleID))
            {
                return;
            }

            SetFieldCIHISubmit(stateResults, fieldKey, 1);
        }
    }
}
