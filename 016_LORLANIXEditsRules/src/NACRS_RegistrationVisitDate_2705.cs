/*
 * Defines one small edit class per rule code, each a cEdit whose constructor hands the module, its
 * code string and the externalOccurrence flag to the base class. Validate does no checking of its
 * own. It asks NACRS_EditMethodFactory for an object matching the record's fiscal year and calls
 * the method named after the rule. That call receives the message sink, the record's
 * RALBEVANPortalUploadVersionNumber setting and selected field values. Because of the
 * null-conditional call, a null factory result skips the rule and adds nothing to messages. Edits
 * over repeating fields pass whole FieldEdits() collections plus the occurrence number instead of
 * single FieldEdit(1) values.
 */
using LORLANIX;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// Reads FK30210, FK30211, FK30204 and FK30205, each through FieldEdit(1), so only one value
    /// per field reaches RegistrationVisitDate_2705. The occurrenceNumber given to Validate is not
    /// passed on.
    /// </summary>
    public class NACRS_RegistrationVisitDate_2705 : cEdit
    {
        /// <summary>
        /// The code string "2705" repeats the digits in the class name and in the factory method
        /// called below; each class in this file follows that pattern.
        /// </summary>
        public NACRS_RegistrationVisitDate_2705(IModule module, bool externalOccurrence) : base(module, "2705", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // Create runs on every Validate call with the current record's fiscal year, so which
            // object handles the rule depends on the record being checked at that moment. The ?.
            // operator turns a null result into a silent no-op, with no exception and no message.
            // All arguments are positional, so reordering them hands values to the wrong
            // parameters.
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.RegistrationVisitDate_2705(
                messages,
                Module.ModuleElement.RecordElement[eRecordSettingKey.RALBEVANPortalUploadVersionNumber],
                Module.Fields["FK30210"].FieldEdit(1),
                Module.Fields["FK30211"].FieldEdit(1),
                Module.Fields["FK30204"].FieldEdit(1),
                Module.Fields["FK30205"].FieldEdit(1)
                );
        }
    }
    /// <summary>
    /// Besides FK30211, this edit passes the fiscal year again as a string and the ArrivalDatetime
    /// record setting. The year is therefore used twice: once as a number to pick the factory
    /// result, once as text for the called method.
    /// </summary>
    public class NACRS_RegistrationVisitTime_2801 : cEdit
    {
        public NACRS_RegistrationVisitTime_2801(IModule module, bool externalOccurrence) : base(module, "2801", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.RegistrationVisitTime_2801(
                messages,
                Module.ModuleElement.RecordElement[eRecordSettingKey.RALBEVANPortalUploadVersionNumber],
                Module.ModuleElement.RecordElement.FiscalYear.ToString(),
                Module.ModuleElement.RecordElement[eRecordSettingKey.ArrivalDatetime],
                Module.Fields["FK30211"].FieldEdit(1)
                );
        }
    }
    /// <summary>
    /// Checks FK30211 alone, with no other field or record setting beyond the version number.
    /// </summary>
    public class NACRS_RegistrationVisitTime_2802 : cEdit
    {
        public NACRS_RegistrationVisitTime_2802(IModule module, bool externalOccurrence) : base(module, "2802", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.RegistrationVisitTime_2802(
                messages,
                Module.ModuleElement.RecordElement[eRecordSettingKey.RALBEVANPortalUploadVersionNumber],
                Module.Fields["FK30211"].FieldEdit(1)
                );
        }
    }
    /// <summary>
    /// Passes five single values: FK30502, then FK30417, FK30605, FK30603 and FK30409. FK30502 is
    /// the first field handed to every PhysicianInitialAssessmentDate edit here, and it is also
    /// read by 3001 and 3005. A change to that key therefore reaches all of them.
    /// </summary>
    public class NACRS_PhysicianInitialAssessmentDate_2901 : cEdit
    {
        public NACRS_PhysicianInitialAssessmentDate_2901(IModule module, bool externalOccurrence) : base(module, "2901", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // The last three fields are the same ones 3504 reads, but in a different order: here
            // FK30605, FK30603, FK30409; there FK30409, FK30605, FK30603.
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.PhysicianInitialAssessmentDate_2901(
                messages,
                Module.ModuleElement.RecordElement[eRecordSettingKey.RALBEVANPortalUploadVersionNumber],
                Module.Fields["FK30502"].FieldEdit(1),
                Module.Fields["FK30417"].FieldEdit(1),
                Module.Fields["FK30605"].FieldEdit(1),
                Module.Fields["FK30603"].FieldEdit(1),
                Module.Fields["FK30409"].FieldEdit(1)
                );
        }
    }
    /// <summary>
    /// Reads FK30502 by itself; no second field is compared.
    /// </summary>
    public class NACRS_PhysicianInitialAssessmentDate_2902 : cEdit
    {
        public NACRS_PhysicianInitialAssessmentDate_2902(IModule module, bool externalOccurrence) : base(module, "2902", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.PhysicianInitialAssessmentDate_2902(
                messages,
                Module.ModuleElement.RecordElement[eRecordSettingKey.RALBEVANPortalUploadVersionNumber],
                Module.Fields["FK30502"].FieldEdit(1)
                );
        }
    }
    /// <summary>
    /// Passes FK30502 and FK30417, the first two fields that 2901 also reads, in the same order.
    /// </summary>
    public class NACRS_PhysicianInitialAssessmentDate_2903 : cEdit
    {
        public NACRS_PhysicianInitialAssessmentDate_2903(IModule module, bool externalOccurrence) : base(module, "2903", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.PhysicianInitialAssessmentDate_2903(
                messages,
                Module.ModuleElement.RecordElement[eRecordSettingKey.RALBEVANPortalUploadVersionNumber],
                Module.Fields["FK30502"].FieldEdit(1),
                Module.Fields["FK30417"].FieldEdit(1)
                );
        }
    }
    /// <summary>
    /// Pairs FK30502 and FK30503 with FK30204 and FK30205, the last two also being the trailing
    /// fields of 2705.
    /// </summary>
    public class NACRS_PhysicianInitialAssessmentDate_2907 : cEdit
    {
        public NACRS_PhysicianInitialAssessmentDate_2907(IModule module, bool externalOccurrence) : base(module, "2907", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.PhysicianInitialAssessmentDate_2907(
                messages,
                Module.ModuleElement.RecordElement[eRecordSettingKey.RALBEVANPortalUploadVersionNumber],
                Module.Fields["FK30502"].FieldEdit(1),
                Module.Fields["FK30503"].FieldEdit(1),
                Module.Fields["FK30204"].FieldEdit(1),
                Module.Fields["FK30205"].FieldEdit(1)
                );
        }
    }
    /// <summary>
    /// Passes the pair FK30502 and FK30503; 2907, 2916 and 2918 open with the same pair.
    /// </summary>
    public class NACRS_PhysicianInitialAssessmentDate_2911 : cEdit
    {
        public NACRS_PhysicianInitialAssessmentDate_2911(IModule module, bool externalOccurrence) : base(module, "2911", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.PhysicianInitialAssessmentDate_2911(
                messages,
                Module.ModuleElement.RecordElement[eRecordSettingKey.RALBEVANPortalUploadVersionNumber],
                Module.Fields["FK30502"].FieldEdit(1),
                Module.Fields["FK30503"].FieldEdit(1)
                );
        }
    }
    /// <summary>
    /// Passes FK30502 with FK30409; 3003 uses FK30409 the same way alongside FK30503.
    /// </summary>
    public class NACRS_PhysicianInitialAssessmentDate_2912 : cEdit
    {
        public NACRS_PhysicianInitialAssessmentDate_2912(IModule module, bool externalOccurrence) : base(module, "2912", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.PhysicianInitialAssessmentDate_2912(
                messages,
                Module.ModuleElement.RecordElement[eRecordSettingKey.RALBEVANPortalUploadVersionNumber],
                Module.Fields["FK30502"].FieldEdit(1),
                Module.Fields["FK30409"].FieldEdit(1)
                );
        }
    }
    /// <summary>
    /// Puts the fiscal year, converted with ToString, between the version number and FK30502, in
    /// the same shape as 3006 and 3104.
    /// </summary>
    public class NACRS_PhysicianInitialAssessmentDate_2915 : cEdit
    {
        public NACRS_PhysicianInitialAssessmentDate_2915(IModule module, bool externalOccurrence) : base(module, "2915", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.PhysicianInitialAssessmentDate_2915(
                messages,
                Module.ModuleElement.RecordElement[eRecordSettingKey.RALBEVANPortalUploadVersionNumber],
                Module.ModuleElement.RecordElement.FiscalYear.ToString(),
                Module.Fields["FK30502"].FieldEdit(1)
                );
        }
    }
    /// <summary>
    /// Sends FK30502, FK30503, FK30210 and FK30211, exactly the arguments 2918 sends; only the
    /// factory method called differs.
    /// </summary>
    public class NACRS_PhysicianInitialAssessmentDate_2916 : cEdit
    {
        public NACRS_PhysicianInitialAssessmentDate_2916(IModule module, bool externalOccurrence) : base(module, "2916", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.PhysicianInitialAssessmentDate_2916(
                messages,
                Module.ModuleElement.RecordElement[eRecordSettingKey.RALBEVANPortalUploadVersionNumber],
                Module.Fields["FK30502"].FieldEdit(1),
                Module.Fields["FK30503"].FieldEdit(1),
                Module.Fields["FK30210"].FieldEdit(1),
                Module.Fields["FK30211"].FieldEdit(1)
                );
        }
    }
    /// <summary>
    /// Argument list is identical to 2916's, so a change to the fields read by one of the two edits
    /// likely needs checking against the other.
    /// </summary>
    public class NACRS_PhysicianInitialAssessmentDate_2918 : cEdit
    {
        public NACRS_PhysicianInitialAssessmentDate_2918(IModule module, bool externalOccurrence) : base(module, "2918", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.PhysicianInitialAssessmentDate_2918(
                messages,
                Module.ModuleElement.RecordElement[eRecordSettingKey.RALBEVANPortalUploadVersionNumber],
                Module.Fields["FK30502"].FieldEdit(1),
                Module.Fields["FK30503"].FieldEdit(1),
                Module.Fields["FK30210"].FieldEdit(1),
                Module.Fields["FK30211"].FieldEdit(1)
                );
        }
    }    
    /// <summary>
    /// The order starts with FK30503, then FK30417 and FK30502, unlike the date edits that lead
    /// with FK30502. The called method binds them by position, so this order must match its
    /// parameters.
    /// </summary>
    public class NACRS_PhysicianInitialAssessmentTime_3001 : cEdit
    {
        public NACRS_PhysicianInitialAssessmentTime_3001(IModule module, bool externalOccurrence) : base(module, "3001", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.PhysicianInitialAssessmentTime_3001(
                messages,
                Module.ModuleElement.RecordElement[eRecordSettingKey.RALBEVANPortalUploadVersionNumber],
                Module.Fields["FK30503"].FieldEdit(1),
                Module.Fields["FK30417"].FieldEdit(1),
                Module.Fields["FK30502"].FieldEdit(1)
                );
        }
    }
    /// <summary>
    /// Checks FK30503 alone, the counterpart of 2902 for FK30502.
    /// </summary>
    public class NACRS_PhysicianInitialAssessmentTime_3002 : cEdit
    {
        public NACRS_PhysicianInitialAssessmentTime_3002(IModule module, bool externalOccurrence) : base(module, "3002", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.PhysicianInitialAssessmentTime_3002(
                messages,
                Module.ModuleElement.RecordElement[eRecordSettingKey.RALBEVANPortalUploadVersionNumber],
                Module.Fields["FK30503"].FieldEdit(1)
                );
        }
    }
    /// <summary>
    /// Passes FK30503 with FK30409, mirroring 2912, which pairs FK30502 with FK30409.
    /// </summary>
    public class NACRS_PhysicianInitialAssessmentTime_3003 : cEdit
    {
        public NACRS_PhysicianInitialAssessmentTime_3003(IModule module, bool externalOccurrence) : base(module, "3003", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.PhysicianInitialAssessmentTime_3003(
                messages,
                Module.ModuleElement.RecordElement[eRecordSettingKey.RALBEVANPortalUploadVersionNumber],
                Module.Fields["FK30503"].FieldEdit(1),
                Module.Fields["FK30409"].FieldEdit(1)
                );
        }
    }
    /// <summary>
    /// Passes FK30503 with FK30417, mirroring 2903's FK30502 and FK30417.
    /// </summary>
    public class NACRS_PhysicianInitialAssessmentTime_3004 : cEdit
    {
        public NACRS_PhysicianInitialAssessmentTime_3004(IModule module, bool externalOccurrence) : base(module, "3004", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.PhysicianInitialAssessmentTime_3004(
                messages,
                Module.ModuleElement.RecordElement[eRecordSettingKey.RALBEVANPortalUploadVersionNumber],
                Module.Fields["FK30503"].FieldEdit(1),
                Module.Fields["FK30417"].FieldEdit(1)
                );
        }
    }    
    /// <summary>
    /// Passes FK30503 then FK30502, the reverse of 2911's order. Swapping them would silently
    /// exchange the two values inside the called method.
    /// </summary>
    public class NACRS_PhysicianInitialAssessmentTime_3005 : cEdit
    {
        public NACRS_PhysicianInitialAssessmentTime_3005(IModule module, bool externalOccurrence) : base(module, "3005", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.PhysicianInitialAssessmentTime_3005(
                messages,
                Module.ModuleElement.RecordElement[eRecordSettingKey.RALBEVANPortalUploadVersionNumber],
                Module.Fields["FK30503"].FieldEdit(1),
                Module.Fields["FK30502"].FieldEdit(1)
                );
        }
    }
    /// <summary>
    /// Adds the fiscal year as text before FK30503, in the same shape as 2915 does for FK30502.
    /// </summary>
    public class NACRS_PhysicianInitialAssessmentTime_3006 : cEdit
    {
        public NACRS_PhysicianInitialAssessmentTime_3006(IModule module, bool externalOccurrence) : base(module, "3006", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.PhysicianInitialAssessmentTime_3006(
                messages,
                Module.ModuleElement.RecordElement[eRecordSettingKey.RALBEVANPortalUploadVersionNumber],
                Module.ModuleElement.RecordElement.FiscalYear.ToString(),
                Module.Fields["FK30503"].FieldEdit(1)
                );
        }
    }
    /// <summary>
    /// Reads only FK30212 as a single value.
    /// </summary>
    public class NACRS_ReferralSourcePriortoAmbulatoryCareVisit_3102 : cEdit
    {
        public NACRS_ReferralSourcePriortoAmbulatoryCareVisit_3102(IModule module, bool externalOccurrence) : base(module, "3102", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ReferralSourcePriortoAmbulatoryCareVisit_3102(
                messages,
                Module.ModuleElement.RecordElement[eRecordSettingKey.RALBEVANPortalUploadVersionNumber],
                Module.Fields["FK30212"].FieldEdit(1)
                );
        }
    }
    /// <summary>
    /// Passes the fiscal year string before FK30212, so the called method receives the year as text
    /// as well as having it used to pick the factory result.
    /// </summary>
    public class NACRS_ReferralSourcePriortoAmbulatoryCareVisit_3104 : cEdit
    {
        public NACRS_ReferralSourcePriortoAmbulatoryCareVisit_3104(IModule module, bool externalOccurrence) : base(module, "3104", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ReferralSourcePriortoAmbulatoryCareVisit_3104(
                messages,
                Module.ModuleElement.RecordElement[eRecordSettingKey.RALBEVANPortalUploadVersionNumber],
                Module.ModuleElement.RecordElement.FiscalYear.ToString(),
                Module.Fields["FK30212"].FieldEdit(1)
                );
        }
    }
    /// <summary>
    /// Sends FK30213 and FK30015; 3205 receives exactly the same arguments.
    /// </summary>
    public class NACRS_InstitutionFrom_3202 : cEdit
    {
        public NACRS_InstitutionFrom_3202(IModule module, bool externalOccurrence) : base(module, "3202", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.InstitutionFrom_3202(
                messages,
                Module.ModuleElement.RecordElement[eRecordSettingKey.RALBEVANPortalUploadVersionNumber],
                Module.Fields["FK30213"].FieldEdit(1),
                Module.Fields["FK30015"].FieldEdit(1)
                );
        }
    }
    /// <summary>
    /// Argument list matches 3202's; the two edits differ only in which factory method runs.
    /// </summary>
    public class NACRS_InstitutionFrom_3205 : cEdit
    {
        public NACRS_InstitutionFrom_3205(IModule module, bool externalOccurrence) : base(module, "3205", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.InstitutionFrom_3205(
                messages,
                Module.ModuleElement.RecordElement[eRecordSettingKey.RALBEVANPortalUploadVersionNumber],
                Module.Fields["FK30213"].FieldEdit(1),
                Module.Fields["FK30015"].FieldEdit(1)
                );
        }
    }
    /// <summary>
    /// Reads FK30213 alone, without the FK30015 value that 3202 and 3205 also pass.
    /// </summary>
    public class NACRS_InstitutionFrom_3206 : cEdit
    {
        public NACRS_InstitutionFrom_3206(IModule module, bool externalOccurrence) : base(module, "3206", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.InstitutionFrom_3206(
                messages,
                Module.ModuleElement.RecordElement[eRecordSettingKey.RALBEVANPortalUploadVersionNumber],
                Module.Fields["FK30213"].FieldEdit(1)
                );
        }
    }
    /// <summary>
    /// Passes FK30409 alone; 3502 sends exactly the same arguments.
    /// </summary>
    public class NACRS_VisitDisposition_3501 : cEdit
    {
        public NACRS_VisitDisposition_3501(IModule module, bool externalOccurrence) : base(module, "3501", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.VisitDisposition_3501(
                messages,
                Module.ModuleElement.RecordElement[eRecordSettingKey.RALBEVANPortalUploadVersionNumber],
                Module.Fields["FK30409"].FieldEdit(1)
                );
        }
    }
    /// <summary>
    /// Same arguments as 3501; only the factory method called differs.
    /// </summary>
    public class NACRS_VisitDisposition_3502 : cEdit
    {
        public NACRS_VisitDisposition_3502(IModule module, bool externalOccurrence) : base(module, "3502", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.VisitDisposition_3502(
                messages,
                Module.ModuleElement.RecordElement[eRecordSettingKey.RALBEVANPortalUploadVersionNumber],
                Module.Fields["FK30409"].FieldEdit(1)
                );
        }
    }
    /// <summary>
    /// Passes the fiscal year as a string before FK30409.
    /// </summary>
    public class NACRS_VisitDisposition_3503 : cEdit
    {
        public NACRS_VisitDisposition_3503(IModule module, bool externalOccurrence) : base(module, "3503", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.VisitDisposition_3503(
                messages,
                Module.ModuleElement.RecordElement[eRecordSettingKey.RALBEVANPortalUploadVersionNumber],
                Module.ModuleElement.RecordElement.FiscalYear.ToString(),
                Module.Fields["FK30409"].FieldEdit(1)
                );
        }
    }
    /// <summary>
    /// Reads FK30409, FK30605 and FK30603, the same three fields 2901 passes after FK30417, but
    /// with FK30409 moved to the front.
    /// </summary>
    public class NACRS_VisitDisposition_3504 : cEdit
    {
        public NACRS_VisitDisposition_3504(IModule module, bool externalOccurrence) : base(module, "3504", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.VisitDisposition_3504(
                messages,
                Module.ModuleElement.RecordElement[eRecordSettingKey.RALBEVANPortalUploadVersionNumber],
                Module.Fields["FK30409"].FieldEdit(1),
                Module.Fields["FK30605"].FieldEdit(1),
                Module.Fields["FK30603"].FieldEdit(1)
                );
        }
    }

    /// <summary>
    /// Reads only FK30302 as a single value.
    /// </summary>
    public class NACRS_ReferredTo_3802 : cEdit
    {
        public NACRS_ReferredTo_3802(IModule module, bool externalOccurrence) : base(module, "3802", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ReferredTo_3802(
                messages,
                Module.ModuleElement.RecordElement[eRecordSettingKey.RALBEVANPortalUploadVersionNumber],
                Module.Fields["FK30302"].FieldEdit(1)
                );
        }
    }
    /// <summary>
    /// Sends FK30303 and FK30015; 3905 receives exactly the same arguments.
    /// </summary>
    public class NACRS_InstitutionTo_3902 : cEdit
    {
        public NACRS_InstitutionTo_3902(IModule module, bool externalOccurrence) : base(module, "3902", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.InstitutionTo_3902(
                messages,
                Module.ModuleElement.RecordElement[eRecordSettingKey.RALBEVANPortalUploadVersionNumber],
                Module.Fields["FK30303"].FieldEdit(1),
                Module.Fields["FK30015"].FieldEdit(1)
                );
        }
    }
    /// <summary>
    /// The only edit here that passes the AgeYears record setting, placed before FK30303 and
    /// FK30409. It is read from the record element, not from a module field.
    /// </summary>
    public class NACRS_InstitutionTo_3903 : cEdit
    {
        public NACRS_InstitutionTo_3903(IModule module, bool externalOccurrence) : base(module, "3903", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.InstitutionTo_3903(
                messages,
                Module.ModuleElement.RecordElement[eRecordSettingKey.RALBEVANPortalUploadVersionNumber],
                Module.ModuleElement.RecordElement[eRecordSettingKey.AgeYears],
                Module.Fields["FK30303"].FieldEdit(1),
                Module.Fields["FK30409"].FieldEdit(1)
                );
        }
    }
    /// <summary>
    /// Argument list matches 3902's; only the factory method called differs.
    /// </summary>
    public class NACRS_InstitutionTo_3905 : cEdit
    {
        public NACRS_InstitutionTo_3905(IModule module, bool externalOccurrence) : base(module, "3905", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.InstitutionTo_3905(
                messages,
                Module.ModuleElement.RecordElement[eRecordSettingKey.RALBEVANPortalUploadVersionNumber],
                Module.Fields["FK30303"].FieldEdit(1),
                Module.Fields["FK30015"].FieldEdit(1)
                );
        }
    }
    /// <summary>
    /// Passes FK30303 with FK30409, the field also paired with FK30303 in 3903, here without the
    /// age setting.
    /// </summary>
    public class NACRS_InstitutionTo_3906 : cEdit
    {
        public NACRS_InstitutionTo_3906(IModule module, bool externalOccurrence) : base(module, "3906", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.InstitutionTo_3906(
                messages,
                Module.ModuleElement.RecordElement[eRecordSettingKey.RALBEVANPortalUploadVersionNumber],
                Module.Fields["FK30303"].FieldEdit(1),
                Module.Fields["FK30409"].FieldEdit(1)
                );
        }
    }
    /// <summary>
    /// Reads FK30303 alone.
    /// </summary>
    public class NACRS_InstitutionTo_3907 : cEdit
    {
        public NACRS_InstitutionTo_3907(IModule module, bool externalOccurrence) : base(module, "3907", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.InstitutionTo_3907(
                messages,
                Module.ModuleElement.RecordElement[eRecordSettingKey.RALBEVANPortalUploadVersionNumber],
                Module.Fields["FK30303"].FieldEdit(1)
                );
        }
    }
    /// <summary>
    /// Switches the argument order: the version number comes first, then messages, then
    /// occurrenceNumber. FK30603 is passed as the whole FieldEdits() collection rather than one
    /// FieldEdit(1) value. The occurrence number is forwarded as received.
    /// </summary>
    public class NACRS_ProviderType_40a02 : cEdit
    {
        public NACRS_ProviderType_40a02(IModule module, bool externalOccurrence) : base(module, "40a02", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ProviderType_40a02(
                Module.ModuleElement.RecordElement[eRecordSettingKey.RALBEVANPortalUploadVersionNumber],
                messages,
                occurrenceNumber,
                Module.Fields["FK30603"].FieldEdits()
                );
        }
    }
    /// <summary>
    /// Passes two whole collections, FK30603 and FK30605, alongside a single FK30014 value. This
    /// lets the called method look across occurrences of the first two fields while reading only
    /// one value of the third.
    /// </summary>
    public class NACRS_ProviderType_40a04 : cEdit
    {
        public NACRS_ProviderType_40a04(IModule module, bool externalOccurrence) : base(module, "40a04", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ProviderType_40a04(
                Module.ModuleElement.RecordElement[eRecordSettingKey.RALBEVANPortalUploadVersionNumber],
                messages,
                occurrenceNumber,
                Module.Fields["FK30603"].FieldEdits(),
                Module.Fields["FK30605"].FieldEdits(),
                Module.Fields["FK30014"].FieldEdit(1)
                );
        }
    }
    /// <summary>
    /// Returns to the messages-first order and reads FK30603 through FieldEdit(1), although the
    /// neighbouring 40a edits take that field as a collection.
    /// </summary>
    public class NACRS_ProviderType_40a05 : cEdit
    {
        public NACRS_ProviderType_40a05(IModule module, bool externalOccurrence) : base(module, "40a05", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ProviderType_40a05(
                messages,
                Module.ModuleElement.RecordElement[eRecordSettingKey.RALBEVANPortalUploadVersionNumber],
                Module.Fields["FK30603"].FieldEdit(1)
                );
        }
    }
    /// <summary>
    /// Sends exactly the same arguments as 40a02; only the factory method called differs.
    /// </summary>
    public class NACRS_ProviderType_40a06 : cEdit
    {
        public NACRS_ProviderType_40a06(IModule module, bool externalOccurrence) : base(module, "40a06", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ProviderType_40a06(
                Module.ModuleElement.RecordElement[eRecordSettingKey.RALBEVANPortalUploadVersionNumber],
                messages,
                occurrenceNumber,
                Module.Fields["FK30603"].FieldEdits()
                );
        }
    }
    public class NACRS_ProviderType_40a07 : cEdit
    {
        public NACRS_ProviderType_40a07(IModule module, bool externalOccurrence) : base(module, "40a07", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // When the inherited ExternalOccurrence flag is set, the occurrence number is replaced
            // with 0 before the call. The int parameter is passed by value, so the caller's
            // variable keeps its original number.
            if (ExternalOccurrence)
            {
                occurrenceNumber = 0;
            }
            // The FK30603 collection goes with a single FK30409 value. The occurrence number here
            // is either the caller's or 0, depending on the flag above.
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ProviderType_40a07(
                Module.ModuleElement.RecordElement[eRecordSettingKey.RALBEVANPortalUploadVersionNumber],
                messages,
                occurrenceNumber,
                Module.Fields["FK30603"].FieldEdits(),
                Module.Fields["FK30409"].FieldEdit(1)
                );
        }
    }
    /// <summary>
    /// Uses the messages-first order, with both leading arguments on one line, and reads single
    /// values of FK30605 and FK30409.
    /// </summary>
    public class NACRS_ProviderService_41a04 : cEdit
    {
        public NACRS_ProviderService_41a04(IModule module, bool externalOccurrence) : base(module, "41a04", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ProviderService_41a04(
                messages, Module.ModuleElement.RecordElement[eRecordSettingKey.RALBEVANPortalUploadVersionNumber],
                Module.Fields["FK30605"].FieldEdit(1),
                Module.Fields["FK30409"].FieldEdit(1)
                );
        }
    }
    /// <summary>
    /// Passes the FK30605 and FK30603 collections plus a single FK30409 value. Unlike 40a07 and
    /// 41a06, it forwards occurrenceNumber without checking ExternalOccurrence.
    /// </summary>
    public class NACRS_ProviderService_41a05 : cEdit
    {
        public NACRS_ProviderService_41a05(IModule module, bool externalOccurrence) : base(module, "41a05", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ProviderService_41a05(
                Module.ModuleElement.RecordElement[eRecordSettingKey.RALBEVANPortalUploadVersionNumber],
                messages,
                occurrenceNumber,
                Module.Fields["FK30605"].FieldEdits(),
                Module.Fields["FK30603"].FieldEdits(),
                Module.Fields["FK30409"].FieldEdit(1)
                );
        }
    }
    public class NACRS_ProviderService_41a06 : cEdit
    {
        public NACRS_ProviderService_41a06(IModule module, bool externalOccurrence) : base(module, "41a06", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // Same reset as in 40a07: with ExternalOccurrence set, the called method always
            // receives 0 as the occurrence number.
            if (ExternalOccurrence)
            {
                occurrenceNumber = 0;
            }
            // Only the FK30605 collection and the FK30409 value are passed, without the FK30603
            // collection that 41a05 includes.
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ProviderService_41a06(
                Module.ModuleElement.RecordElement[eRecordSettingKey.RALBEVANPortalUploadVersionNumber],
                messages,
                occurrenceNumber,
                Module.Fields["FK30605"].FieldEdits(),
                Module.Fields["FK30409"].FieldEdit(1)
                );
        }
    }
    /// <summary>
    /// Passes FK30605 and FK30604 as whole collections, together with the occurrence number as
    /// received.
    /// </summary>
    public class NACRS_ProviderNumber_42a01 : cEdit
    {
        public NACRS_ProviderNumber_42a01(IModule module, bool externalOccurrence) : base(module, "42a01", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ProviderNumber_42a01(
                Module.ModuleElement.RecordElement[eRecordSettingKey.RALBEVANPortalUploadVersionNumber],
                messages,
                occurrenceNumber,
                Module.Fields["FK30605"].FieldEdits(),
                Module.Fields["FK30604"].FieldEdits()
                );
        }
    }
    /// <summary>
    /// Reads the FK30604 collection alone, without the FK30605 collection that 42a01 pairs with it.
    /// </summary>
    public class NACRS_ProviderNumber_42a02 : cEdit
    {
        public NACRS_ProviderNumber_42a02(IModule module, bool externalOccurrence) : base(module, "42a02", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ProviderNumber_42a02(
                Module.ModuleElement.RecordElement[eRecordSettingKey.RALBEVANPortalUploadVersionNumber],
                messages,
                occurrenceNumber,
                Module.Fields["FK30604"].FieldEdits()
                );
        }
    }
}
