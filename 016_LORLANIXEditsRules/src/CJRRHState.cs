/*
 * Validates the fields of one record type, one state class per field code. Each constructor hands
 * cState its field code, and each Validate asks CJRRH_StateMethodFactory for the rule set that
 * matches the record's FiscalYear, then runs the one rule method for its field. Single-value
 * fields take back an IStateResult and pass it to stateResults. The repeating component fields
 * (the FK41xxx groups) pass stateResults, the occurrence number and the FieldEdits of their
 * group's manufacturer field to the rule, which records results itself. Many rules also receive
 * FieldEdit results of other fields or the module's IsProfile flag, so those fields are read each
 * time the dependent field validates.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// FK40012 - Regional Link.
    /// </summary>
    public class CJRRH_RegionalLinkState : cState
    {
        /// <summary>
        /// Passes the module, the field code FK40012 and the external-occurrence flag to cState.
        /// Every state in this namespace has this constructor shape and differs only in the code
        /// string. Several of these strings (FK40014, FK40114, FK40124, FK40125, FK40205) are also
        /// used below as Module.Fields keys when another field's rule depends on them.
        /// </summary>
        public CJRRH_RegionalLinkState(IModule module, bool externalOccurrence) : base(module, "FK40012", externalOccurrence) { }

        /// <summary>
        /// The single-value states ignore occurrenceNumber. Only the repeating FK41xxx states
        /// forward it to their rule method.
        /// </summary>
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            // The factory is picked on every call from the record's FiscalYear, so a change to the
            // fiscal year selects a different rule set on the next validation. If Create returns
            // null, the ?. operator yields a null result instead of throwing.
            IStateResult result = CJRRH_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.RegionalLink();
            // Include is called even when result is null, so any handling of a null result belongs
            // to the IStateResults implementation.
            stateResults.Include(result);
        }
    }

    /// <summary>
    /// FK40013 - Hospital Link
    /// </summary>
    public class CJRRH_HospitalLinkState : cState
    {
        /// <summary>
        /// Field code FK40013 goes to the base. No other state in this namespace reads it through
        /// Module.Fields.
        /// </summary>
        public CJRRH_HospitalLinkState(IModule module, bool externalOccurrence) : base(module, "FK40013", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            // Reads no other field. The outcome depends only on the fiscal-year rule set and
            // whatever HospitalLink inspects.
            IStateResult result = CJRRH_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.HospitalLink();
            stateResults.Include(result);
        }
    }

    /// <summary>
    /// FK40014 - Abstract Record Link.
    /// </summary>
    public class CJRRH_AbstractRecordLinkState : cState
    {
        /// <summary>
        /// FK40014 is also the key the abstract institution number state uses to fetch this field's
        /// edit, so changes to this field's rule can affect that state too.
        /// </summary>
        public CJRRH_AbstractRecordLinkState(IModule module, bool externalOccurrence) : base(module, "FK40014", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            // Runs on its own; no module flags or other fields' edits are passed in.
            IStateResult result = CJRRH_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.AbstractRecordLink();
            stateResults.Include(result);
        }
    }

    /// <summary>
    /// FK40015 - Abstract Main Diagnosis Code.
    /// </summary>
    public class CJRRH_AbstractMainDiagnosisCodeState : cState
    {
        /// <summary>
        /// Field code FK40015.
        /// </summary>
        public CJRRH_AbstractMainDiagnosisCodeState(IModule module, bool externalOccurrence) : base(module, "FK40015", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            // The main diagnosis rule receives no arguments, so any cross-field logic it applies
            // is fetched inside the rule rather than supplied by this state.
            IStateResult result = CJRRH_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.AbstractMainDiagnosisCode();
            stateResults.Include(result);
        }
    }

    /// <summary>
    /// FK40016 - Abstract Intervention Code
    /// </summary>
    public class CJRRH_AbstractInterventionCodeState : cState
    {
        /// <summary>
        /// Field code FK40016.
        /// </summary>
        public CJRRH_AbstractInterventionCodeState(IModule module, bool externalOccurrence) : base(module, "FK40016", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            // Same single-value flow as the main diagnosis state, calling AbstractInterventionCode
            // instead.
            IStateResult result = CJRRH_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.AbstractInterventionCode();
            stateResults.Include(result);
        }
    }

    /// <summary>
    /// FK40017 - Abstract Institution Number.
    /// </summary>
    public class CJRRH_AbstractInstitutionNumberState : cState
    {
        /// <summary>
        /// Field code FK40017. This state has the most inputs among the abstract fields.
        /// </summary>
        public CJRRH_AbstractInstitutionNumberState(IModule module, bool externalOccurrence) : base(module, "FK40017", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            // Gathers three inputs, left to right: IsProfile from the module element, the
            // FieldEdit of the abstract record link (FK40014), and the FieldEdit of FK40205.
            // Because ?. short-circuits the whole call, argument evaluation is skipped when Create
            // returns null, so neither FieldEdit runs in that case.
            IStateResult result = CJRRH_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.AbstractInstitutionNumber(Module.ModuleElement.IsProfile, Module.Fields["FK40014"].FieldEdit(), Module.Fields["FK40205"].FieldEdit());
            stateResults.Include(result);
        }
    }

    /// <summary>
    /// FK40018 - Abstract Admission Date.
    /// </summary>
    public class CJRRH_AbstractAdmissionDateState : cState
    {
        /// <summary>
        /// Field code FK40018.
        /// </summary>
        public CJRRH_AbstractAdmissionDateState(IModule module, bool externalOccurrence) : base(module, "FK40018", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            // No other field is passed in, so this state does not compare the admission date with
            // the discharge date itself.
            IStateResult result = CJRRH_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.AbstractAdmissionDate();
            stateResults.Include(result);
        }
    }

    /// <summary>
    /// FK40019 - Abstract Admission Time.
    /// </summary>
    public class CJRRH_AbstractAdmissionTimeState : cState
    {
        /// <summary>
        /// Field code FK40019.
        /// </summary>
        public CJRRH_AbstractAdmissionTimeState(IModule module, bool externalOccurrence) : base(module, "FK40019", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            // Validated apart from the admission date state. Running one does not run the other.
            IStateResult result = CJRRH_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.AbstractAdmissionTime();
            stateResults.Include(result);
        }
    }

    /// <summary>
    /// FK40020 - Abstract Discharge Date.
    /// </summary>
    public class CJRRH_AbstractDischargeDateState : cState
    {
        /// <summary>
        /// Field code FK40020.
        /// </summary>
        public CJRRH_AbstractDischargeDateState(IModule module, bool externalOccurrence) : base(module, "FK40020", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            // Takes no arguments, like its admission counterpart.
            IStateResult result = CJRRH_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.AbstractDischargeDate();
            stateResults.Include(result);
        }
    }

    /// <summary>
    /// FK40021 - Abstract Discharge Time
    /// </summary>
    public class CJRRH_AbstractDischargeTimeState : cState
    {
        /// <summary>
        /// Field code FK40021, the last of the abstract fields.
        /// </summary>
        public CJRRH_AbstractDischargeTimeState(IModule module, bool externalOccurrence) : base(module, "FK40021", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            // Same single-value pattern; the result goes straight to Include.
            IStateResult result = CJRRH_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.AbstractDischargeTime();
            stateResults.Include(result);
        }
    }

    /// <summary>
    /// FK40102 - Record Type Designation.
    /// </summary>
    public class CJRRH_RecordTypeDesignationState : cState
    {
        /// <summary>
        /// Field code FK40102, the first of the FK401xx record fields.
        /// </summary>
        public CJRRH_RecordTypeDesignationState(IModule module, bool externalOccurrence) : base(module, "FK40102", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            // Uses the RecordTypeDesignation rule of the fiscal-year rule set without extra
            // inputs.
            IStateResult result = CJRRH_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.RecordTypeDesignation();
            stateResults.Include(result);
        }
    }

    /// <summary>
    /// FK40103 - Fiscal Year Surgery.
    /// </summary>
    public class CJRRH_FiscalYearSurgeryState : cState
    {
        /// <summary>
        /// Field code FK40103.
        /// </summary>
        public CJRRH_FiscalYearSurgeryState(IModule module, bool externalOccurrence) : base(module, "FK40103", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            // The fiscal year that picks the factory comes from RecordElement.FiscalYear, not from
            // this field's value. This rule runs inside whichever set that value selected.
            IStateResult result = CJRRH_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.FiscalYearSurgery();
            stateResults.Include(result);
        }
    }

    /// <summary>
    /// FK40104 - Hospital Province Code.
    /// </summary>
    public class CJRRH_HospitalProvinceCodeState : cState
    {
        /// <summary>
        /// Field code FK40104.
        /// </summary>
        public CJRRH_HospitalProvinceCodeState(IModule module, bool externalOccurrence) : base(module, "FK40104", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            // No dependencies are passed in.
            IStateResult result = CJRRH_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.HospitalProvinceCode();
            stateResults.Include(result);
        }
    }

    /// <summary>
    /// FK40105 - Record Submission Objective.
    /// </summary>
    public class CJRRH_RecordSubmissionObjectiveState : cState
    {
        /// <summary>
        /// Field code FK40105.
        /// </summary>
        public CJRRH_RecordSubmissionObjectiveState(IModule module, bool externalOccurrence) : base(module, "FK40105", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            // Single-value rule with no arguments.
            IStateResult result = CJRRH_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.RecordSubmissionObjective();
            stateResults.Include(result);
        }
    }

    /// <summary>
    /// FK40106 - Provider Number
    /// </summary>
    public class CJRRH_ProviderNumberState : cState
    {
        /// <summary>
        /// Field code FK40106.
        /// </summary>
        public CJRRH_ProviderNumberState(IModule module, bool externalOccurrence) : base(module, "FK40106", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            // The rule receives the FieldEdit of FK40205, which is evaluated fresh on each
            // validation of this field. FK40205 is the most widely shared dependency in this
            // namespace.
            IStateResult result = CJRRH_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ProviderNumber(Module.Fields["FK40205"].FieldEdit());
            stateResults.Include(result);
        }
    }

    /// <summary>
    /// FK40107 - Surgeon ID.
    /// </summary>
    public class CJRRH_SurgeonIDState : cState
    {
        /// <summary>
        /// Field code FK40107.
        /// </summary>
        public CJRRH_SurgeonIDState(IModule module, bool externalOccurrence) : base(module, "FK40107", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            // Unlike the patient name states, the surgeon states pass no FK40205 edit.
            IStateResult result = CJRRH_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.SurgeonID();
            stateResults.Include(result);
        }
    }

    /// <summary>
    /// FK40108 - Surgeon First Name.
    /// </summary>
    public class CJRRH_SurgeonFirstNameState : cState
    {
        /// <summary>
        /// Field code FK40108.
        /// </summary>
        public CJRRH_SurgeonFirstNameState(IModule module, bool externalOccurrence) : base(module, "FK40108", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            // No arguments; see the surgeon ID state.
            IStateResult result = CJRRH_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.SurgeonFirstName();
            stateResults.Include(result);
        }
    }

    /// <summary>
    /// FK40109 - Surgeon Last Name.
    /// </summary>
    public class CJRRH_SurgeonLastNameState : cState
    {
        /// <summary>
        /// Field code FK40109.
        /// </summary>
        public CJRRH_SurgeonLastNameState(IModule module, bool externalOccurrence) : base(module, "FK40109", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            // Single-value rule; no other field is read.
            IStateResult result = CJRRH_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.SurgeonLastName();
            stateResults.Include(result);
        }
    }

    /// <summary>
    /// FK40110 - Patient First Name.
    /// </summary>
    public class CJRRH_PatientFirstNameState : cState
    {
        /// <summary>
        /// Field code FK40110.
        /// </summary>
        public CJRRH_PatientFirstNameState(IModule module, bool externalOccurrence) : base(module, "FK40110", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            // Depends on FK40205, as the patient last name does.
            IStateResult result = CJRRH_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.PatientFirstName(Module.Fields["FK40205"].FieldEdit());
            stateResults.Include(result);
        }
    }

    /// <summary>
    /// FK40111 - Patient Middle Name.
    /// </summary>
    public class CJRRH_PatientMiddleNameState : cState
    {
        /// <summary>
        /// Field code FK40111.
        /// </summary>
        public CJRRH_PatientMiddleNameState(IModule module, bool externalOccurrence) : base(module, "FK40111", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            // Unlike the first and last names, the middle name rule gets no FK40205 edit.
            IStateResult result = CJRRH_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.PatientMiddleName();
            stateResults.Include(result);
        }
    }

    /// <summary>
    /// FK40112 - Patient Last Name.
    /// </summary>
    public class CJRRH_PatientLastNameState : cState
    {
        /// <summary>
        /// Field code FK40112.
        /// </summary>
        public CJRRH_PatientLastNameState(IModule module, bool externalOccurrence) : base(module, "FK40112", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            // Passes the FK40205 edit, matching the first-name state.
            IStateResult result = CJRRH_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.PatientLastName(Module.Fields["FK40205"].FieldEdit());
            stateResults.Include(result);
        }
    }

    /// <summary>
    /// FK40113 - Patient Maiden Name.
    /// </summary>
    public class CJRRH_PatientMaidenNameState : cState
    {
        /// <summary>
        /// Field code FK40113.
        /// </summary>
        public CJRRH_PatientMaidenNameState(IModule module, bool externalOccurrence) : base(module, "FK40113", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            // Takes no arguments, like the middle name state.
            IStateResult result = CJRRH_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.PatientMaidenName();
            stateResults.Include(result);
        }
    }

    /// <summary>
    /// FK40114 - Health Card Authority Code.
    /// </summary>
    public class CJRRH_HealthCardAuthorityCodeState : cState
    {
        /// <summary>
        /// FK40114 is also fetched by the health card number state, so this field's edit feeds that
        /// rule.
        /// </summary>
        public CJRRH_HealthCardAuthorityCodeState(IModule module, bool externalOccurrence) : base(module, "FK40114", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            // Depends on FK40205 only.
            IStateResult result = CJRRH_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.HealthCardAuthorityCode(Module.Fields["FK40205"].FieldEdit());
            stateResults.Include(result);
        }
    }

    /// <summary>
    /// FK40115 - Health Card Number.
    /// </summary>
    public class CJRRH_HealthCardNumberState : cState
    {
        /// <summary>
        /// Field code FK40115.
        /// </summary>
        public CJRRH_HealthCardNumberState(IModule module, bool externalOccurrence) : base(module, "FK40115", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            // Passes two edits in order: the authority code (FK40114) first, then FK40205.
            // Swapping the Module.Fields keys would hand the rule its arguments in the wrong
            // positions without a compile error, since both are FieldEdit results.
            IStateResult result = CJRRH_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.HealthCardNumber(Module.Fields["FK40114"].FieldEdit(), Module.Fields["FK40205"].FieldEdit());
            stateResults.Include(result);
        }
    }

    /// <summary>
    /// FK40116 - Health Card Version.
    /// </summary>
    public class CJRRH_HealthCardVersionState : cState
    {
        /// <summary>
        /// Field code FK40116.
        /// </summary>
        public CJRRH_HealthCardVersionState(IModule module, bool externalOccurrence) : base(module, "FK40116", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            // Depends on FK40205, but not on the health card number or authority code.
            IStateResult result = CJRRH_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.HealthCardVersion(Module.Fields["FK40205"].FieldEdit());
            stateResults.Include(result);
        }
    }

    /// <summary>
    /// FK40117 - Patient Birth Date.
    /// </summary>
    public class CJRRH_PatientBirthDateState : cState
    {
        /// <summary>
        /// Field code FK40117.
        /// </summary>
        public CJRRH_PatientBirthDateState(IModule module, bool externalOccurrence) : base(module, "FK40117", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            // Passes the FK40205 edit.
            IStateResult result = CJRRH_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.PatientBirthDate(Module.Fields["FK40205"].FieldEdit());
            stateResults.Include(result);
        }
    }

    /// <summary>
    /// FK40118 - Patient Gender.
    /// </summary>
    public class CJRRH_PatientGenderState : cState
    {
        /// <summary>
        /// Field code FK40118.
        /// </summary>
        public CJRRH_PatientGenderState(IModule module, bool externalOccurrence) : base(module, "FK40118", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            // Passes the FK40205 edit, as the birth date state does.
            IStateResult result = CJRRH_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.PatientGender(Module.Fields["FK40205"].FieldEdit());
            stateResults.Include(result);
        }
    }

    /// <summary>
    /// FK40119 - Patient Postal Code.
    /// </summary>
    public class CJRRH_PatientPostalCodeState : cState
    {
        /// <summary>
        /// Field code FK40119.
        /// </summary>
        public CJRRH_PatientPostalCodeState(IModule module, bool externalOccurrence) : base(module, "FK40119", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            // The postal code rule gets no FK40205 edit, unlike most other patient fields.
            IStateResult result = CJRRH_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.PatientPostalCode();
            stateResults.Include(result);
        }
    }

    /// <summary>
    /// FK40120 - Hospital Institution Number
    /// </summary>
    public class CJRRH_HospitalInstitutionNumberState : cState
    {
        /// <summary>
        /// Field code FK40120.
        /// </summary>
        public CJRRH_HospitalInstitutionNumberState(IModule module, bool externalOccurrence) : base(module, "FK40120", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            // Combines the module's IsProfile flag with the FK40205 edit, so the same value can be
            // judged differently depending on the module element.
            IStateResult result = CJRRH_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.HospitalInstitutionNumber(Module.ModuleElement.IsProfile, Module.Fields["FK40205"].FieldEdit());
            stateResults.Include(result);
        }
    }

    /// <summary>
    /// FK40121 - Hospital Chart Number.
    /// </summary>
    public class CJRRH_HospitalChartNumberState : cState
    {
        /// <summary>
        /// Field code FK40121.
        /// </summary>
        public CJRRH_HospitalChartNumberState(IModule module, bool externalOccurrence) : base(module, "FK40121", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            // Receives IsProfile but no other field's edit.
            IStateResult result = CJRRH_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.HospitalChartNumber(Module.ModuleElement.IsProfile);
            stateResults.Include(result);
        }
    }

    /// <summary>
    /// FK40122 - Surgery Date
    /// </summary>
    public class CJRRH_SurgeryDateState : cState
    {
        /// <summary>
        /// Field code FK40122.
        /// </summary>
        public CJRRH_SurgeryDateState(IModule module, bool externalOccurrence) : base(module, "FK40122", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            // Like the chart number state, only IsProfile is forwarded.
            IStateResult result = CJRRH_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.SurgeryDate(Module.ModuleElement.IsProfile);
            stateResults.Include(result);
        }
    }

    /// <summary>
    /// FK40123 - Side Location.
    /// </summary>
    public class CJRRH_SideLocationState : cState
    {
        /// <summary>
        /// Field code FK40123.
        /// </summary>
        public CJRRH_SideLocationState(IModule module, bool externalOccurrence) : base(module, "FK40123", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            // Single-value rule with no inputs.
            IStateResult result = CJRRH_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.SideLocation();
            stateResults.Include(result);
        }
    }

    /// <summary>
    /// FK40124 - Type of Replacement.
    /// </summary>
    public class CJRRH_TypeReplacementState : cState
    {
        /// <summary>
        /// FK40124 is read by the primary procedure, diagnosis grouping and revision reason states,
        /// so its edit drives three other rules.
        /// </summary>
        public CJRRH_TypeReplacementState(IModule module, bool externalOccurrence) : base(module, "FK40124", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            // Takes no arguments, although three other rules depend on this field.
            IStateResult result = CJRRH_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.TypeReplacement();
            stateResults.Include(result);
        }
    }

    /// <summary>
    /// FK40125 - Type of Primary Procedure.
    /// </summary>
    public class CJRRH_TypePrimaryProcedureState : cState
    {
        /// <summary>
        /// FK40125 is read by all four manufacturer states in the FK41xxx groups.
        /// </summary>
        public CJRRH_TypePrimaryProcedureState(IModule module, bool externalOccurrence) : base(module, "FK40125", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            // Receives the type of replacement edit (FK40124).
            IStateResult result = CJRRH_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.TypePrimaryProcedure(Module.Fields["FK40124"].FieldEdit());
            stateResults.Include(result);
        }
    }

    /// <summary>
    /// FK40126 - Diagnosis Grouping.
    /// </summary>
    public class CJRRH_DiagnosisGroupingState : cState
    {
        /// <summary>
        /// Field code FK40126.
        /// </summary>
        public CJRRH_DiagnosisGroupingState(IModule module, bool externalOccurrence) : base(module, "FK40126", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            // Also keyed on the FK40124 edit.
            IStateResult result = CJRRH_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.DiagnosisGrouping(Module.Fields["FK40124"].FieldEdit());
            stateResults.Include(result);
        }
    }

    /// <summary>
    /// FK40127 - Reason for Revision.
    /// </summary>
    public class CJRRH_ReasonRevisionState : cState
    {
        /// <summary>
        /// Field code FK40127, the last single-value field.
        /// </summary>
        public CJRRH_ReasonRevisionState(IModule module, bool externalOccurrence) : base(module, "FK40127", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            // The third rule that takes the FK40124 edit.
            IStateResult result = CJRRH_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ReasonRevision(Module.Fields["FK40124"].FieldEdit());
            stateResults.Include(result);
        }
    }

    /// <summary>
    /// FK41004 - Femoral Component Manufacturer.
    /// </summary>
    public class CJRRH_FemoralComponentManufacturerState : cState
    {
        /// <summary>
        /// First of the repeating femoral component states, all keyed on manufacturer field
        /// FK41004.
        /// </summary>
        public CJRRH_FemoralComponentManufacturerState(IModule module, bool externalOccurrence) : base(module, "FK41004", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            // When the state is driven externally, the caller's occurrence number is replaced with
            // 0. For example, an incoming 3 becomes 0 before the rule runs. The other, product and
            // lot states of the same group do not reset it.
            if (ExternalOccurrence)
            {
                occurrenceNumber = 0;
            }
            // Returns nothing, so the rule writes into stateResults itself. It gets the
            // per-occurrence edits of this manufacturer field (FieldEdits, plural) and the single
            // edit of the primary procedure field FK40125. If Create returns null, nothing is
            // recorded.
            CJRRH_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.FemoralComponentManufacturer(stateResults, occurrenceNumber, Module.Fields["FK41004"].FieldEdits(), Module.Fields["FK40125"].FieldEdit());
        }
    }

    /// <summary>
    /// FK41005 - Femoral Component Manufacturer Other.
    /// </summary>
    public class CJRRH_FemoralComponentManufacturerOtherState : cState
    {
        /// <summary>
        /// Field code FK41005.
        /// </summary>
        public CJRRH_FemoralComponentManufacturerOtherState(IModule module, bool externalOccurrence) : base(module, "FK41005", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            // Forwards occurrenceNumber unchanged, even for external occurrences. It passes the
            // manufacturer field's FieldEdits (FK41004), not a FieldEdits of FK41005.
            CJRRH_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.FemoralComponentManufacturerOther(stateResults, occurrenceNumber, Module.Fields["FK41004"].FieldEdits());
        }
    }

    /// <summary>
    /// FK41006 - Femoral Component Product Number.
    /// </summary>
    public class CJRRH_FemoralComponentProductNumberState : cState
    {
        /// <summary>
        /// Field code FK41006.
        /// </summary>
        public CJRRH_FemoralComponentProductNumberState(IModule module, bool externalOccurrence) : base(module, "FK41006", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            // Keyed on the FK41004 manufacturer edits, like the other state of this group.
            CJRRH_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.FemoralComponentProductNumber(stateResults, occurrenceNumber, Module.Fields["FK41004"].FieldEdits());
        }
    }

    /// <summary>
    /// FK41007 - Femoral Component Lot Number.
    /// </summary>
    public class CJRRH_FemoralComponentLotNumberState : cState
    {
        /// <summary>
        /// Field code FK41007.
        /// </summary>
        public CJRRH_FemoralComponentLotNumberState(IModule module, bool externalOccurrence) : base(module, "FK41007", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            // Closes the femoral component group. Occurrence number and FK41004 edits are passed
            // as received.
            CJRRH_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.FemoralComponentLotNumber(stateResults, occurrenceNumber, Module.Fields["FK41004"].FieldEdits());
        }
    }

    /// <summary>
    /// FK41104 - Femoral Head Manufacturer.
    /// </summary>
    public class CJRRH_FemoralHeadManufacturerState : cState
    {
        /// <summary>
        /// First femoral head state; the group is keyed on manufacturer field FK41104.
        /// </summary>
        public CJRRH_FemoralHeadManufacturerState(IModule module, bool externalOccurrence) : base(module, "FK41104", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            // External occurrences start from occurrence 0, as in the femoral component
            // manufacturer state.
            if (ExternalOccurrence)
            {
                occurrenceNumber = 0;
            }
            // Passes its own FieldEdits and the FK40125 edit; the rule fills stateResults
            // directly.
            CJRRH_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.FemoralHeadManufacturer(stateResults, occurrenceNumber, Module.Fields["FK41104"].FieldEdits(), Module.Fields["FK40125"].FieldEdit());
        }
    }

    /// <summary>
    /// FK41105 - Femoral Head Manufacturer Other.
    /// </summary>
    public class CJRRH_FemoralHeadManufacturerOtherState : cState
    {
        /// <summary>
        /// Field code FK41105.
        /// </summary>
        public CJRRH_FemoralHeadManufacturerOtherState(IModule module, bool externalOccurrence) : base(module, "FK41105", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            // No occurrence reset. It relies on the FK41104 manufacturer edits.
            CJRRH_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.FemoralHeadManufacturerOther(stateResults, occurrenceNumber, Module.Fields["FK41104"].FieldEdits());
        }
    }

    /// <summary>
    /// FK41106 - Femoral Head Product Number.
    /// </summary>
    public class CJRRH_FemoralHeadProductNumberState : cState
    {
        /// <summary>
        /// Field code FK41106.
        /// </summary>
        public CJRRH_FemoralHeadProductNumberState(IModule module, bool externalOccurrence) : base(module, "FK41106", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            // Same inputs as the head manufacturer other state, calling the product number rule.
            CJRRH_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.FemoralHeadProductNumber(stateResults, occurrenceNumber, Module.Fields["FK41104"].FieldEdits());
        }
    }

    /// <summary>
    /// FK41107 - Femoral Head Lot Number.
    /// </summary>
    public class CJRRH_FemoralHeadLotNumberState : cState
    {
        /// <summary>
        /// Field code FK41107.
        /// </summary>
        public CJRRH_FemoralHeadLotNumberState(IModule module, bool externalOccurrence) : base(module, "FK41107", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            // Last femoral head state; FK41104 edits are passed as received.
            CJRRH_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.FemoralHeadLotNumber(stateResults, occurrenceNumber, Module.Fields["FK41104"].FieldEdits());
        }
    }

    /// <summary>
    /// FK41204 - Acetabular Component Manufacturer.
    /// </summary>
    public class CJRRH_AcetabularComponentManufacturerState : cState
    {
        /// <summary>
        /// First acetabular component state; the group is keyed on FK41204.
        /// </summary>
        public CJRRH_AcetabularComponentManufacturerState(IModule module, bool externalOccurrence) : base(module, "FK41204", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            // Resets an external occurrence number to 0 before the rule runs.
            if (ExternalOccurrence)
            {
                occurrenceNumber = 0;
            }
            // Receives its own FieldEdits plus the FK40125 primary procedure edit.
            CJRRH_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.AcetabularComponentManufacturer(stateResults, occurrenceNumber, Module.Fields["FK41204"].FieldEdits(), Module.Fields["FK40125"].FieldEdit());
        }
    }

    /// <summary>
    /// FK41205 - Acetabular Component Manufacturer Other.
    /// </summary>
    public class CJRRH_AcetabularComponentManufacturerOtherState : cState
    {
        /// <summary>
        /// Field code FK41205.
        /// </summary>
        public CJRRH_AcetabularComponentManufacturerOtherState(IModule module, bool externalOccurrence) : base(module, "FK41205", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            // Forwards the caller's occurrence number with the FK41204 manufacturer edits.
            CJRRH_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.AcetabularComponentManufacturerOther(stateResults, occurrenceNumber, Module.Fields["FK41204"].FieldEdits());
        }
    }

    /// <summary>
    /// FK41206 - Acetabular Component Product Number.
    /// </summary>
    public class CJRRH_AcetabularComponentProductNumberState : cState
    {
        /// <summary>
        /// Field code FK41206.
        /// </summary>
        public CJRRH_AcetabularComponentProductNumberState(IModule module, bool externalOccurrence) : base(module, "FK41206", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            // Product number rule keyed on the FK41204 manufacturer edits.
            CJRRH_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.AcetabularComponentProductNumber(stateResults, occurrenceNumber, Module.Fields["FK41204"].FieldEdits());
        }
    }

    /// <summary>
    /// FK41207 - Acetabular Component Lot Number.
    /// </summary>
    public class CJRRH_AcetabularComponentLotNumberState : cState
    {
        /// <summary>
        /// Field code FK41207.
        /// </summary>
        public CJRRH_AcetabularComponentLotNumberState(IModule module, bool externalOccurrence) : base(module, "FK41207", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            // Lot number rule; no occurrence reset.
            CJRRH_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.AcetabularComponentLotNumber(stateResults, occurrenceNumber, Module.Fields["FK41204"].FieldEdits());
        }
    }

    /// <summary>
    /// FK41304 - Acetabular Insert (Liner) Manufacturer.
    /// </summary>
    public class CJRRH_AcetabularInsertLinerManufacturerState : cState
    {
        /// <summary>
        /// First acetabular insert (liner) state; the group is keyed on FK41304.
        /// </summary>
        public CJRRH_AcetabularInsertLinerManufacturerState(IModule module, bool externalOccurrence) : base(module, "FK41304", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            // As in the other three manufacturer states, an external occurrence becomes 0.
            if (ExternalOccurrence)
            {
                occurrenceNumber = 0;
            }
            // Passes FK41304 edits and the FK40125 edit; any null factory leaves stateResults
            // untouched here.
            CJRRH_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.AcetabularInsertLinerManufacturer(stateResults, occurrenceNumber, Module.Fields["FK41304"].FieldEdits(), Module.Fields["FK40125"].FieldEdit());
        }
    }

    /// <summary>
    /// FK41305 - Acetabular Insert (Liner) Manufacturer Other
    /// </summary>
    public class CJRRH_AcetabularInsertLinerManufacturerOtherState : cState
    {
        /// <summary>
        /// Field code FK41305.
        /// </summary>
        public CJRRH_AcetabularInsertLinerManufacturerOtherState(IModule module, bool externalOccurrence) : base(module, "FK41305", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            // Uses the FK41304 manufacturer edits, with the occurrence number unchanged.
            CJRRH_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.AcetabularInsertLinerManufacturerOther(stateResults, occurrenceNumber, Module.Fields["FK41304"].FieldEdits());
        }
    }

    /// <summary>
    /// FK41306 - Acetabular Insert (Liner) Product Number.
    /// </summary>
    public class CJRRH_AcetabularInsertLinerProductNumberState : cState
    {
        /// <summary>
        /// Field code FK41306.
        /// </summary>
        public CJRRH_AcetabularInsertLinerProductNumberState(IModule module, bool externalOccurrence) : base(module, "FK41306", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            // Product number rule for the liner group.
            CJRRH_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.AcetabularInsertLinerProductNumber(stateResults, occurrenceNumber, Module.Fields["FK41304"].FieldEdits());
        }
    }

    /// <summary>
    /// FK41307 - Acetabular Insert (Liner) Lot Number.
    /// </summary>
    public class CJRRH_AcetabularInsertLinerLotNumberState : cState
    {
        /// <summary>
        /// Field code FK41307.
        /// </summary>
        public CJRRH_AcetabularInsertLinerLotNumberState(IModule module, bool externalOccurrence) : base(module, "FK41307", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            // Last liner state; same inputs as its group's product number state.
            CJRRH_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.AcetabularInsertLinerLotNumber(stateResults, occurrenceNumber, Module.Fields["FK41304"].FieldEdits());
        }
    }
}
