/*
 * Each diagnosis, cancer-staging and intervention edit is wrapped in its own cEdit subclass, whose
 * constructor passes the module, the edit code and the externalOccurrence flag to the base class.
 * Validate reads the record's FiscalYear and asks DAD_EditMethodFactory for an implementation. It
 * then calls the rule method with the messages sink, usually the occurrence number, and the
 * FieldEdits() or FieldEdit(1) of each field the rule needs. Because of the null-conditional call,
 * a fiscal year for which Create returns null skips the rule and adds no message. Several edits
 * replace the occurrence number with 0 when ExternalOccurrence is set.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Utility;

namespace LORLANIX.EditsRules
{
    #region 10 03 05
    /// <summary>
    /// First diagnosis-cluster edit, and the only one in the 10 03 group that reads FK11106 alone,
    /// without FK11104.
    /// </summary>
    public class DAD_DiagnosisCluster_10_03_05 : cEdit
    {
        /// <summary>
        /// The constructor only forwards the module, the code "10 03 05" and the flag to cEdit.
        /// Module and ExternalOccurrence, which Validate reads, are members of cEdit rather than of
        /// this class.
        /// </summary>
        public DAD_DiagnosisCluster_10_03_05(IModule module, bool externalOccurrence) : base(module, "10 03 05", externalOccurrence)
        {
        }

        /// <summary>
        /// The factory is consulted again on each call, using the FiscalYear read from the record
        /// at that moment. If a record's fiscal year changes between calls, the later call is
        /// checked by that year's implementation.
        /// </summary>
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // If Create returns null, the ?. operator ends the expression before the argument list
            // is evaluated. The Module.Fields lookups are then never made, and no message is
            // added.
            DAD_EditMethodFactory
                .Create(Module.ModuleElement.RecordElement.FiscalYear)?
                .DiagnosisCluster_10_03_05(messages, occurrenceNumber, Module.Fields["FK11106"].FieldEdits());
        }
    }
    #endregion

    #region 10 03 53
    /// <summary>
    /// Checks FK11106 together with FK11104. 10 03 52, 10 03 54 and 10 03 55 below take the same
    /// two fields in the same order and differ only in the factory method they call.
    /// </summary>
    public class DAD_DiagnosisCluster_10_03_53 : cEdit
    {
        public DAD_DiagnosisCluster_10_03_53(IModule module, bool externalOccurrence) : base(module, "10 03 53", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // The arguments are positional: FK11106's edits go first and FK11104's second.
            // Swapping them would hand each field to the other's parameter.
            DAD_EditMethodFactory
                .Create(Module.ModuleElement.RecordElement.FiscalYear)?
                .DiagnosisCluster_10_03_53(messages, occurrenceNumber, Module.Fields["FK11106"].FieldEdits(), Module.Fields["FK11104"].FieldEdits());
        }
    }
    #endregion

    #region 10 03 52
    /// <summary>
    /// Same inputs as 10 03 53. If the set of fields a cluster rule reads changes, each of these
    /// near-identical classes has to be edited on its own.
    /// </summary>
    public class DAD_DiagnosisCluster_10_03_52 : cEdit
    {
        public DAD_DiagnosisCluster_10_03_52(IModule module, bool externalOccurrence) : base(module, "10 03 52", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // Calls DiagnosisCluster_10_03_52 with the caller's occurrence number unchanged,
            // because this edit has no external-occurrence reset.
            DAD_EditMethodFactory
                .Create(Module.ModuleElement.RecordElement.FiscalYear)?
                .DiagnosisCluster_10_03_52(messages, occurrenceNumber, Module.Fields["FK11106"].FieldEdits(), Module.Fields["FK11104"].FieldEdits());
        }
    }
    #endregion

    #region 10 03 54
    /// <summary>
    /// Cluster edit 10 03 54, reading FK11106 then FK11104 like its neighbours.
    /// </summary>
    public class DAD_DiagnosisCluster_10_03_54 : cEdit
    {
        public DAD_DiagnosisCluster_10_03_54(IModule module, bool externalOccurrence) : base(module, "10 03 54", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // Forwards the occurrence number as received; only the target method name separates
            // this from 10 03 53.
            DAD_EditMethodFactory
                .Create(Module.ModuleElement.RecordElement.FiscalYear)?
                .DiagnosisCluster_10_03_54(messages, occurrenceNumber, Module.Fields["FK11106"].FieldEdits(), Module.Fields["FK11104"].FieldEdits());
        }
    }
    #endregion

    #region 10 03 55
    /// <summary>
    /// Last of the cluster edits, again pairing FK11106 with FK11104.
    /// </summary>
    public class DAD_DiagnosisCluster_10_03_55 : cEdit
    {
        public DAD_DiagnosisCluster_10_03_55(IModule module, bool externalOccurrence) : base(module, "10 03 55", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            DAD_EditMethodFactory
                .Create(Module.ModuleElement.RecordElement.FiscalYear)?
                .DiagnosisCluster_10_03_55(messages, occurrenceNumber, Module.Fields["FK11106"].FieldEdits(), Module.Fields["FK11104"].FieldEdits());
        }
    }
    #endregion

    #region 10 04 59a
    /// <summary>
    /// First of the diagnosis-type edits that pair FK11105 with FK10904 and reset the occurrence
    /// when run as an external occurrence.
    /// </summary>
    public class DAD_DiagnosisType_10_04_59_A : cEdit
    {
        public DAD_DiagnosisType_10_04_59_A(IModule module, bool externalOccurrence) : base(module, "10 04 59a", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // When the edit runs as an external occurrence, the caller's number is overwritten
            // before it is used. For example, Validate(3, messages) with ExternalOccurrence set
            // passes 0, not 3, to DiagnosisType_10_04_59_A.
            if(ExternalOccurrence) { occurrenceNumber = 0; }
            // The reset must come before this call, because occurrenceNumber is read while the
            // argument list is evaluated.
            DAD_EditMethodFactory
                .Create(Module.ModuleElement.RecordElement.FiscalYear)?
                .DiagnosisType_10_04_59_A(messages, occurrenceNumber, Module.Fields["FK11105"].FieldEdits(), Module.Fields["FK10904"].FieldEdits());
        }
    }
    #endregion

    #region 10 04 60a
    /// <summary>
    /// Reads the same two fields as 10 04 59a, FK11105 then FK10904, but its factory method takes
    /// no occurrence number.
    /// </summary>
    public class DAD_DiagnosisType_10_04_60_A : cEdit
    {
        public DAD_DiagnosisType_10_04_60_A(IModule module, bool externalOccurrence) : base(module, "10 04 60a", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            if(ExternalOccurrence) { occurrenceNumber = 0; }
            // Only messages and the two fields' edits are passed, so the result depends on those
            // edits and the fiscal year's implementation alone.
            DAD_EditMethodFactory
                .Create(Module.ModuleElement.RecordElement.FiscalYear)?
                .DiagnosisType_10_04_60_A(messages, Module.Fields["FK11105"].FieldEdits(), Module.Fields["FK10904"].FieldEdits());
        }
    }
    #endregion

    #region 10 04 52
    /// <summary>
    /// Compares FK11105 with FK11104. Unlike the 59 edits, it has no external-occurrence reset, so
    /// the occurrence number always reaches the rule as given.
    /// </summary>
    public class DAD_DiagnosisType_10_04_52 : cEdit
    {
        public DAD_DiagnosisType_10_04_52(IModule module, bool externalOccurrence) : base(module, "10 04 52", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            DAD_EditMethodFactory
                .Create(Module.ModuleElement.RecordElement.FiscalYear)?
                .DiagnosisType_10_04_52(messages, occurrenceNumber, Module.Fields["FK11105"].FieldEdits(), Module.Fields["FK11104"].FieldEdits());
        }
    }
    #endregion

    #region 10 04 59b
    /// <summary>
    /// Second of the 59 series, with the same inputs and reset as 10 04 59a.
    /// </summary>
    public class DAD_DiagnosisType_10_04_59_B : cEdit
    {
        public DAD_DiagnosisType_10_04_59_B(IModule module, bool externalOccurrence) : base(module, "10 04 59b", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // With ExternalOccurrence set, the rule receives 0 whatever number the caller
            // supplied.
            if(ExternalOccurrence) { occurrenceNumber = 0; }
            DAD_EditMethodFactory
                .Create(Module.ModuleElement.RecordElement.FiscalYear)?
                .DiagnosisType_10_04_59_B(messages, occurrenceNumber, Module.Fields["FK11105"].FieldEdits(), Module.Fields["FK10904"].FieldEdits());
        }
    }
    #endregion

    #region 10 04 60b
    /// <summary>
    /// Partner of 10 04 59b; its rule takes only the FK11105 and FK10904 edits.
    /// </summary>
    public class DAD_DiagnosisType_10_04_60_B : cEdit
    {
        public DAD_DiagnosisType_10_04_60_B(IModule module, bool externalOccurrence) : base(module, "10 04 60b", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            if(ExternalOccurrence) { occurrenceNumber = 0; }
            DAD_EditMethodFactory
                .Create(Module.ModuleElement.RecordElement.FiscalYear)?
                .DiagnosisType_10_04_60_B(messages, Module.Fields["FK11105"].FieldEdits(), Module.Fields["FK10904"].FieldEdits());
        }
    }
    #endregion

    #region 10 04 59c
    /// <summary>
    /// Third of the 59 series, again FK11105 with FK10904 and a reset to 0 for external
    /// occurrences.
    /// </summary>
    public class DAD_DiagnosisType_10_04_59_C : cEdit
    {
        public DAD_DiagnosisType_10_04_59_C(IModule module, bool externalOccurrence) : base(module, "10 04 59c", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            if(ExternalOccurrence) { occurrenceNumber = 0; }
            // Only the method called on the fiscal year's implementation differs from 10 04 59a
            // and 10 04 59b.
            DAD_EditMethodFactory
                .Create(Module.ModuleElement.RecordElement.FiscalYear)?
                .DiagnosisType_10_04_59_C(messages, occurrenceNumber, Module.Fields["FK11105"].FieldEdits(), Module.Fields["FK10904"].FieldEdits());
        }
    }
    #endregion

    #region 10 04 60c
    /// <summary>
    /// Partner of 10 04 59c; like 60a and 60b, its rule method takes no occurrence number.
    /// </summary>
    public class DAD_DiagnosisType_10_04_60_C : cEdit
    {
        public DAD_DiagnosisType_10_04_60_C(IModule module, bool externalOccurrence) : base(module, "10 04 60c", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            if(ExternalOccurrence) { occurrenceNumber = 0; }
            DAD_EditMethodFactory
                .Create(Module.ModuleElement.RecordElement.FiscalYear)?
                .DiagnosisType_10_04_60_C(messages, Module.Fields["FK11105"].FieldEdits(), Module.Fields["FK10904"].FieldEdits());
        }
    }
    #endregion

    #region 10 04 53a
    /// <summary>
    /// The only edit in this file that reads three diagnosis fields: FK11105, FK11103 and FK11104,
    /// passed in that order.
    /// </summary>
    public class DAD_DiagnosisType_10_04_53_A : cEdit
    {
        public DAD_DiagnosisType_10_04_53_A(IModule module, bool externalOccurrence) : base(module, "10 04 53a", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            DAD_EditMethodFactory
                .Create(Module.ModuleElement.RecordElement.FiscalYear)?
                .DiagnosisType_10_04_53_A(messages, occurrenceNumber, Module.Fields["FK11105"].FieldEdits(), Module.Fields["FK11103"].FieldEdits(), Module.Fields["FK11104"].FieldEdits());
        }
    }
    #endregion

    #region 10 04
    /// <summary>
    /// Passes FieldEdit(1) of two fields and no occurrence number, so the occurrence it is
    /// validated for does not change what it checks.
    /// </summary>
    public class DAD_DiagnosisType_10_04 : cEdit
    {
        public DAD_DiagnosisType_10_04(IModule module, bool externalOccurrence) : base(module, "10 04", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // FK11104 is passed before FK11105 here, the reverse of the other 10 04 edits in this
            // file, and this must match the rule's parameter order.
            DAD_EditMethodFactory
                .Create(Module.ModuleElement.RecordElement.FiscalYear)?
                .DiagnosisType_10_04(messages, Module.Fields["FK11104"].FieldEdit(1), Module.Fields["FK11105"].FieldEdit(1));
        }
    }
    #endregion

    #region 10 04 05a
    /// <summary>
    /// Pairs all edits of FK11105 with all edits of FK11104. 10 04 05b below reads FK11105 alone.
    /// </summary>
    public class DAD_DiagnosisType_10_04_05_A : cEdit
    {
        public DAD_DiagnosisType_10_04_05_A(IModule module, bool externalOccurrence) : base(module, "10 04 05a", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            DAD_EditMethodFactory
                .Create(Module.ModuleElement.RecordElement.FiscalYear)?
                .DiagnosisType_10_04_05_A(messages, occurrenceNumber, Module.Fields["FK11105"].FieldEdits(), Module.Fields["FK11104"].FieldEdits());
        }
    }
    #endregion

    #region 10 04 05b
    /// <summary>
    /// Single-field check on FK11105 for the given occurrence.
    /// </summary>
    public class DAD_DiagnosisType_10_04_05_B : cEdit
    {
        public DAD_DiagnosisType_10_04_05_B(IModule module, bool externalOccurrence) : base(module, "10 04 05b", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            DAD_EditMethodFactory
                .Create(Module.ModuleElement.RecordElement.FiscalYear)?
                .DiagnosisType_10_04_05_B(messages, occurrenceNumber, Module.Fields["FK11105"].FieldEdits());
        }
    }
    #endregion

    #region 10 04 61
    /// <summary>
    /// Reads FK11105 and FK11104 and passes the occurrence number as received.
    /// </summary>
    public class DAD_DiagnosisType_10_04_61 : cEdit
    {
        public DAD_DiagnosisType_10_04_61(IModule module, bool externalOccurrence) : base(module, "10 04 61", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            DAD_EditMethodFactory
                .Create(Module.ModuleElement.RecordElement.FiscalYear)?
                .DiagnosisType_10_04_61(messages, occurrenceNumber, Module.Fields["FK11105"].FieldEdits(), Module.Fields["FK11104"].FieldEdits());
        }
    }
    #endregion

    #region 10 04 62
    /// <summary>
    /// Like 10 04 05b, it passes only FK11105's edits with the occurrence number.
    /// </summary>
    public class DAD_DiagnosisType_10_04_62 : cEdit
    {
        public DAD_DiagnosisType_10_04_62(IModule module, bool externalOccurrence) : base(module, "10 04 62", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            DAD_EditMethodFactory
                .Create(Module.ModuleElement.RecordElement.FiscalYear)?
                .DiagnosisType_10_04_62(messages, occurrenceNumber, Module.Fields["FK11105"].FieldEdits());
        }
    }
    #endregion

    #region 10 04 05c
    /// <summary>
    /// Mixes two kinds of input: all edits of FK11105, plus FieldEdit(1) of FK10305.
    /// </summary>
    public class DAD_DiagnosisType_10_04_05_C : cEdit
    {
        public DAD_DiagnosisType_10_04_05_C(IModule module, bool externalOccurrence) : base(module, "10 04 05c", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // The zero reset applies only when ExternalOccurrence is set; otherwise the caller's
            // occurrence number is forwarded.
            if(ExternalOccurrence) { occurrenceNumber = 0; }
            DAD_EditMethodFactory
                .Create(Module.ModuleElement.RecordElement.FiscalYear)?
                .DiagnosisType_10_04_05_C(messages, occurrenceNumber, Module.Fields["FK11105"].FieldEdits(), Module.Fields["FK10305"].FieldEdit(1));
        }
    }
    #endregion

    #region 10 02 59
    /// <summary>
    /// The code given to cEdit is "10 02 59T", while the region label and class name read 10 02 59.
    /// </summary>
    public class DAD_DiagnosisType_10_02_59 : cEdit
    {
        public DAD_DiagnosisType_10_02_59(IModule module, bool externalOccurrence) : base(module, "10 02 59T", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            if(ExternalOccurrence) { occurrenceNumber = 0; }
            // Three inputs in fixed order: all edits of FK11105, then FieldEdit(1) of FK11104,
            // then FieldEdit(1) of FK10305.
            DAD_EditMethodFactory
                .Create(Module.ModuleElement.RecordElement.FiscalYear)?
                .DiagnosisType_10_02_59(messages, occurrenceNumber, Module.Fields["FK11105"].FieldEdits(), Module.Fields["FK11104"].FieldEdit(1), Module.Fields["FK10305"].FieldEdit(1));
        }
    }
    #endregion

    #region 10 04 05d
    /// <summary>
    /// Same inputs as 10 04 05c (FK11105 edits and FK10305's FieldEdit(1)) with the same
    /// external-occurrence reset.
    /// </summary>
    public class DAD_DiagnosisType_10_04_05_D : cEdit
    {
        public DAD_DiagnosisType_10_04_05_D(IModule module, bool externalOccurrence) : base(module, "10 04 05d", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            if(ExternalOccurrence) { occurrenceNumber = 0; }
            DAD_EditMethodFactory
                .Create(Module.ModuleElement.RecordElement.FiscalYear)?
                .DiagnosisType_10_04_05_D(messages, occurrenceNumber, Module.Fields["FK11105"].FieldEdits(), Module.Fields["FK10305"].FieldEdit(1));
        }
    }
    #endregion


    #region 10 04 51a
    /// <summary>
    /// Start of the 10 04 51a–f series. All six read FK11105 then FK11104, pass the occurrence
    /// number unchanged, and differ only in the method they call.
    /// </summary>
    public class DAD_DiagnosisType_10_04_51_A : cEdit
    {
        public DAD_DiagnosisType_10_04_51_A(IModule module, bool externalOccurrence) : base(module, "10 04 51a", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            DAD_EditMethodFactory
                .Create(Module.ModuleElement.RecordElement.FiscalYear)?
                .DiagnosisType_10_04_51_A(messages, occurrenceNumber, Module.Fields["FK11105"].FieldEdits(), Module.Fields["FK11104"].FieldEdits());
        }
    }
    #endregion

    #region 10 04 51b
    /// <summary>
    /// Second of the 51 series.
    /// </summary>
    public class DAD_DiagnosisType_10_04_51_B : cEdit
    {
        public DAD_DiagnosisType_10_04_51_B(IModule module, bool externalOccurrence) : base(module, "10 04 51b", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            DAD_EditMethodFactory
                .Create(Module.ModuleElement.RecordElement.FiscalYear)?
                .DiagnosisType_10_04_51_B(messages, occurrenceNumber, Module.Fields["FK11105"].FieldEdits(), Module.Fields["FK11104"].FieldEdits());
        }
    }
    #endregion

    #region 10 04 51c
    /// <summary>
    /// Third of the 51 series.
    /// </summary>
    public class DAD_DiagnosisType_10_04_51_C : cEdit
    {
        public DAD_DiagnosisType_10_04_51_C(IModule module, bool externalOccurrence) : base(module, "10 04 51c", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            DAD_EditMethodFactory
                .Create(Module.ModuleElement.RecordElement.FiscalYear)?
                .DiagnosisType_10_04_51_C(messages, occurrenceNumber, Module.Fields["FK11105"].FieldEdits(), Module.Fields["FK11104"].FieldEdits());
        }
    }
    #endregion

    #region 10 04 51d
    /// <summary>
    /// Fourth of the 51 series.
    /// </summary>
    public class DAD_DiagnosisType_10_04_51_D : cEdit
    {
        public DAD_DiagnosisType_10_04_51_D(IModule module, bool externalOccurrence) : base(module, "10 04 51d", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            DAD_EditMethodFactory
                .Create(Module.ModuleElement.RecordElement.FiscalYear)?
                .DiagnosisType_10_04_51_D(messages, occurrenceNumber, Module.Fields["FK11105"].FieldEdits(), Module.Fields["FK11104"].FieldEdits());
        }
    }
    #endregion

    #region 10 04 51e
    /// <summary>
    /// Fifth of the 51 series.
    /// </summary>
    public class DAD_DiagnosisType_10_04_51_E : cEdit
    {
        public DAD_DiagnosisType_10_04_51_E(IModule module, bool externalOccurrence) : base(module, "10 04 51e", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            DAD_EditMethodFactory
                .Create(Module.ModuleElement.RecordElement.FiscalYear)?
                .DiagnosisType_10_04_51_E(messages, occurrenceNumber, Module.Fields["FK11105"].FieldEdits(), Module.Fields["FK11104"].FieldEdits());
        }
    }
    #endregion

    #region 10 04 51f
    /// <summary>
    /// Last of the 51 series.
    /// </summary>
    public class DAD_DiagnosisType_10_04_51_F : cEdit
    {
        public DAD_DiagnosisType_10_04_51_F(IModule module, bool externalOccurrence) : base(module, "10 04 51f", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            DAD_EditMethodFactory
                .Create(Module.ModuleElement.RecordElement.FiscalYear)?
                .DiagnosisType_10_04_51_F(messages, occurrenceNumber, Module.Fields["FK11105"].FieldEdits(), Module.Fields["FK11104"].FieldEdits());
        }
    }
    #endregion

    #region 10 04 53b
    /// <summary>
    /// Reads only FK11105 and FK11104, where 10 04 53a above also passes FK11103 between them.
    /// </summary>
    public class DAD_DiagnosisType_10_04_53_B : cEdit
    {
        public DAD_DiagnosisType_10_04_53_B(IModule module, bool externalOccurrence) : base(module, "10 04 53b", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            DAD_EditMethodFactory
                .Create(Module.ModuleElement.RecordElement.FiscalYear)?
                .DiagnosisType_10_04_53_B(messages, occurrenceNumber, Module.Fields["FK11105"].FieldEdits(), Module.Fields["FK11104"].FieldEdits());
        }
    }
    #endregion

    #region 10 05 05
    /// <summary>
    /// First of seven cancer-staging edits, 10 05 05 through 10 11 05. Each passes only
    /// FieldEdit(1) of one field, FK11202 through FK11208 in turn, and no occurrence number.
    /// </summary>
    public class DAD_CancerStagingClinicalTumour_10_05_05 : cEdit
    {
        public DAD_CancerStagingClinicalTumour_10_05_05(IModule module, bool externalOccurrence) : base(module, "10 05 05", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // The occurrenceNumber parameter is not used, so every occurrence of this edit calls
            // the rule with the same field value.
            DAD_EditMethodFactory
                .Create(Module.ModuleElement.RecordElement.FiscalYear)?
                .CancerStagingClinicalTumour_10_05_05(messages, Module.Fields["FK11202"].FieldEdit(1));
        }
    }
    #endregion

    #region 10 06 05
    /// <summary>
    /// Clinical node staging reads FK11203.
    /// </summary>
    public class DAD_CancerStagingClinicalNode_10_06_05 : cEdit
    {
        public DAD_CancerStagingClinicalNode_10_06_05(IModule module, bool externalOccurrence) : base(module, "10 06 05", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            DAD_EditMethodFactory
                .Create(Module.ModuleElement.RecordElement.FiscalYear)?
                .CancerStagingClinicalNode_10_06_05(messages, Module.Fields["FK11203"].FieldEdit(1));
        }
    }
    #endregion

    #region 10 07 06
    /// <summary>
    /// Clinical metastasis staging reads FK11204.
    /// </summary>
    public class DAD_CancerStagingClinicalMetastasis_10_07_06 : cEdit
    {
        public DAD_CancerStagingClinicalMetastasis_10_07_06(IModule module, bool externalOccurrence) : base(module, "10 07 06", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            DAD_EditMethodFactory
                .Create(Module.ModuleElement.RecordElement.FiscalYear)?
                .CancerStagingClinicalMetastasis_10_07_06(messages, Module.Fields["FK11204"].FieldEdit(1));
        }
    }
    #endregion

    #region 10 08 05
    /// <summary>
    /// Pathological tumour staging reads FK11205.
    /// </summary>
    public class DAD_CancerStagingPathologicalTumour_10_08_05 : cEdit
    {
        public DAD_CancerStagingPathologicalTumour_10_08_05(IModule module, bool externalOccurrence) : base(module, "10 08 05", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            DAD_EditMethodFactory
                .Create(Module.ModuleElement.RecordElement.FiscalYear)?
                .CancerStagingPathologicalTumour_10_08_05(messages, Module.Fields["FK11205"].FieldEdit(1));
        }
    }
    #endregion

    #region 10 09 05
    /// <summary>
    /// Pathological node staging reads FK11206.
    /// </summary>
    public class DAD_CancerStagingPathologicalNode_10_09_05 : cEdit
    {
        public DAD_CancerStagingPathologicalNode_10_09_05(IModule module, bool externalOccurrence) : base(module, "10 09 05", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            DAD_EditMethodFactory
                .Create(Module.ModuleElement.RecordElement.FiscalYear)?
                .CancerStagingPathologicalNode_10_09_05(messages, Module.Fields["FK11206"].FieldEdit(1));
        }
    }
    #endregion

    #region 10 10 06
    /// <summary>
    /// Pathological metastasis staging reads FK11207.
    /// </summary>
    public class DAD_CancerStagingPathologicalMetastasis_10_10_06 : cEdit
    {
        public DAD_CancerStagingPathologicalMetastasis_10_10_06(IModule module, bool externalOccurrence) : base(module, "10 10 06", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            DAD_EditMethodFactory
                .Create(Module.ModuleElement.RecordElement.FiscalYear)?
                .CancerStagingPathologicalMetastasis_10_10_06(messages, Module.Fields["FK11207"].FieldEdit(1));
        }
    }
    #endregion

    #region 10 11 05
    /// <summary>
    /// Summary stage reads FK11208, the last of the seven staging fields.
    /// </summary>
    public class DAD_CancerStagingSummaryStage_10_11_05 : cEdit
    {
        public DAD_CancerStagingSummaryStage_10_11_05(IModule module, bool externalOccurrence) : base(module, "10 11 05", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            DAD_EditMethodFactory
                .Create(Module.ModuleElement.RecordElement.FiscalYear)?
                .CancerStagingSummaryStage_10_11_05(messages, Module.Fields["FK11208"].FieldEdit(1));
        }
    }
    #endregion

    #region 11 00 51
    public class DAD_InterventionLine_11_00_51 : cEdit
    {
        public DAD_InterventionLine_11_00_51(IModule module, bool externalOccurrence) : base(module, "11 00 51", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
        }
    }
    #endregion

    #region 11 00 53
    /// <summary>
    /// Besides all edits of FK11309, this edit passes a record-level setting: the DAD submission
    /// date, read through RecordElement's indexer with eRecordSettingKey.DADSubmissionDate.
    /// </summary>
    public class DAD_InterventionCode_11_00_53 : cEdit
    {
        public DAD_InterventionCode_11_00_53(IModule module, bool externalOccurrence) : base(module, "11 00 53", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            if(ExternalOccurrence) { occurrenceNumber = 0; }
            // The submission date comes from RecordElement rather than Module.Fields, so every
            // occurrence validated for the same record gets the same value.
            DAD_EditMethodFactory
                .Create(Module.ModuleElement.RecordElement.FiscalYear)?
                .InterventionCode_11_00_53(messages, Module.ModuleElement.RecordElement[eRecordSettingKey.DADSubmissionDate], Module.Fields["FK11309"].FieldEdits());
        }
    }
    #endregion
}
