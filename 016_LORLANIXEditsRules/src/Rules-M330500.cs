/*
 * Each class in this namespace is a cEdit that links one edit code to one method on the object
 * that MADE_EditMethodFactory.Create returns for the record's fiscal year. Construction only hands
 * the module, the code string and the externalOccurrence flag to the base class, and no class
 * keeps any state of its own. On Validate, a class looks up fields in Module.Fields by key, reads
 * each with FieldEdit(1) or FieldEdits(), and passes them with messages to the matching
 * year-specific method. These classes never write to messages themselves, so any reporting happens
 * inside those methods. Only the three M16 classes forward the occurrence number, and they force
 * it to zero for external occurrences.
 */
using LORLANIX.ClassInterfaces;
namespace LORLANIX.EditsRules
{
    /// <summary>
    /// Edit M04 62D passes four fields in a fixed order after messages: FK10605, FK10604, FK10302
    /// and FK10303. The year-specific method takes them by position, so the order here decides
    /// which value each parameter receives.
    /// </summary>
    public class MADE_DAD_ArrivalTimeER_M04_62_D : cEdit
    {
        /// <summary>
        /// externalOccurrence defaults to false, so callers can build this edit from the module
        /// alone. Some edits further down give no default and need the flag every time.
        /// </summary>
        public MADE_DAD_ArrivalTimeER_M04_62_D(IModule module, bool externalOccurrence = false)
            : base(module, "M04 62D", externalOccurrence) { }
        /// <summary>
        /// occurrenceNumber is part of the cEdit override but is never read here. Each field is
        /// always read at FieldEdit(1), whatever occurrence the caller asks about.
        /// </summary>
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // Create is given only the fiscal year, so that value alone picks the rule set. If it
            // returns null, the ?. operator skips the whole call, and C# then also skips
            // evaluating the arguments. In that case none of the Module.Fields lookups or
            // FieldEdit calls run, and the edit produces nothing for this record.
            MADE_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)
                ?.ArrivalTimeER_M04_62_D(
                    messages,
                    Module.Fields["FK10605"].FieldEdit(1),
                    Module.Fields["FK10604"].FieldEdit(1),
                    Module.Fields["FK10302"].FieldEdit(1),
                    Module.Fields["FK10303"].FieldEdit(1)
                );
        }
    }

    /// <summary>
    /// M04 62E reads the same four fields as M04 62D but swaps the first two, passing FK10604
    /// before FK10605. Copying the argument list from 62D unchanged would hand each method the
    /// other's leading value.
    /// </summary>
    public class MADE_DAD_ArrivalTimeER_M04_62_E : cEdit
    {
        public MADE_DAD_ArrivalTimeER_M04_62_E(IModule module, bool externalOccurrence = false)
            : base(module, "M04 62E", externalOccurrence) { }
        /// <summary>
        /// The factory is asked again on every Validate call rather than once per instance, so each
        /// call uses whatever Create returns for the record's current fiscal year.
        /// </summary>
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            MADE_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)
                ?.ArrivalTimeER_M04_62_E(
                    messages,
                    Module.Fields["FK10604"].FieldEdit(1),
                    Module.Fields["FK10605"].FieldEdit(1),
                    Module.Fields["FK10302"].FieldEdit(1),
                    Module.Fields["FK10303"].FieldEdit(1)
                );
        }
    }

    /// <summary>
    /// M05 61A is a single-field edit: only FK10610 reaches Autopsy_M05_61_A, so that method sees
    /// no other value from the record.
    /// </summary>
    public class MADE_DAD_Autopsy_M05_61_A : cEdit
    {
        public MADE_DAD_Autopsy_M05_61_A(IModule module, bool externalOccurrence = false)
            : base(module, "M05 61A", externalOccurrence) { }
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // A null from Create makes this edit a no-op, so a fiscal year without a matching
            // implementation yields no message at all, not an error.
            MADE_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)
                ?.Autopsy_M05_61_A(
                    messages,
                    Module.Fields["FK10610"].FieldEdit(1)
                );
        }
    }

    /// <summary>
    /// M05 61B keeps FK10610 in first place, as in 61A, and adds FK10405 as the second field after
    /// messages.
    /// </summary>
    public class MADE_DAD_Autopsy_M05_61_B : cEdit
    {
        public MADE_DAD_Autopsy_M05_61_B(IModule module, bool externalOccurrence = false)
            : base(module, "M05 61B", externalOccurrence) { }
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            MADE_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)
                ?.Autopsy_M05_61_B(
                    messages,
                    Module.Fields["FK10610"].FieldEdit(1),
                    Module.Fields["FK10405"].FieldEdit(1)
                );
        }
    }

    /// <summary>
    /// M08 63A passes FK12303 alone. FK12303 leads every edit in the M08 63 group and is also the
    /// second argument of M08 64B.
    /// </summary>
    public class MADE_DAD_DateDesignatedALC_M08_63_A : cEdit
    {
        /// <summary>
        /// This constructor gives externalOccurrence no default, so code that builds this edit with
        /// only a module will not compile. M08 63D, 64A, 64B and 67 and the three M16 edits share
        /// this requirement.
        /// </summary>
        public MADE_DAD_DateDesignatedALC_M08_63_A(IModule module, bool externalOccurrence)
            : base(module, "M08 63A", externalOccurrence) { }
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            MADE_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)
                ?.DateDesignatedALC_M08_63_A(
                    messages,
                    Module.Fields["FK12303"].FieldEdit(1)
                );
        }
    }

    /// <summary>
    /// M08 63B to 63E all pass FK12303 first and differ only in the second field. For 63B that
    /// field is FK10302, which the M04 62 edits and M18 61D also read.
    /// </summary>
    public class MADE_DAD_DateDesignatedALC_M08_63_B : cEdit
    {
        /// <summary>
        /// The default of false here differs from 63A and 63D in the same group. Switching to a
        /// required flag would break every caller that omits it.
        /// </summary>
        public MADE_DAD_DateDesignatedALC_M08_63_B(IModule module, bool externalOccurrence = false)
            : base(module, "M08 63B", externalOccurrence) { }
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            MADE_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)
                ?.DateDesignatedALC_M08_63_B(
                    messages,
                    Module.Fields["FK12303"].FieldEdit(1),
                    Module.Fields["FK10302"].FieldEdit(1)
                );
        }
    }

    /// <summary>
    /// M08 63C pairs FK12303 with FK10402. M08 64C and M18 68C use FK10402 as their second field
    /// too.
    /// </summary>
    public class MADE_DAD_DateDesignatedALC_M08_63_C : cEdit
    {
        public MADE_DAD_DateDesignatedALC_M08_63_C(IModule module, bool externalOccurrence = false)
            : base(module, "M08 63C", externalOccurrence) { }
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            MADE_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)
                ?.DateDesignatedALC_M08_63_C(
                    messages,
                    Module.Fields["FK12303"].FieldEdit(1),
                    Module.Fields["FK10402"].FieldEdit(1)
                );
        }
    }

    /// <summary>
    /// M08 63D pairs FK12303 with FK12305, a field no other edit in this namespace reads.
    /// </summary>
    public class MADE_DAD_DateDesignatedALC_M08_63_D : cEdit
    {
        /// <summary>
        /// The flag is required for this edit, unlike for its neighbours 63B, 63C and 63E.
        /// </summary>
        public MADE_DAD_DateDesignatedALC_M08_63_D(IModule module, bool externalOccurrence)
            : base(module, "M08 63D", externalOccurrence) { }
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            MADE_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)
                ?.DateDesignatedALC_M08_63_D(
                    messages,
                    Module.Fields["FK12303"].FieldEdit(1),
                    Module.Fields["FK12305"].FieldEdit(1)
                );
        }
    }

    /// <summary>
    /// M08 63E pairs FK12303 with FK10305. M08 64D, M15 60C and M15 61C follow the same pattern,
    /// each with its own first field.
    /// </summary>
    public class MADE_DAD_DateDesignatedALC_M08_63_E : cEdit
    {
        public MADE_DAD_DateDesignatedALC_M08_63_E(IModule module, bool externalOccurrence = false)
            : base(module, "M08 63E", externalOccurrence) { }
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            MADE_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)
                ?.DateDesignatedALC_M08_63_E(
                    messages,
                    Module.Fields["FK12303"].FieldEdit(1),
                    Module.Fields["FK10305"].FieldEdit(1)
                );
        }
    }

    /// <summary>
    /// M08 64A to 64D mirror the M08 63 group with FK12304 in first place. 64A passes FK12304
    /// alone, just as 63A does with FK12303.
    /// </summary>
    public class MADE_DAD_DateReassignedAcute_M08_64_A : cEdit
    {
        /// <summary>
        /// externalOccurrence has no default here. Among the M08 64 edits only 64A and 64B require
        /// it.
        /// </summary>
        public MADE_DAD_DateReassignedAcute_M08_64_A(IModule module, bool externalOccurrence)
            : base(module, "M08 64A", externalOccurrence) { }
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            MADE_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)
                ?.DateReassignedAcute_M08_64_A(
                    messages,
                    Module.Fields["FK12304"].FieldEdit(1)
                );
        }
    }

    /// <summary>
    /// M08 64B is the one edit that links the two M08 groups: FK12304 goes first and FK12303, the
    /// field behind the 63 edits, goes second.
    /// </summary>
    public class MADE_DAD_DateReassignedAcute_M08_64_B : cEdit
    {
        /// <summary>
        /// Required flag, as for 64A. 64C and 64D, by contrast, default it to false.
        /// </summary>
        public MADE_DAD_DateReassignedAcute_M08_64_B(IModule module, bool externalOccurrence)
            : base(module, "M08 64B", externalOccurrence) { }
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            MADE_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)
                ?.DateReassignedAcute_M08_64_B(
                    messages,
                    Module.Fields["FK12304"].FieldEdit(1),
                    Module.Fields["FK12303"].FieldEdit(1)
                );
        }
    }

    /// <summary>
    /// M08 64C pairs FK12304 with FK10402, matching how 63C pairs FK12303 with that same field.
    /// </summary>
    public class MADE_DAD_DateReassignedAcute_M08_64_C : cEdit
    {
        public MADE_DAD_DateReassignedAcute_M08_64_C(IModule module, bool externalOccurrence = false)
            : base(module, "M08 64C", externalOccurrence) { }
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            MADE_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)
                ?.DateReassignedAcute_M08_64_C(
                    messages,
                    Module.Fields["FK12304"].FieldEdit(1),
                    Module.Fields["FK10402"].FieldEdit(1)
                );
        }
    }

    /// <summary>
    /// M08 64D pairs FK12304 with FK10305, matching 63E's second argument.
    /// </summary>
    public class MADE_DAD_DateReassignedAcute_M08_64_D : cEdit
    {
        public MADE_DAD_DateReassignedAcute_M08_64_D(IModule module, bool externalOccurrence = false)
            : base(module, "M08 64D", externalOccurrence) { }
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            MADE_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)
                ?.DateReassignedAcute_M08_64_D(
                    messages,
                    Module.Fields["FK12304"].FieldEdit(1),
                    Module.Fields["FK10305"].FieldEdit(1)
                );
        }
    }

    /// <summary>
    /// M08 67 forwards only FK12404 to NonALCDelayReasonCode_M08_67. No other edit here reads that
    /// field.
    /// </summary>
    public class MADE_DAD_NonALCDelayReasonCode_M08_67 : cEdit
    {
        /// <summary>
        /// The flag is required, so callers must decide explicitly whether this is an external
        /// occurrence even though Validate never reads it.
        /// </summary>
        public MADE_DAD_NonALCDelayReasonCode_M08_67(IModule module, bool externalOccurrence)
            : base(module, "M08 67", externalOccurrence) { }
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            MADE_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)
                ?.NonALCDelayReasonCode_M08_67(
                    messages,
                    Module.Fields["FK12404"].FieldEdit(1)
                );
        }
    }

    /// <summary>
    /// M15 60A, 60B and 60C all take FK10608 first. 60A passes it with no companion field.
    /// </summary>
    public class MADE_DAD_Elopements_M15_60_A : cEdit
    {
        public MADE_DAD_Elopements_M15_60_A(IModule module, bool externalOccurrence = false)
            : base(module, "M15 60A", externalOccurrence) { }
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            MADE_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)
                ?.Elopements_M15_60_A(
                    messages,
                    Module.Fields["FK10608"].FieldEdit(1)
                );
        }
    }

    /// <summary>
    /// M15 60B adds FK10903, read with FieldEdits() and no index instead of FieldEdit(1). Every
    /// edit in this namespace that uses FK10903 reads it this way, so the year-specific methods
    /// always receive that field in the same form.
    /// </summary>
    public class MADE_DAD_Elopements_M15_60_B : cEdit
    {
        public MADE_DAD_Elopements_M15_60_B(IModule module, bool externalOccurrence = false)
            : base(module, "M15 60B", externalOccurrence) { }
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // Argument order is FK10608 then FK10903. The single-index value comes first and the
            // FieldEdits() value second, the pattern every M18 B edit follows as well.
            MADE_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)
                ?.Elopements_M15_60_B(
                    messages,
                    Module.Fields["FK10608"].FieldEdit(1),
                    Module.Fields["FK10903"].FieldEdits()
                );
        }
    }

    /// <summary>
    /// M15 60C pairs FK10608 with FK10305, in the same shape as M08 63E and 64D.
    /// </summary>
    public class MADE_DAD_Elopements_M15_60_C : cEdit
    {
        public MADE_DAD_Elopements_M15_60_C(IModule module, bool externalOccurrence = false)
            : base(module, "M15 60C", externalOccurrence) { }
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            MADE_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)
                ?.Elopements_M15_60_C(
                    messages,
                    Module.Fields["FK10608"].FieldEdit(1),
                    Module.Fields["FK10305"].FieldEdit(1)
                );
        }
    }

    /// <summary>
    /// M15 61A to 61C repeat the M15 60 pattern with FK10609 in place of FK10608. 61A forwards
    /// FK10609 alone.
    /// </summary>
    public class MADE_DAD_LeaveCertificates_M15_61_A : cEdit
    {
        public MADE_DAD_LeaveCertificates_M15_61_A(IModule module, bool externalOccurrence = false)
            : base(module, "M15 61A", externalOccurrence) { }
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            MADE_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)
                ?.LeaveCertificates_M15_61_A(
                    messages,
                    Module.Fields["FK10609"].FieldEdit(1)
                );
        }
    }

    /// <summary>
    /// M15 61B adds FK10903 through FieldEdits(), in the same position as in M15 60B.
    /// </summary>
    public class MADE_DAD_LeaveCertificates_M15_61_B : cEdit
    {
        public MADE_DAD_LeaveCertificates_M15_61_B(IModule module, bool externalOccurrence = false)
            : base(module, "M15 61B", externalOccurrence) { }
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            MADE_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)
                ?.LeaveCertificates_M15_61_B(
                    messages,
                    Module.Fields["FK10609"].FieldEdit(1),
                    Module.Fields["FK10903"].FieldEdits()
                );
        }
    }

    /// <summary>
    /// M15 61C pairs FK10609 with FK10305, the counterpart of M15 60C.
    /// </summary>
    public class MADE_DAD_LeaveCertificates_M15_61_C : cEdit
    {
        public MADE_DAD_LeaveCertificates_M15_61_C(IModule module, bool externalOccurrence = false)
            : base(module, "M15 61C", externalOccurrence) { }
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            MADE_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)
                ?.LeaveCertificates_M15_61_C(
                    messages,
                    Module.Fields["FK10609"].FieldEdit(1),
                    Module.Fields["FK10305"].FieldEdit(1)
                );
        }
    }

    /// <summary>
    /// M16 60 is one of three edits that forward occurrenceNumber to the year-specific method. Its
    /// field, FK12503, is passed through FieldEdits() rather than fixed at FieldEdit(1).
    /// </summary>
    public class MADE_DAD_FacilityStudyDate_M16_60 : cEdit
    {
        /// <summary>
        /// externalOccurrence is required, and here it changes behaviour: Validate reads the base
        /// ExternalOccurrence property to decide which occurrence number to forward.
        /// </summary>
        public MADE_DAD_FacilityStudyDate_M16_60(IModule module, bool externalOccurrence)
            : base(module, "M16 60", externalOccurrence) { }
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // For an external occurrence, the caller's occurrenceNumber is replaced with 0. For
            // example, Validate(3, messages) forwards 0 on an external instance and 3 on an
            // internal one. The int parameter is a by-value copy, so the caller's variable is
            // unchanged.
            if (ExternalOccurrence)
            {
                occurrenceNumber = 0;
            }
            // occurrenceNumber comes after messages and before the field, so the M16 methods'
            // signatures differ from every other factory method called in this namespace.
            MADE_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)
                ?.FacilityStudyDate_M16_60(
                    messages,
                    occurrenceNumber,
                    Module.Fields["FK12503"].FieldEdits()
                );
        }
    }

    /// <summary>
    /// M16 61A forwards the occurrence number with two fields, FK12504 then FK12503, both read with
    /// FieldEdits(). FK12503 is the same field M16 60 checks on its own.
    /// </summary>
    public class MADE_DAD_FacilityStudyCode_M16_61_A : cEdit
    {
        public MADE_DAD_FacilityStudyCode_M16_61_A(IModule module, bool externalOccurrence)
            : base(module, "M16 61A", externalOccurrence) { }
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // Same zeroing as in M16 60. It must stay before the factory call, because that call
            // is the only place occurrenceNumber is used.
            if (ExternalOccurrence)
            {
                occurrenceNumber = 0;
            }
            MADE_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)
                ?.FacilityStudyCode_M16_61_A(
                    messages,
                    occurrenceNumber,
                    Module.Fields["FK12504"].FieldEdits(),
                    Module.Fields["FK12503"].FieldEdits()
                );
        }
    }

    /// <summary>
    /// M16 61B forwards the occurrence number with FK12504 alone, again through FieldEdits().
    /// </summary>
    public class MADE_DAD_FacilityStudyCode_M16_61_B : cEdit
    {
        public MADE_DAD_FacilityStudyCode_M16_61_B(IModule module, bool externalOccurrence)
            : base(module, "M16 61B", externalOccurrence) { }
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // External instances again forward 0. Dropping this branch would pass the caller's
            // number through unchanged, unlike the other two M16 edits.
            if (ExternalOccurrence)
            {
                occurrenceNumber = 0;
            }
            MADE_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)
                ?.FacilityStudyCode_M16_61_B(
                    messages,
                    occurrenceNumber,
                    Module.Fields["FK12504"].FieldEdits()
                );
        }
    }

    /// <summary>
    /// M18 61A to 61D all lead with FK12003. 61A passes it alone.
    /// </summary>
    public class MADE_DAD_DateFirstPrenatalVisit_M18_61_A : cEdit
    {
        public MADE_DAD_DateFirstPrenatalVisit_M18_61_A(IModule module, bool externalOccurrence = false)
            : base(module, "M18 61A", externalOccurrence) { }
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            MADE_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)
                ?.DateFirstPrenatalVisit_M18_61_A(
                    messages,
                    Module.Fields["FK12003"].FieldEdit(1)
                );
        }
    }

    /// <summary>
    /// M18 61B adds FK10903 through FieldEdits(), the same second argument as every other M18 B
    /// edit except 64B, 68B and 69B.
    /// </summary>
    public class MADE_DAD_DateFirstPrenatalVisit_M18_61_B : cEdit
    {
        public MADE_DAD_DateFirstPrenatalVisit_M18_61_B(IModule module, bool externalOccurrence = false)
            : base(module, "M18 61B", externalOccurrence) { }
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            MADE_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)
                ?.DateFirstPrenatalVisit_M18_61_B(
                    messages,
                    Module.Fields["FK12003"].FieldEdit(1),
                    Module.Fields["FK10903"].FieldEdits()
                );
        }
    }

    /// <summary>
    /// M18 61C receives exactly the same single argument as 61A, FK12003 at FieldEdit(1). The two
    /// edits differ only in which factory method they call and the code they pass to the base.
    /// </summary>
    public class MADE_DAD_DateFirstPrenatalVisit_M18_61_C : cEdit
    {
        public MADE_DAD_DateFirstPrenatalVisit_M18_61_C(IModule module, bool externalOccurrence = false)
            : base(module, "M18 61C", externalOccurrence) { }
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            MADE_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)
                ?.DateFirstPrenatalVisit_M18_61_C(
                    messages,
                    Module.Fields["FK12003"].FieldEdit(1)
                );
        }
    }

    /// <summary>
    /// M18 61D pairs FK12003 with FK10302, the field the M04 62 edits and M08 63B also read.
    /// </summary>
    public class MADE_DAD_DateFirstPrenatalVisit_M18_61_D : cEdit
    {
        public MADE_DAD_DateFirstPrenatalVisit_M18_61_D(IModule module, bool externalOccurrence = false)
            : base(module, "M18 61D", externalOccurrence) { }
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            MADE_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)
                ?.DateFirstPrenatalVisit_M18_61_D(
                    messages,
                    Module.Fields["FK12003"].FieldEdit(1),
                    Module.Fields["FK10302"].FieldEdit(1)
                );
        }
    }

    /// <summary>
    /// M18 62A forwards FK12005 alone, and 62B adds FK10903.
    /// </summary>
    public class MADE_DAD_NumberPrenatalVisits_M18_62_A : cEdit
    {
        public MADE_DAD_NumberPrenatalVisits_M18_62_A(IModule module, bool externalOccurrence = false)
            : base(module, "M18 62A", externalOccurrence) { }
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            MADE_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)
                ?.NumberPrenatalVisits_M18_62_A(
                    messages,
                    Module.Fields["FK12005"].FieldEdit(1)
                );
        }
    }

    /// <summary>
    /// The FieldEdits() argument comes second. The factory method takes it by position, so swapping
    /// the two would hand it FK10903 where FK12005 belongs.
    /// </summary>
    public class MADE_DAD_NumberPrenatalVisits_M18_62_B : cEdit
    {
        public MADE_DAD_NumberPrenatalVisits_M18_62_B(IModule module, bool externalOccurrence = false)
            : base(module, "M18 62B", externalOccurrence) { }
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            MADE_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)
                ?.NumberPrenatalVisits_M18_62_B(
                    messages,
                    Module.Fields["FK12005"].FieldEdit(1),
                    Module.Fields["FK10903"].FieldEdits()
                );
        }
    }

    /// <summary>
    /// M18 63A forwards FK12006 alone. The same field is the second argument of M18 64C.
    /// </summary>
    public class MADE_DAD_Gravida_M18_63_A : cEdit
    {
        public MADE_DAD_Gravida_M18_63_A(IModule module, bool externalOccurrence = false)
            : base(module, "M18 63A", externalOccurrence) { }
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            MADE_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)
                ?.Gravida_M18_63_A(
                    messages,
                    Module.Fields["FK12006"].FieldEdit(1)
                );
        }
    }

    /// <summary>
    /// M18 63B adds FK10903 through FieldEdits(), following the A/B pattern of the M18 edits.
    /// </summary>
    public class MADE_DAD_Gravida_M18_63_B : cEdit
    {
        public MADE_DAD_Gravida_M18_63_B(IModule module, bool externalOccurrence = false)
            : base(module, "M18 63B", externalOccurrence) { }
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            MADE_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)
                ?.Gravida_M18_63_B(
                    messages,
                    Module.Fields["FK12006"].FieldEdit(1),
                    Module.Fields["FK10903"].FieldEdits()
                );
        }
    }

    /// <summary>
    /// M18 64A to 64C lead with FK12007. 64A passes it without any other field.
    /// </summary>
    public class MADE_DAD_Para_M18_64_A : cEdit
    {
        public MADE_DAD_Para_M18_64_A(IModule module, bool externalOccurrence = false)
            : base(module, "M18 64A", externalOccurrence) { }
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            MADE_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)
                ?.Para_M18_64_A(
                    messages,
                    Module.Fields["FK12007"].FieldEdit(1)
                );
        }
    }

    /// <summary>
    /// M18 64B adds FK10903 after FK12007.
    /// </summary>
    public class MADE_DAD_Para_M18_64_B : cEdit
    {
        public MADE_DAD_Para_M18_64_B(IModule module, bool externalOccurrence = false)
            : base(module, "M18 64B", externalOccurrence) { }
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            MADE_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)
                ?.Para_M18_64_B(
                    messages,
                    Module.Fields["FK12007"].FieldEdit(1),
                    Module.Fields["FK10903"].FieldEdits()
                );
        }
    }

    /// <summary>
    /// M18 64C pairs FK12007 with FK12006, linking this edit to the field behind M18 63A and 63B.
    /// FK12007 stays first.
    /// </summary>
    public class MADE_DAD_Para_M18_64_C : cEdit
    {
        public MADE_DAD_Para_M18_64_C(IModule module, bool externalOccurrence = false)
            : base(module, "M18 64C", externalOccurrence) { }
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            MADE_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)
                ?.Para_M18_64_C(
                    messages,
                    Module.Fields["FK12007"].FieldEdit(1),
                    Module.Fields["FK12006"].FieldEdit(1)
                );
        }
    }

    /// <summary>
    /// M18 65A forwards FK12008 alone, and 65B adds FK10903.
    /// </summary>
    public class MADE_DAD_NewbornWeight_M18_65_A : cEdit
    {
        public MADE_DAD_NewbornWeight_M18_65_A(IModule module, bool externalOccurrence = false)
            : base(module, "M18 65A", externalOccurrence) { }
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            MADE_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)
                ?.NewbornWeight_M18_65_A(
                    messages,
                    Module.Fields["FK12008"].FieldEdit(1)
                );
        }
    }

    /// <summary>
    /// As in the other B edits, FK10903 is read with FieldEdits() while FK12008 is read at index 1.
    /// </summary>
    public class MADE_DAD_NewbornWeight_M18_65_B : cEdit
    {
        public MADE_DAD_NewbornWeight_M18_65_B(IModule module, bool externalOccurrence = false)
            : base(module, "M18 65B", externalOccurrence) { }
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            MADE_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)
                ?.NewbornWeight_M18_65_B(
                    messages,
                    Module.Fields["FK12008"].FieldEdit(1),
                    Module.Fields["FK10903"].FieldEdits()
                );
        }
    }

    /// <summary>
    /// M18 68A to 68C lead with FK12011. 68A forwards it alone.
    /// </summary>
    public class MADE_DAD_SmokingQuitDate_M18_68_A : cEdit
    {
        public MADE_DAD_SmokingQuitDate_M18_68_A(IModule module, bool externalOccurrence = false)
            : base(module, "M18 68A", externalOccurrence) { }
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            MADE_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)
                ?.SmokingQuitDate_M18_68_A(
                    messages,
                    Module.Fields["FK12011"].FieldEdit(1)
                );
        }
    }

    /// <summary>
    /// M18 68B passes four fields in this order: FK12011, FK10903 through FieldEdits(), FK10106 and
    /// FK10602. M18 69B uses the same last three in the same positions.
    /// </summary>
    public class MADE_DAD_SmokingQuitDate_M18_68_B : cEdit
    {
        public MADE_DAD_SmokingQuitDate_M18_68_B(IModule module, bool externalOccurrence = false)
            : base(module, "M18 68B", externalOccurrence) { }
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // All four lookups run only when Create returns an object. With a null result, neither
            // the FieldEdits() call nor any of the FieldEdit(1) calls are made.
            MADE_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)
                ?.SmokingQuitDate_M18_68_B(
                    messages,
                    Module.Fields["FK12011"].FieldEdit(1),
                    Module.Fields["FK10903"].FieldEdits(),
                    Module.Fields["FK10106"].FieldEdit(1),
                    Module.Fields["FK10602"].FieldEdit(1)
                );
        }
    }

    /// <summary>
    /// M18 68C pairs FK12011 with FK10402, the field also paired in M08 63C and 64C.
    /// </summary>
    public class MADE_DAD_SmokingQuitDate_M18_68_C : cEdit
    {
        public MADE_DAD_SmokingQuitDate_M18_68_C(IModule module, bool externalOccurrence = false)
            : base(module, "M18 68C", externalOccurrence) { }
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            MADE_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)
                ?.SmokingQuitDate_M18_68_C(
                    messages,
                    Module.Fields["FK12011"].FieldEdit(1),
                    Module.Fields["FK10402"].FieldEdit(1)
                );
        }
    }

    /// <summary>
    /// M18 69A to 69C lead with FK12012. 69A forwards it alone.
    /// </summary>
    public class MADE_DAD_AlcoholDuringPregnancy_M18_69_A : cEdit
    {
        public MADE_DAD_AlcoholDuringPregnancy_M18_69_A(IModule module, bool externalOccurrence = false)
            : base(module, "M18 69A", externalOccurrence) { }
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            MADE_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)
                ?.AlcoholDuringPregnancy_M18_69_A(
                    messages,
                    Module.Fields["FK12012"].FieldEdit(1)
                );
        }
    }

    /// <summary>
    /// M18 69B mirrors 68B with FK12012 first, followed by FK10903, FK10106 and FK10602 in that
    /// order.
    /// </summary>
    public class MADE_DAD_AlcoholDuringPregnancy_M18_69_B : cEdit
    {
        public MADE_DAD_AlcoholDuringPregnancy_M18_69_B(IModule module, bool externalOccurrence = false)
            : base(module, "M18 69B", externalOccurrence) { }
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            MADE_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)
                ?.AlcoholDuringPregnancy_M18_69_B(
                    messages,
                    Module.Fields["FK12012"].FieldEdit(1),
                    Module.Fields["FK10903"].FieldEdits(),
                    Module.Fields["FK10106"].FieldEdit(1),
                    Module.Fields["FK10602"].FieldEdit(1)
                );
        }
    }

    /// <summary>
    /// M18 69C pairs FK12012 with FK12024. No other edit in this namespace reads FK12024.
    /// </summary>
    public class MADE_DAD_AlcoholDuringPregnancy_M18_69_C : cEdit
    {
        public MADE_DAD_AlcoholDuringPregnancy_M18_69_C(IModule module, bool externalOccurrence = false)
            : base(module, "M18 69C", externalOccurrence) { }
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            MADE_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)
                ?.AlcoholDuringPregnancy_M18_69_C(
                    messages,
                    Module.Fields["FK12012"].FieldEdit(1),
                    Module.Fields["FK12024"].FieldEdit(1)
                );
        }
    }

    /// <summary>
    /// M18 72A forwards FK12015 alone, and 72B adds FK10903.
    /// </summary>
    public class MADE_DAD_PreConceptionalFolicAcid_M18_72_A : cEdit
    {
        public MADE_DAD_PreConceptionalFolicAcid_M18_72_A(IModule module, bool externalOccurrence = false)
            : base(module, "M18 72A", externalOccurrence) { }
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            MADE_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)
                ?.PreConceptionalFolicAcid_M18_72_A(
                    messages,
                    Module.Fields["FK12015"].FieldEdit(1)
                );
        }
    }

    /// <summary>
    /// The two-argument shape matches the other M18 B edits, with the single-index field first and
    /// the FieldEdits() value second.
    /// </summary>
    public class MADE_DAD_PreConceptionalFolicAcid_M18_72_B : cEdit
    {
        public MADE_DAD_PreConceptionalFolicAcid_M18_72_B(IModule module, bool externalOccurrence = false)
            : base(module, "M18 72B", externalOccurrence) { }
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            MADE_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)
                ?.PreConceptionalFolicAcid_M18_72_B(
                    messages,
                    Module.Fields["FK12015"].FieldEdit(1),
                    Module.Fields["FK10903"].FieldEdits()
                );
        }
    }

    /// <summary>
    /// M18 73A forwards FK12016 alone, and 73B adds FK10903.
    /// </summary>
    public class MADE_DAD_PostConceptionalFolicAcid_M18_73_A : cEdit
    {
        public MADE_DAD_PostConceptionalFolicAcid_M18_73_A(IModule module, bool externalOccurrence = false)
            : base(module, "M18 73A", externalOccurrence) { }
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            MADE_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)
                ?.PostConceptionalFolicAcid_M18_73_A(
                    messages,
                    Module.Fields["FK12016"].FieldEdit(1)
                );
        }
    }

    /// <summary>
    /// M18 73B follows the same pattern as 72B but with FK12016 in first place.
    /// </summary>
    public class MADE_DAD_PostConceptionalFolicAcid_M18_73_B : cEdit
    {
        public MADE_DAD_PostConceptionalFolicAcid_M18_73_B(IModule module, bool externalOccurrence = false)
            : base(module, "M18 73B", externalOccurrence) { }
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            MADE_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)
                ?.PostConceptionalFolicAcid_M18_73_B(
                    messages,
                    Module.Fields["FK12016"].FieldEdit(1),
                    Module.Fields["FK10903"].FieldEdits()
                );
        }
    }

    /// <summary>
    /// M18 74A forwards FK12017 alone, and 74B adds FK10903.
    /// </summary>
    public class MADE_DAD_StartFirstStageDate_M18_74_A : cEdit
    {
        public MADE_DAD_StartFirstStageDate_M18_74_A(IModule module, bool externalOccurrence = false)
            : base(module, "M18 74A", externalOccurrence) { }
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            MADE_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)
                ?.StartFirstStageDate_M18_74_A(
                    messages,
                    Module.Fields["FK12017"].FieldEdit(1)
                );
        }
    }

    /// <summary>
    /// M18 74B differs from 74A only in the FK10903 argument and in the code passed to the base.
    /// </summary>
    public class MADE_DAD_StartFirstStageDate_M18_74_B : cEdit
    {
        public MADE_DAD_StartFirstStageDate_M18_74_B(IModule module, bool externalOccurrence = false)
            : base(module, "M18 74B", externalOccurrence) { }
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            MADE_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)
                ?.StartFirstStageDate_M18_74_B(
                    messages,
                    Module.Fields["FK12017"].FieldEdit(1),
                    Module.Fields["FK10903"].FieldEdits()
                );
        }
    }

    /// <summary>
    /// M18 75A forwards FK12018 alone, and 75B adds FK10903.
    /// </summary>
    public class MADE_DAD_StartFirstStageTime_M18_75_A : cEdit
    {
        public MADE_DAD_StartFirstStageTime_M18_75_A(IModule module, bool externalOccurrence = false)
            : base(module, "M18 75A", externalOccurrence) { }
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            MADE_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)
                ?.StartFirstStageTime_M18_75_A(
                    messages,
                    Module.Fields["FK12018"].FieldEdit(1)
                );
        }
    }

    /// <summary>
    /// M18 75B closes the namespace with the same A/B pairing. Like every edit here except the M16
    /// ones, it ignores occurrenceNumber and reads FK12018 at FieldEdit(1).
    /// </summary>
    public class MADE_DAD_StartFirstStageTime_M18_75_B : cEdit
    {
        public MADE_DAD_StartFirstStageTime_M18_75_B(IModule module, bool externalOccurrence = false)
            : base(module, "M18 75B", externalOccurrence) { }
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            MADE_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)
                ?.StartFirstStageTime_M18_75_B(
                    messages,
                    Module.Fields["FK12018"].FieldEdit(1),
                    Module.Fields["FK10903"].FieldEdits()
                );
        }
    }

}
