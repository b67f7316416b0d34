/*
 * Each class here is one validation edit for a ZENVAFEN field group: a cEdit subclass that ties an
 * ECCM edit code to the module and hands the real rule to an NACRS_EditMethodsBase chosen by
 * NACRS_EditMethodFactory. Every Validate takes the same path. It resolves the method set from the
 * record's fiscal year, stops when none exists for that year, and passes the message sink and one
 * or more FK-keyed field edits to the matching check method. Edits that pass FieldEdits() with
 * occurrenceNumber let the check reach a given occurrence, while those passing FieldEdit(1) take
 * one fixed entry and do not pass occurrenceNumber on. Several fields appear in more than one
 * edit, such as FK32602 and FK32606 in the radiation checks and FK32624 in the drug checks, so
 * changing a field key touches several classes. No state is kept between calls, and the factory is
 * consulted again on each Validate.
 */
using System;
using System.Collections.Generic;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    #region ZENVAFEN
    /// <summary>
    /// ECCM0002 checks FK32628 across its occurrences; the same field is also one of the tracking
    /// fields read by the regimen edit, ECCM0012.
    /// </summary>
    public class NACRS_ZENVAFEN_BodySurfaceArea_Edit : cEdit
    {
        /// <summary>
        /// The edit code and externalOccurrence flag go to cEdit as given; the module supplies both
        /// the record's fiscal year and the FK fields read in Validate.
        /// </summary>
        public NACRS_ZENVAFEN_BodySurfaceArea_Edit(IModule module, bool externalOccurrence) : base(module, "ECCM0002", externalOccurrence) { }

        ///<summary>
        /// Check if ZENVAFEN_BodySurfaceArea is valid
        ///</summary>
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // The method set depends on the record's fiscal year, so the same edit can apply
            // different rules, or none, to records from different years.
            NACRS_EditMethodsBase NACRS = NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            // A null method set means this year has no rules; the edit then adds nothing to
            // messages rather than reporting a problem.
            if (NACRS == null)
            {
                return;
            }
            // occurrenceNumber and the full occurrence collection are passed together so the check
            // can pick out the occurrence being validated.
            NACRS.ZENVAFEN_BodySurfaceArea_Check(messages, occurrenceNumber, Module.Fields["FK32628"].FieldEdits());
        }
    }
    /// <summary>
    /// ECCM0003 checks FK32629, which is also in the regimen edit's tracking list.
    /// </summary>
    public class NACRS_ZENVAFEN_DoseAdministered_Edit : cEdit
    {
        public NACRS_ZENVAFEN_DoseAdministered_Edit(IModule module, bool externalOccurrence) : base(module, "ECCM0003", externalOccurrence) { }

        ///<summary>
        /// Check if ZENVAFEN_DoseAdministered is valid
        ///</summary>
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            NACRS_EditMethodsBase NACRS = NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            if (NACRS == null)
            {
                return;
            }
            NACRS.ZENVAFEN_DoseAdministered_Check(messages, occurrenceNumber, Module.Fields["FK32629"].FieldEdits());
        }
    }
    /// <summary>
    /// ECCM0004 checks FK32633, which is also in the regimen edit's tracking list.
    /// </summary>
    public class NACRS_ZENVAFEN_LineOfTherapy_Edit : cEdit
    {
        public NACRS_ZENVAFEN_LineOfTherapy_Edit(IModule module, bool externalOccurrence) : base(module, "ECCM0004", externalOccurrence) { }

        ///<summary>
        /// Check if ZENVAFEN_LineOfTherapy is valid
        ///</summary>
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            NACRS_EditMethodsBase NACRS = NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            if (NACRS == null)
            {
                return;
            }
            NACRS.ZENVAFEN_LineOfTherapy_Check(messages, occurrenceNumber, Module.Fields["FK32633"].FieldEdits());
        }
    }
    /// <summary>
    /// Edit code ECCM0005, checking the course of radiation treatment, FK32642.
    /// </summary>
    public class NACRS_ZENVAFEN_CourseOfRadiationTreatment_Edit : cEdit
    {
        public NACRS_ZENVAFEN_CourseOfRadiationTreatment_Edit(IModule module, bool externalOccurrence) : base(module, "ECCM0005", externalOccurrence) { }

        ///<summary>
        /// Check if ZENVAFEN_CourseOfRadiationTreatment is valid
        ///</summary>
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            NACRS_EditMethodsBase NACRS = NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            if (NACRS == null)
            {
                return;
            }
            // Only the fixed entry FieldEdit(1) of FK32642 is passed, so the outcome is the same
            // for every occurrenceNumber this edit is called with.
            NACRS.ZENVAFEN_CourseOfRadiationTreatment_Check(messages, Module.Fields["FK32642"].FieldEdit(1));
        }
    }
    public class NACRS_ZENVAFEN_DosePerFraction_Edit : cEdit
    {
        public NACRS_ZENVAFEN_DosePerFraction_Edit(IModule module, bool externalOccurrence) : base(module, "ECCM0006", externalOccurrence) { }

        ///<summary>
        /// Check if ZENVAFEN_DosePerFraction is valid
        ///</summary>
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            NACRS_EditMethodsBase NACRS = NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            if (NACRS == null)
            {
                return;
            }
            // As with ECCM0005, FK32646 is read at entry 1 and occurrenceNumber is not passed on.
            NACRS.ZENVAFEN_DosePerFraction_Check(messages, Module.Fields["FK32646"].FieldEdit(1));
        }
    }

    public class NACRS_ZENVAFEN_DecisionToTreatDate_Edit : cEdit
    {
        public NACRS_ZENVAFEN_DecisionToTreatDate_Edit(IModule module, bool externalOccurrence) : base(module, "ECCM0007", externalOccurrence) { }

        ///<summary>
        /// Check if ZENVAFEN_DecisionToTreatDate
        ///</summary>
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            NACRS_EditMethodsBase NACRS = NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            if (NACRS == null)
            {
                return;
            }
            // The decision-to-treat date FK32648 is passed first and FK32602 second; the
            // ready-to-treat edit uses the same second field.
            NACRS.ZENVAFEN_DecisionToTreatDate_Check(messages, Module.Fields["FK32648"].FieldEdit(1), Module.Fields["FK32602"].FieldEdit(1));
        }
    }
    public class NACRS_ZENVAFEN_ReadyToTreatDate_Edit : cEdit
    {
        public NACRS_ZENVAFEN_ReadyToTreatDate_Edit(IModule module, bool externalOccurrence) : base(module, "ECCM0008", externalOccurrence) { }

        ///<summary>
        /// Check if ZENVAFEN_ReadyToTreatDate
        ///</summary>
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            NACRS_EditMethodsBase NACRS = NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            if (NACRS == null)
            {
                return;
            }
            // Follows ECCM0007 but with FK32649 in place of FK32648.
            NACRS.ZENVAFEN_ReadyToTreatDate_Check(messages, Module.Fields["FK32649"].FieldEdit(1), Module.Fields["FK32602"].FieldEdit(1));
        }
    }
    public class NACRS_ZENVAFEN_RTProtocol_Edit : cEdit
    {
        public NACRS_ZENVAFEN_RTProtocol_Edit(IModule module, bool externalOccurrence) : base(module, "ECCM0009", externalOccurrence) { }

        ///<summary>
        /// Check if the ZENVAFEN_RTProtocol is blank
        ///</summary>
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            NACRS_EditMethodsBase NACRS = NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            if (NACRS == null)
            {
                return;
            }
            // The blank checks ECCM0009 to ECCM0011 share one argument order: the target field
            // first, then FK32602, then FK32606, all taken at entry 1.
            NACRS.ZENVAFEN_RTProtocol_CheckBlank(messages, Module.Fields["FK32652"].FieldEdit(1), Module.Fields["FK32602"].FieldEdit(1), Module.Fields["FK32606"].FieldEdit(1));
        }
    }
    public class NACRS_ZENVAFEN_NHPIP_Edit : cEdit
    {
        public NACRS_ZENVAFEN_NHPIP_Edit(IModule module, bool externalOccurrence) : base(module, "ECCM0010", externalOccurrence) { }

        ///<summary>
        /// Check if the ZENVAFEN_NHPIP is blank
        ///</summary>
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            NACRS_EditMethodsBase NACRS = NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            if (NACRS == null)
            {
                return;
            }
            // ECCM0010 targets FK32644 with the same two context fields as ECCM0009.
            NACRS.ZENVAFEN_NHPIP_CheckBlank(messages, Module.Fields["FK32644"].FieldEdit(1), Module.Fields["FK32602"].FieldEdit(1), Module.Fields["FK32606"].FieldEdit(1));
        }
    }
    public class NACRS_ZENVAFEN_IntentRadiationTreatment_Edit : cEdit
    {
        public NACRS_ZENVAFEN_IntentRadiationTreatment_Edit(IModule module, bool externalOccurrence) : base(module, "ECCM0011", externalOccurrence) { }
        /// <summary>
        /// ECCM0011 targets FK32647 and uses the same three-argument blank check as the two edits
        /// above.
        /// </summary>
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            NACRS_EditMethodsBase NACRS = NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            if (NACRS == null)
            {
                return;
            }
            NACRS.ZENVAFEN_IntentRadiationTreatment_CheckBlank(messages, Module.Fields["FK32647"].FieldEdit(1), Module.Fields["FK32602"].FieldEdit(1), Module.Fields["FK32606"].FieldEdit(1));
        }
    }
    public class NACRS_ZENVAFEN_Regimen_CheckBlank_Edit : cEdit
    {
        public NACRS_ZENVAFEN_Regimen_CheckBlank_Edit(IModule module, bool externalOccurrence) : base(module, "ECCM0012", externalOccurrence) { }
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            NACRS_EditMethodsBase NACRS = NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            // Gathers the occurrence collections of ten dependent fields into an untyped list, in
            // ascending key order, for the regimen check to weigh against FK32624.
            List<Object> trackingFields = new List<Object>();
            trackingFields.Add(Module.Fields["FK32625"].FieldEdits());
            trackingFields.Add(Module.Fields["FK32626"].FieldEdits());
            trackingFields.Add(Module.Fields["FK32627"].FieldEdits());
            trackingFields.Add(Module.Fields["FK32628"].FieldEdits());
            trackingFields.Add(Module.Fields["FK32629"].FieldEdits());
            trackingFields.Add(Module.Fields["FK32630"].FieldEdits());
            trackingFields.Add(Module.Fields["FK32631"].FieldEdits());
            trackingFields.Add(Module.Fields["FK32632"].FieldEdits());
            trackingFields.Add(Module.Fields["FK32633"].FieldEdits());
            trackingFields.Add(Module.Fields["FK32635"].FieldEdits());
            // The Fields lookups above run before this null test, so they are read even for years
            // without a method set.
            if (NACRS == null) { return; }
            // FK32624 is the field checked for blank; because trackingFields is a List<Object>,
            // the check receives each collection typed as object.
            NACRS.ZENVAFEN_Regimen_CheckBlank(messages, occurrenceNumber, trackingFields, Module.Fields["FK32624"].FieldEdits());
        }
    }
    public class NACRS_ZENVAFEN_DrugCode_CheckBlank_Edit : cEdit
    {
        public NACRS_ZENVAFEN_DrugCode_CheckBlank_Edit(IModule module, bool externalOccurrence) : base(module, "ECCM0013", externalOccurrence) { }
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            NACRS_EditMethodsBase NACRS = NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            if (NACRS == null)
            {
                return;
            }
            // Arguments run FK32624, FK32626, FK32625; ECCM0014 passes the last two the other way
            // round, so parameter positions differ between the two check methods.
            NACRS.ZENVAFEN_DrugCode_CheckBlank(messages, occurrenceNumber, Module.Fields["FK32624"].FieldEdits(), Module.Fields["FK32626"].FieldEdits(), Module.Fields["FK32625"].FieldEdits());
        }
    }
    public class NACRS_ZENVAFEN_DIN_CheckBlank_Edit : cEdit
    {
        public NACRS_ZENVAFEN_DIN_CheckBlank_Edit(IModule module, bool externalOccurrence) : base(module, "ECCM0014", externalOccurrence) { }
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            NACRS_EditMethodsBase NACRS = NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            if (NACRS == null)
            {
                return;
            }
            // Arguments run FK32624, FK32625, FK32626, which is the reverse of ECCM0013 for the
            // second and third fields.
            NACRS.ZENVAFEN_DIN_CheckBlank(messages, occurrenceNumber, Module.Fields["FK32624"].FieldEdits(), Module.Fields["FK32625"].FieldEdits(), Module.Fields["FK32626"].FieldEdits());
        }
    }
    public class NACRS_ZENVAFEN_DrugOriginFlag_CheckBlank_Edit : cEdit
    {
        public NACRS_ZENVAFEN_DrugOriginFlag_CheckBlank_Edit(IModule module, bool externalOccurrence) : base(module, "ECCM0015", externalOccurrence) { }
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            NACRS_EditMethodsBase NACRS = NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            if (NACRS == null)
            {
                return;
            }
            // ECCM0015 pairs FK32625 with FK32627 and is the only drug edit here that does not
            // pass FK32624.
            NACRS.ZENVAFEN_DrugOriginFlag_CheckBlank(messages, occurrenceNumber, Module.Fields["FK32625"].FieldEdits(), Module.Fields["FK32627"].FieldEdits());
        }
    }
    public class NACRS_ZENVAFEN_CMIRSeverity_CheckBlank_Edit : cEdit
    {
        public NACRS_ZENVAFEN_CMIRSeverity_CheckBlank_Edit(IModule module, bool externalOccurrence) : base(module, "ECCM0016", externalOccurrence) { }
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            NACRS_EditMethodsBase NACRS = NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            if (NACRS == null)
            {
                return;
            }
            // ECCM0016 pairs the reference field FK32624 with FK32635, which is also last in the
            // regimen tracking list.
            NACRS.ZENVAFEN_CMIRSeverity_CheckBlank(messages, occurrenceNumber, Module.Fields["FK32624"].FieldEdits(), Module.Fields["FK32635"].FieldEdits());
        }
    }
    #endregion
}
