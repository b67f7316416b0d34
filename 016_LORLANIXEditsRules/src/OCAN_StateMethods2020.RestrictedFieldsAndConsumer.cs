/*
 * Computes per-field UI state (enabled, status, disable flag) for an OCAN 2020 record and adds one
 * cStateResult per field key and occurrence to the supplied IStateResults. The public overrides
 * each handle one field, mostly by passing a fixed "FK6…" key to base-class helpers, while four
 * private helpers enforce mutual exclusion within the living, barriers, medical and disability
 * checkbox groups by reading the shared `record` and disabling the key they are given.
 * Multi-occurring organisation and program fields loop over the occurrences of FK600403 and
 * evaluate their own key at each OccurrenceNumber, so every occurrence gets its own result.
 * Several rules first check cOCAN_AbstractTypes.IsOcanFull on the module ID and add nothing at all
 * when it is false.
 */
using System.Collections.Generic;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules {

    public partial class OCAN_StateMethods2020 : OCAN_StateMethodsBase {

        /* private methods */
        private void SetLivingFieldsByRestrictedFields(IStateResults stateResults, string fieldKey) {
            // Starts from enabled, status None, not disabled; only the exclusivity checks below
            // can switch this field to disabled.
            eFieldEnabled fldEnabled = eFieldEnabled.Enable;
            eFieldStatus fldStatus = eFieldStatus.None;
            // restrictedField records that a restricted option was found as "Y", otherActive
            // decides whether fieldKey is disabled, and disable carries that decision into the
            // result.
            bool restrictedField = false, otherActive = false, disable = false;

            // returns true if a restricted field other than the one passed into the method has "Y"
            var restrictedFields = new List<IFieldElement> { record.Living_UNK(), record.Living_CDA() };
            // The ordinary living options; a single "Y" among them is enough to lock both
            // restricted options.
            var otherFields = new List<IFieldElement> { record.Living_Children(), record.Living_NonRelatives(), record.Living_OnOwn(), record.Living_Other(), record.Living_Parents(), record.Living_Relatives(), record.Living_Spouse() };

            // First rule: a restricted option set to "Y" disables every other key in the group,
            // ordinary ones included. Example: Living_UNK is "Y" and fieldKey is Living_Spouse's
            // key, so the keys differ, otherActive becomes true and Spouse is disabled; with
            // fieldKey equal to Living_UNK's own key it stays enabled, so the checked box can
            // still be cleared.
            foreach (var fieldElement in restrictedFields) {
                if (fieldElement.ValidateValue == "Y") {
                    restrictedField = true;
                    if (restrictedField && fieldElement.FieldDetail.FieldKey != fieldKey) { otherActive = true; }
                }
                // The scan stops at the first restricted "Y", so when both UNK and CDA are "Y"
                // only UNK is compared with fieldKey.
                if (restrictedField) { break; }
            }

            // returns true if a field is "Y" in the otherFields List
            var otherValue = false;

            // Any "Y" in the ordinary list is enough; their order does not matter.
            foreach (var fieldElement in otherFields) {
                if (fieldElement.ValidateValue == "Y") {
                    otherValue = true;
                    break;  // we just need one so once we see one set the variable and bail
                }
            }

            if (otherValue) {
                // Second rule: once any ordinary option is "Y", both restricted keys are disabled
                // whatever their own value. Example: Living_Parents is "Y" and fieldKey is
                // Living_CDA's key, so CDA is disabled; with fieldKey equal to Living_Parents' key
                // this branch changes nothing.
                if (fieldKey == record.Living_UNK().FieldDetail.FieldKey || fieldKey == record.Living_CDA().FieldDetail.FieldKey) {
                    otherActive = true;
                }
            }

            // disable the field passed into this method
            if (otherActive) {
                fldEnabled = eFieldEnabled.Disable;
                fldStatus = eFieldStatus.None;
                disable = true;
            }
            // Living fields occur once, so the result is always for occurrence 1 of the key passed
            // in.
            stateResults.Include(new cStateResult(fieldKey, 1, fldEnabled, fldStatus, disable));
        }

        /// <summary>
        /// Barriers have a single restricted option, CDA, and here restrictedField is the flag that
        /// disables fieldKey, while otherActive only means "some other barrier is Y".
        /// </summary>
        private void SetBarriersFieldsByRestrictedFields(IStateResults stateResults, string fieldKey) {
            eFieldEnabled fldEnabled = eFieldEnabled.Enable;
            eFieldStatus fldStatus = eFieldStatus.None;
            bool restrictedField = false, otherActive = false, disable = false;

            // returns true if barriersCDA has "Y" and the field passed into the method is another field
            if (record.Barriers_CDA().ValidateValue == "Y") {
                // CDA set to "Y" disables every barrier key except CDA itself.
                if (fieldKey != record.Barriers_CDA().FieldDetail.FieldKey) { restrictedField = true; }
            }

            // returns true if any of the other barrier fields has "Y"
            foreach (var fieldElement in new List<IFieldElement> { record.Barriers_ADD(), record.Barriers_CAB(), record.Barriers_ADD(), record.Barriers_CAB(), record.Barriers_CON(), record.Barriers_CTM(), record.Barriers_DIS(),
                                        record.Barriers_FOC(), record.Barriers_FFT(), record.Barriers_LOR(), record.Barriers_LGC(), record.Barriers_LIT(), record.Barriers_MSE(), 
                                        record.Barriers_PHY(), record.Barriers_PCO(), record.Barriers_STG(), record.Barriers_SYM(), record.Barriers_TRN(), record.Barriers_OTH() }) {
                // The first "Y" among the listed barriers ends the scan.
                if (fieldElement.ValidateValue == "Y") {
                    otherActive = true;
                    break;
                }
            }

            if (otherActive) {
                // Any other barrier set to "Y" disables CDA. Example: Barriers_TRN is "Y" and
                // fieldKey is CDA's key, so CDA is disabled; fieldKey TRN stays enabled unless CDA
                // is also "Y", in which case both sides end up disabled.
                if (fieldKey == record.Barriers_CDA().FieldDetail.FieldKey) { restrictedField = true; }
            }

            // disable the field passed into this method
            if (restrictedField) {
                fldEnabled = eFieldEnabled.Disable;
                fldStatus = eFieldStatus.None;
                disable = true;
            }
            // One result for occurrence 1 of the barrier key passed in.
            stateResults.Include(new cStateResult(fieldKey, 1, fldEnabled, fldStatus, disable));
        }

        private void SetMedicalFieldsByRestrictedFields(IStateResults stateResults, string fieldKey) {
            eFieldEnabled fldEnabled = eFieldEnabled.Enable;
            eFieldStatus fldStatus = eFieldStatus.None;
            bool restrictedField = false, otherActive = false, disable = false;

            // Restricted medical options; a "Y" in one of them disables all other medical keys.
            var restrictedFields = new List<IFieldElement> { record.Medical_UNK(), record.Medical_CDA() };
            // Ordinary medical conditions; a "Y" in any of them disables both restricted keys.
            var otherFields = new List<IFieldElement> { record.Medical_ABI(), record.Medical_Alzheimers(), record.Medical_Arthritis(), record.Medical_Autism(), record.Medical_BreathProb(),
                                                        record.Medical_Cancer(), record.Medical_Cirrhosis(), record.Medical_CommuDisease(), record.Medical_Diabetes1(), record.Medical_Diabetes2(),
                                                        record.Medical_Diabetes3(), record.Medical_DiabetesOth(), record.Medical_EatingDis(), record.Medical_Epilepsy(), record.Medical_HearImp(),
                                                        record.Medical_HeartCond(), record.Medical_HepatitisA(), record.Medical_HepatitisB(), record.Medical_HepatitisC(), record.Medical_HepatitisD(),
                                                        record.Medical_HIV(), record.Medical_HighBlood(), record.Medical_HighChol(), record.Medical_IntDisability(), record.Medical_LowBlood(),
                                                        record.Medical_Obesity(), record.Medical_Osteoporosis(), record.Medical_Pregnancy(), record.Medical_Seizure(), record.Medical_STI(),
                                                        record.Medical_SleepProb(), record.Medical_SkinCond(), record.Medical_Stroke(), record.Medical_Thyroid(), record.Medical_VisionImp(),
                                                        record.Medical_OTH() };

            // method below returns true if a restricted field other than the one passed into the method has "Y"
            foreach (var fieldElement in restrictedFields) {
                // The pattern is the same as in the living helper. Example: Medical_CDA is "Y" and
                // fieldKey is Medical_Diabetes2's key, so Diabetes2 is disabled, while CDA's own
                // key stays enabled.
                if (fieldElement.ValidateValue == "Y") {
                    restrictedField = true;
                    if (restrictedField && fieldElement.FieldDetail.FieldKey != fieldKey) { otherActive = true; }
                }
                if (restrictedField) { break; }
            }

            // returns true if a field is "Y" in the otherFields List
            var otherValue = false;

            // The scan stops at the first condition found as "Y".
            foreach (var fieldElement in otherFields) {
                if (fieldElement.ValidateValue == "Y") {
                    otherValue = true;
                    break;  // one found, no need to continue with loop
                }
            }

            // Example: Medical_Stroke is "Y" and fieldKey is Medical_UNK's key, so UNK is
            // disabled; when both a restricted and an ordinary option are "Y", each side disables
            // the other.
            if (otherValue) {
                // we know there is another value so check the fieldkey that is passed in
                if (fieldKey == record.Medical_UNK().FieldDetail.FieldKey || fieldKey == record.Medical_CDA().FieldDetail.FieldKey) {
                    otherActive = true;
                }
            }

            // disable the field passed into this method
            if (otherActive) {
                fldEnabled = eFieldEnabled.Disable;
                fldStatus = eFieldStatus.None;
                disable = true;
            }
            // One result for occurrence 1 of the medical key passed in.
            stateResults.Include(new cStateResult(fieldKey, 1, fldEnabled, fldStatus, disable));
        }

        private void SetDisabiltiesFieldsByRestrictedFields(IStateResults stateResults, string fieldKey) {
            eFieldEnabled fldEnabled = eFieldEnabled.Enable;
            eFieldStatus fldStatus = eFieldStatus.None;
            bool restrictedField = false, otherActive = false, disable = false;

            // Three restricted disability options here, None, UNK and CDA, against the ordinary
            // list below.
            var restrictedFields = new List<IFieldElement> { record.Disability_None(), record.Disability_UNK(), record.Disability_CDA() };
            // The ordinary disability options; any "Y" among them disables all three restricted
            // keys.
            var otherFields = new List<IFieldElement> { record.Disability_D1(), record.Disability_D2(), record.Disability_D3(), record.Disability_D4(),
                                                        record.Disability_D5(), record.Disability_D6(), record.Disability_D7(), record.Disability_OTH() };

            // method below returns true if a restricted field other than the one passed into the method has "Y"
            foreach (var fieldElement in restrictedFields) {
                // Example: Disability_None is "Y" and fieldKey is Disability_UNK's key, so UNK is
                // disabled; Disability_D3's key is disabled too, since every key except None
                // itself is locked.
                if (fieldElement.ValidateValue == "Y") {
                    restrictedField = true;
                    if (restrictedField && fieldElement.FieldDetail.FieldKey != fieldKey) { otherActive = true; }
                }
                // Only the first restricted "Y" in list order (None, UNK, CDA) is compared with
                // fieldKey.
                if (restrictedField) { break; }
            }

            // returns true if a field is "Y" in the otherFields List
            var otherValue = false;

            foreach (var fieldElement in otherFields) {
                if (fieldElement.ValidateValue == "Y") {
                    otherValue = true;
                    break;  // one is all we need
                }
            }

            // Example: Disability_D5 is "Y", so a fieldKey for None, UNK or CDA is disabled, while
            // D5 and the other ordinary keys are left as they were.
            if (otherValue) {
                // we know there is another value so check the fieldkey that is passed in
                if (fieldKey == record.Disability_None().FieldDetail.FieldKey || fieldKey == record.Disability_UNK().FieldDetail.FieldKey || fieldKey == record.Disability_CDA().FieldDetail.FieldKey) {
                    otherActive = true;
                }
            }

            // disable the field passed into this method
            if (otherActive) {
                fldEnabled = eFieldEnabled.Disable;
                fldStatus = eFieldStatus.None;
                disable = true;
            }
            // One result for occurrence 1 of the disability key passed in.
            stateResults.Include(new cStateResult(fieldKey, 1, fldEnabled, fldStatus, disable));
        }

        /// <summary>
        /// Emits a state for each presenting-issue field in one call, rather than taking a key as
        /// the group helpers above do.
        /// </summary>
        private void SetPresentingIssue(IStateResults stateResults) {
            eFieldEnabled fldEnabled = eFieldEnabled.Enable;
            eFieldStatus fldStatus = eFieldStatus.None;

            // Sixteen presenting-issue fields; each one listed here gets exactly one result below.
            List<IFieldElement> presentFields = new List<IFieldElement>{ record.PresIssues_P11(), record.PresIssues_ATMPS(), record.PresIssues_P04(), record.PresIssues_P07(),
                                                record.PresIssues_P06(), record.PresIssues_P08(), record.PresIssues_P05(), record.PresIssues_PHYSAB(), record.PresIssues_PWA(),
                                                record.PresIssues_P09(), record.PresIssues_PWSA(), record.PresIssues_SEXAB(), record.PresIssues_P02(), record.PresIssues_TTO(),
                                                record.PresIssues_TTS(), record.PresIssues_OTH() };

            foreach (var fieldElement in presentFields) {
                if (fieldElement.ValidateValue == "Y") {
                    fldStatus = eFieldStatus.None;
                    break;  // looking for at least one "Y"; found it
                }
            }

            // Each field gets a result at occurrence 1 with the shared fldEnabled and fldStatus
            // and the disable flag false.
            foreach (var element in presentFields) {
                stateResults.Include(new cStateResult(element.FieldDetail.FieldKey, 1, fldEnabled, fldStatus, false));
            }
        }

        /* public methods */
        public override void RecordID(IStateResults stateResults, IModule module) {
            // Each simple override passes its field's fixed key and occurrence 1 to a base helper,
            // so the key string alone ties the rule to the field and a mistyped key would set
            // state on a different field.
            SetFieldCIHIError(stateResults, "FK600001", 1);
        }

        public override void InstitutionNumber(IStateResults stateResults, IModule module) {
            SetFieldCIHIError(stateResults, "FK600105", 1);
        }

        public override void StartDate(IStateResults stateResults, IModule module) {
            SetFieldCIHIError(stateResults, "FK600113", 1);
        }

        public override void LeadComplete(IStateResults stateResults, IModule module) {
            SetFieldCIHIError(stateResults, "FK600115", 1);
        }

        public override void ReasonOCAN(IStateResults stateResults, IModule module) {
            SetFieldCIHIError(stateResults, "FK600117", 1);
        }

        public override void ReasonChangeOCAN(IStateResults stateResults, IModule module) {
            // ReasonChangeOCAN computes its own state instead of using a helper, because it
            // depends on the value of ReasonOCAN.
            eFieldEnabled fldEnabled = eFieldEnabled.Enable;
            eFieldStatus fldStatus = eFieldStatus.None;
            bool disable = false;

            // Only the exact value "SC" keeps FK600118 enabled; any other value, including an
            // empty one, disables it and sets the disable flag.
            if (record.ReasonOCAN().ValidateValue != "SC") {
                fldEnabled = eFieldEnabled.Disable;
                fldStatus = eFieldStatus.None;
                disable = true;
            }
            stateResults.Include(new cStateResult("FK600118", 1, fldEnabled, fldStatus, disable));
        }

        public override void SelfAssessComplete(IStateResults stateResults, IModule module) {
            // For modules that are not full OCAN, the method returns without adding any result for
            // FK600119.
            if (!cOCAN_AbstractTypes.IsOcanFull(module.ModuleElement.ModuleID)) { return; }
            SetFieldCIHIError(stateResults, "FK600119", 1);
        }

        public override void SelfAssessIncompleteReason(IStateResults stateResults, IModule module) {
            if (!cOCAN_AbstractTypes.IsOcanFull(module.ModuleElement.ModuleID)) { return; }
            // The incomplete-reason field depends on the SelfAssessComplete element, which is
            // passed with the literal "FALSE" for the helper to compare.
            SetFieldByReferringFieldValue(stateResults, "FK600120", 1, record.SelfAssessComplete(), "FALSE");
        }

        public override void SelfAssessOther(IStateResults stateResults, IModule module) {
            if (!cOCAN_AbstractTypes.IsOcanFull(module.ModuleElement.ModuleID)) { return; }
            // The free-text "other" field depends on the incomplete-reason element rather than on
            // SelfAssessComplete directly.
            SetFieldOther(stateResults, "FK600121", 1, record.SelfAssessIncompleteReason());
        }

        public override void FirstName(IStateResults stateResults, IModule module) {
            // First and last name do not use a helper and are always added as enabled, status None
            // and not disabled.
            stateResults.Include(new cStateResult("FK600202", 1, eFieldEnabled.Enable, eFieldStatus.None, false));
        }

        public override void MiddleName(IStateResults stateResults, IModule module) {
            // The identity and address fields from here to PostalCode share the submit-level
            // helper, each at occurrence 1.
            SetFieldCIHISubmit(stateResults, "FK600203", 1);
        }

        public override void LastName(IStateResults stateResults, IModule module) {
            stateResults.Include(new cStateResult("FK600204", 1, eFieldEnabled.Enable, eFieldStatus.None, false));
        }

        public override void PreferredName(IStateResults stateResults, IModule module) {
            SetFieldCIHISubmit(stateResults, "FK600205", 1);
        }

        public override void AddressLine1(IStateResults stateResults, IModule module) {
            SetFieldCIHISubmit(stateResults, "FK600206", 1);
        }

        public override void AddressLine2(IStateResults stateResults, IModule module) {
            SetFieldCIHISubmit(stateResults, "FK600207", 1);
        }

        public override void City(IStateResults stateResults, IModule module) {
            SetFieldCIHISubmit(stateResults, "FK600208", 1);
        }

        public override void Province(IStateResults stateResults, IModule module) {
            SetFieldCIHISubmit(stateResults, "FK600209", 1);
        }

        public override void PostalCode(IStateResults stateResults, IModule module) {
            SetFieldCIHISubmit(stateResults, "FK600210", 1);
        }

        public override void ConsumerPhoneNumber(IStateResults stateResults, IModule module) {
            // Phone occurrences are counted from FK600303, and one FK600304 result is added per
            // occurrence number; if there are no occurrences, nothing is added.
            foreach (var fieldElement in module.GetFieldElements("FK600303")) {                 // multi-occurring
                SetFieldCIHISubmit(stateResults, "FK600304", fieldElement.OccurrenceNumber);
            }
        }

        public override void ConsumerPhoneExt(IStateResults stateResults, IModule module) {
            foreach (var fieldElement in module.GetFieldElements("FK600303")) {                 // multi-occurring
                // Extensions follow the same FK600303 occurrences, so a phone number and its
                // extension always share occurrence numbers.
                SetFieldCIHISubmit(stateResults, "FK600305", fieldElement.OccurrenceNumber);
            }
        }

        public override void Email(IStateResults stateResults, IModule module) {
            SetFieldCIHISubmit(stateResults, "FK600211", 1);
        }

        public override void BirthDate(IStateResults stateResults, IModule module) {
            eFieldEnabled fldEnabled = eFieldEnabled.Enable;
            eFieldStatus fldStatus = eFieldStatus.None;
            bool disable = false;
                                                                                                // "UNK" is valid when "Estimated" field has a value
            if (record.BirthDateEstimated().ValidateValue == "UNK") {
                fldEnabled = eFieldEnabled.Disable;
                fldStatus = eFieldStatus.None;
                disable = true;
            }
            stateResults.Include(new cStateResult("FK600212", 1, fldEnabled, fldStatus, disable));
        }
        
        public override void BirthDateEstimated(IStateResults stateResults, IModule module) {
            eFieldEnabled fldEnabled = eFieldEnabled.Enable;
            eFieldStatus fldStatus = eFieldStatus.None;
            // Both elements are read through ValidateValue, the same property used by the group
            // helpers above.
            IFieldElement birthDateElement = record.BirthDate(), birthDateEstElement = record.BirthDateEstimated();
                                                                                                // if birthDate is blank or birthDate does not have a value and "Estimated" field = "UNK", "Estimated" field is mandatory
            if (birthDateElement.ValidateValue.Length == 0 || (birthDateElement.ValidateValue.Length > 0 && birthDateEstElement.ValidateValue == "UNK")) {
                fldStatus = eFieldStatus.None;
            }
            // The estimated field is always added enabled and not disabled, whatever the two birth
            // date values are.
            stateResults.Include(new cStateResult("FK600213", 1, fldEnabled, fldStatus, false));
        }

        public override void HealthCareNumber(IStateResults stateResults, IModule module) {
            SetFieldCIHISubmit(stateResults, "FK600214", 1);
        }

        public override void HCNVersion(IStateResults stateResults, IModule module) {
            SetFieldCIHISubmit(stateResults, "FK600215", 1);
        }

        public override void HCNProvince(IStateResults stateResults, IModule module) {
            SetFieldCIHISubmit(stateResults, "FK600216", 1);
        }

        public override void RecipientLocation(IStateResults stateResults, IModule module) {
            // Location, LHIN, gender and marital status all use the error-level helper at
            // occurrence 1.
            SetFieldCIHIError(stateResults, "FK600217", 1);
        }

        public override void ResideLHIN(IStateResults stateResults, IModule module) {
            SetFieldCIHIError(stateResults, "FK600218", 1);
        }

        public override void Gender(IStateResults stateResults, IModule module) {
            SetFieldCIHIError(stateResults, "FK600219", 1);
        }

        public override void GenderOther(IStateResults stateResults, IModule module) {
            // The gender free-text field depends on the Gender element.
            SetFieldOther(stateResults, "FK600220", 1, record.Gender());
        }

        public override void MaritalStatus(IStateResults stateResults, IModule module) {
            SetFieldCIHIError(stateResults, "FK600221", 1);
        }

        public override void OCANLead(IStateResults stateResults, IModule module) {
            // Organisation, program and functional-centre fields all loop over the occurrences of
            // FK600403, so each of their keys is evaluated once per occurrence with matching
            // occurrence numbers.
            foreach (var e in module.GetFieldElements("FK600403")) {                            // multi-occurring
                SetMentalHealthFunctionalCentreField(stateResults, module, "FK600404", e.OccurrenceNumber);
            }
        }

        public override void StaffWorkerName(IStateResults stateResults, IModule module) {
            foreach (var e in module.GetFieldElements("FK600403")) {                            // multi-occurring
                SetMentalHealthFunctionalCentreField(stateResults, module, "FK600405", e.OccurrenceNumber);
            }
        }

        public override void StaffWorkerPhone(IStateResults stateResults, IModule module) {
            foreach (var e in module.GetFieldElements("FK600403")) {                            // multi-occurring
                SetMentalHealthFunctionalCentreField(stateResults, module, "FK600406", e.OccurrenceNumber);
            }
        }

        public override void StaffWorkerExt(IStateResults stateResults, IModule module) {
            foreach (var e in module.GetFieldElements("FK600403")) {                            // multi-occurring
                // The staff extension uses SetFieldNone for each occurrence instead of the
                // functional centre rule applied to the other staff fields.
                SetFieldNone(stateResults, "FK600407", e.OccurrenceNumber);
            }
        }

        public override void OrgLHIN(IStateResults stateResults, IModule module) {
            foreach (var e in module.GetFieldElements("FK600403")) {                            // multi-occurring
                SetMentalHealthFunctionalCentreField(stateResults, module, "FK600408", e.OccurrenceNumber);
            }
        }

        public override void OrgName(IStateResults stateResults, IModule module) {
            foreach (var e in module.GetFieldElements("FK600403")) {                            // multi-occurring
                var orgNameElement = module.GetFieldElement("FK600410", e.OccurrenceNumber);
                // The name element's display text is compared with both "Other" and "OTH". Either
                // one sends the occurrence to the submit-only rule for FK600410; any other text
                // gets the functional centre rule for the name field.
                if (orgNameElement.DisplayValue == "Other" || orgNameElement.DisplayValue == "OTH") {
                    SetFieldCIHISubmit(stateResults, "FK600410", e.OccurrenceNumber);
                } else { SetMentalHealthFunctionalCentreField(stateResults, module, "FK600410", e.OccurrenceNumber); }
            }
        }

        public override void OrgNameOther(IStateResults stateResults, IModule module) {
            if (!cOCAN_AbstractTypes.IsOcanFull(module.ModuleElement.ModuleID)) { return; }
            foreach (var e in module.GetFieldElements("FK600403")) {                            // multi-occurring
                // Each occurrence looks up its own FK600410 element, which is passed to the helper
                // with the literal "Other".
                var orgNameElement = module.GetFieldElement("FK600410", e.OccurrenceNumber);
                SetFieldByReferringFieldValue(stateResults, "FK600412", e.OccurrenceNumber, orgNameElement, "Other");
            }
        }

        public override void OrgNumber(IStateResults stateResults, IModule module) {
            foreach (var e in module.GetFieldElements("FK600403")) {                            // multi-occurring
                var orgNumberElement = module.GetFieldElement("FK600409", e.OccurrenceNumber);
                // The number field checks its own FK600409 display text; "Other" or "OTH" sends
                // that occurrence to SetFieldNone, and any other text gets the functional centre
                // rule.
                if (orgNumberElement.DisplayValue == "Other" || orgNumberElement.DisplayValue == "OTH") {
                    SetFieldNone(stateResults, "FK600409", e.OccurrenceNumber);
                } else { SetMentalHealthFunctionalCentreField(stateResults, module, "FK600409", e.OccurrenceNumber); }
            }
        }

        public override void OrgNumberOther(IStateResults stateResults, IModule module) {
            // For modules that are not full OCAN, no FK600411 results are added for any
            // occurrence.
            if (!cOCAN_AbstractTypes.IsOcanFull(module.ModuleElement.ModuleID)) { return; }
            foreach (var e in module.GetFieldElements("FK600403")) {                            // multi-occurring
                // The element referred to here is the occurrence's FK600410 element, compared
                // against the literal "Other".
                var orgNumberElement = module.GetFieldElement("FK600410", e.OccurrenceNumber);
                SetFieldByReferringFieldValue(stateResults, "FK600411", e.OccurrenceNumber, orgNumberElement, "Other");
            }
        }

        public override void ProgramName(IStateResults stateResults, IModule module) {
            foreach (var e in module.GetFieldElements("FK600403")) {                            // multi-occurring
                SetMentalHealthFunctionalCentreField(stateResults, module, "FK600414", e.OccurrenceNumber);
            }
        }

        public override void ProgramNameOther(IStateResults stateResults, IModule module) {
            if (!cOCAN_AbstractTypes.IsOcanFull(module.ModuleElement.ModuleID)) { return; }
            foreach (var e in module.GetFieldElements("FK600403")) {                            // multi-occurring
                // The program "other" name depends on the same occurrence's FK600414 element.
                var programNameElement = module.GetFieldElement("FK600414", e.OccurrenceNumber);
                SetFieldByReferringFieldValue(stateResults, "FK600416", e.OccurrenceNumber, programNameElement, "Other");
            }
        }

        public override void ProgramNumber(IStateResults stateResults, IModule module) {
            foreach (var e in module.GetFieldElements("FK600403")) {                            // multi-occurring
                SetMentalHealthFunctionalCentreField(stateResults, module, "FK600413", e.OccurrenceNumber);
            }
        }

        public override void ProgramNumberOther(IStateResults stateResults, IModule module) {
            if (!cOCAN_AbstractTypes.IsOcanFull(module.ModuleElement.ModuleID)) { return; }
            foreach (var e in module.GetFieldElements("FK600403")) {                            // multi-occurring
                // The program "other" number also refers to the occurrence's FK600414 element,
                // compared against "Other".
                var programNumberElement = module.GetFieldElement("FK600414", e.OccurrenceNumber);
                SetFieldByReferringFieldValue(stateResults, "FK600415", e.OccurrenceNumber, programNumberElement, "Other");
            }
        }

        public override void FuncCentreName(IStateResults stateResults, IModule module) {
            foreach (var e in module.GetFieldElements("FK600403")) {                            // multi-occurring
                SetMentalHealthFunctionalCentreField(stateResults, module, "FK600418", e.OccurrenceNumber);
            }
        }

        public override void FuncCentreNameOther(IStateResults stateResults, IModule module) {
            if (!cOCAN_AbstractTypes.IsOcanFull(module.ModuleElement.ModuleID)) { return; }
            foreach (var e in module.GetFieldElements("FK600403")) {                            // multi-occurring
                var funcCntrNameElement = module.GetFieldElement("FK600418", e.OccurrenceNumber);
                // The referring value here is the full label "OTH - Other MH services not
                // elsewhere classified" rather than plain "Other", so only that exact text is
                // passed for comparison.
                SetFieldByReferringFieldValue(stateResults, "FK600420", e.OccurrenceNumber, funcCntrNameElement, "OTH - Other MH services not elsewhere classified");
            }
        }

        public override void FuncCentreNumber(IStateResults stateResults, IModule module) {
            foreach (var e in module.GetFieldElements("FK600403")) {                            // multi-occurring
                SetMentalHealthFunctionalCentreField(stateResults, module, "FK600417", e.OccurrenceNumber);
            }
        }

        public override void FuncCentreNumberOther(IStateResults stateResults, IModule module) {
            if (!cOCAN_AbstractTypes.IsOcanFull(module.ModuleElement.ModuleID)) { return; }
            foreach (var e in module.GetFieldElements("FK600403")) {                            // multi-occurring
                var funcCntrNumberElement = module.GetFieldElement("FK600418", e.OccurrenceNumber);
                // This uses the same FK600418 element and the same full label as
                // FuncCentreNameOther.
                SetFieldByReferringFieldValue(stateResults, "FK600419", e.OccurrenceNumber, funcCntrNumberElement, "OTH - Other MH services not elsewhere classified");
            }
        }

        public override void SubFunction(IStateResults stateResults, IModule module) {
            foreach (var e in module.GetFieldElements("FK600403")) {                            // multi-occurring
                // The sub-function field is added as eFieldEnabled.Disable with status None for
                // every occurrence, while its disable flag is passed as false.
                stateResults.Include(new cStateResult("FK600421", e.OccurrenceNumber, eFieldEnabled.Disable, eFieldStatus.None, false));
            }
        }

        public override void ServiceDeliveryLHIN(IStateResults stateResults, IModule module) {
            foreach (var e in module.GetFieldElements("FK600403")) {                            // multi-occurring
                // The service delivery LHIN gets the functional centre rule once per FK600403
                // occurrence.
                SetMentalHealthFunctionalCentreField(stateResults, module, "FK600422", e.OccurrenceNumber);
            }
        }
    }
}
