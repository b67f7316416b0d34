using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.EditsRules
{
    #region M04
    /// <summary>
    /// Transfer From Item 60: If Item 6 = C, then value may not be 00 to 05 or 06 to 09; if Item 28 = H, then value must be 06 to 09(CAEPR=18)
    /// </summary>
    public class MADE_SDS_TransferFrom_M04_60_C : cEdit
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="module"></param>
        /// <param name="externalOccurrence"></param>
        public MADE_SDS_TransferFrom_M04_60_C(IModule module, bool externalOccurrence)
            : base(module, "M04 60C", externalOccurrence)
        {
        }

        /// <summary>
        /// Validate method 
        /// </summary>
        /// <param name="occurrenceNumber"></param>
        /// <param name="messages"></param>
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // Create returns a rule set chosen by fiscal year. The null-conditional call means
            // that when no rule set exists for the year, the check adds no message and the record
            // passes. The checked field is read with FieldEdit(), and the other-section field with
            // FieldEdit(1).
            MADE_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.TransferFrom_M04_60_C(messages, Module.Fields["FK20606"].FieldEdit(), Module.Fields["FK20304"].FieldEdit(1));
        }
    }

    /// <summary>
    /// Transfer From Item 60: If Item 6 = D, then value may not be 00 to 05 or 06 to 09; if Item 28 = H, then value must be 06 to 09
    /// </summary>
    public class MADE_SDS_TransferFrom_M04_60_D : cEdit
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="module"></param>
        /// <param name="externalOccurrence"></param>
        public MADE_SDS_TransferFrom_M04_60_D(IModule module, bool externalOccurrence)
            : base(module, "M04 60D", externalOccurrence)
        {
        }

        /// <summary>
        /// Validate method 
        /// </summary>
        /// <param name="occurrenceNumber"></param>
        /// <param name="messages"></param>
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // The fields match the C check. Only the rule-set method differs, so the per-letter
            // logic lives in the rule set, not here.
            MADE_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.TransferFrom_M04_60_D(messages, Module.Fields["FK20606"].FieldEdit(), Module.Fields["FK20304"].FieldEdit(1));
        }
    }
    /// <summary>
    /// Transfer From Item 60: If Item 6 = E, then value may not be 00 to 05 or 06 to 09; if Item 28 = H, then value must be 06 to 09 [CAEPR-18]
    /// </summary>
    public class MADE_SDS_TransferFrom_M04_60_E : cEdit
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="module"></param>
        /// <param name="externalOccurrence"></param>
        public MADE_SDS_TransferFrom_M04_60_E(IModule module, bool externalOccurrence)
            : base(module, "M04 60E", externalOccurrence)
        {
        }

        /// <summary>
        /// Validate method
        /// </summary>
        /// <param name="occurrenceNumber"></param>
        /// <param name="messages"></param>
        public override void Validate(int occurrenceNumber, IMessages messages)
        { 
            // The E variant uses the same FK20606 and FK20304 pair. A year without a rule set
            // skips the check silently.
            MADE_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.TransferFrom_M04_60_E(messages, Module.Fields["FK20606"].FieldEdit(), Module.Fields["FK20304"].FieldEdit(1));
        }

    }
    
    /// <summary>
    /// Transfer From Item 60: If Item 6 = F, then value may not be 00 to 05 or 06 to 09; if Item 28 = H, then value must be 06 to 09
    /// </summary>
    public class MADE_SDS_TransferFrom_M04_60_F : cEdit
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="module"></param>
        /// <param name="externalOccurrence"></param>
        public MADE_SDS_TransferFrom_M04_60_F(IModule module, bool externalOccurrence)
            : base(module, "M04 60F", externalOccurrence)
        {
        }

        /// <summary>
        /// Validate method
        /// </summary>
        /// <param name="occurrenceNumber"></param>
        /// <param name="messages"></param>
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // The F variant uses the same field pair as the other transfer-from checks.
            MADE_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.TransferFrom_M04_60_F(messages,Module.Fields["FK20606"].FieldEdit(), Module.Fields["FK20304"].FieldEdit(1));
        }
    }

    /// <summary>
    /// Transfer From Item 60: If Item 6 = G, then value may not be 00 to 05 or 06 to 09; if Item 28 = H, then value must be 06 to 09
    /// </summary>
    public class MADE_SDS_TransferFrom_M04_60_G : cEdit
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="module"></param>
        /// <param name="externalOccurrence"></param>
        public MADE_SDS_TransferFrom_M04_60_G(IModule module, bool externalOccurrence)
            : base(module, "M04 60G", externalOccurrence)
        {
        }

        /// <summary>
        /// Validate method.
        /// </summary>
        /// <param name="occurrenceNumber"></param>
        /// <param name="messages"></param>
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // The G variant uses the same field pair. Messages are added only through the passed
            // collection.
            MADE_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.TransferFrom_M04_60_G(messages, Module.Fields["FK20606"].FieldEdit(), Module.Fields["FK20304"].FieldEdit(1));
        }
    }

    /// <summary>
    /// Transfer From Item 60: If Item 6 = H, then value may not be 00 to 05 or 06 to 09;
    /// </summary>
    public class MADE_SDS_TransferFrom_M04_60_H : cEdit
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="module"></param>
        /// <param name="externalOccurrence"></param>
        public MADE_SDS_TransferFrom_M04_60_H(IModule module, bool externalOccurrence)
            : base(module, "M04 60H", externalOccurrence)
        {
        }

        /// <summary>
        /// Validate method
        /// </summary>
        /// <param name="occurrenceNumber"></param>
        /// <param name="messages"></param>
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // The H summary has no Item 28 clause, yet the same second field is still passed. The
            // rule set decides whether it uses it.
            MADE_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.TransferFrom_M04_60_H(messages, Module.Fields["FK20606"].FieldEdit(), Module.Fields["FK20304"].FieldEdit(1));
        }
    }

    /// <summary>
    /// Transfer From Item 60: If Item 6 = I, then value may not be 00 to 05 or 06 to 09; if Item 28 = H, then value must be 06 to 09
    /// </summary>
    public class MADE_SDS_TransferFrom_M04_60_I : cEdit
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="module"></param>
        /// <param name="externalOccurrence"></param>
        public MADE_SDS_TransferFrom_M04_60_I(IModule module, bool externalOccurrence)
            : base(module, "M04 60I", externalOccurrence)
        {
        }

        /// <summary>
        /// Validate method
        /// </summary>
        /// <param name="occurrenceNumber"></param>
        /// <param name="messages"></param>
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            MADE_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.TransferFrom_M04_60_I(messages, Module.Fields["FK20606"].FieldEdit(), Module.Fields["FK20304"].FieldEdit(1));
        }
    }

    #endregion

    #region M05
    /// <summary>
    /// Transfer To Item 60: If Item 7 = A, then value may not be 00 to 20 or 29; 
    /// </summary>
    public class MADE_SDS_TransferTo_M05_60_A : cEdit
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="module"></param>
        /// <param name="externalOccurrence"></param>
        public MADE_SDS_TransferTo_M05_60_A(IModule module, bool externalOccurrence)
            : base(module, "M05 60A", externalOccurrence)
        {
        }

        /// <summary>
        /// Validate method 
        /// </summary>
        /// <param name="occurrenceNumber"></param>
        /// <param name="messages"></param>
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // Transfer-to checks read FK20607 as the checked value, with FK20404 as the second
            // field.
            MADE_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.TransferTo_M05_60_A(messages, Module.Fields["FK20607"].FieldEdit(), Module.Fields["FK20404"].FieldEdit(1));
        }
    }

    /// <summary>
    /// Transfer To Item 60: If Item 7 = C, then value may not be 00 to 20 or 29;
    /// </summary>
    public class MADE_SDS_TransferTo_M05_60_C : cEdit
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="module"></param>
        /// <param name="externalOccurrence"></param>
        public MADE_SDS_TransferTo_M05_60_C(IModule module, bool externalOccurrence)
            : base(module, "M05 60C", externalOccurrence)
        {

        }

        /// <summary>
        /// Validate method
        /// </summary>
        /// <param name="occurrenceNumber"></param>
        /// <param name="messages"></param>
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // The C variant uses the same field pair as A. Only the rule-set method changes.
            MADE_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.TransferTo_M05_60_C(messages, Module.Fields["FK20607"].FieldEdit(), Module.Fields["FK20404"].FieldEdit(1));
        }
    }

    /// <summary>
    /// Transfer To Item 60: If Item 7 = D, then value may not be 00 to 20 or 29; 
    /// </summary>
    public class MADE_SDS_TransferTo_M05_60_D : cEdit
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="module"></param>
        /// <param name="externalOccurrence"></param>
        public MADE_SDS_TransferTo_M05_60_D(IModule module, bool externalOccurrence)
            : base(module, "M05 60D", externalOccurrence)
        {
        }

        /// <summary>
        /// Validate method
        /// </summary>
        /// <param name="occurrenceNumber"></param>
        /// <param name="messages"></param>
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // The D variant uses the same pair. A fiscal year with no rule set yields no message.
            MADE_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.TransferTo_M05_60_D(messages, Module.Fields["FK20607"].FieldEdit(), Module.Fields["FK20404"].FieldEdit(1));
        }
    }

    /// <summary>
    /// Transfer To Item 60: If Item 7 = E, then value may not be 00 to 20 or 29; 
    /// </summary>
    public class MADE_SDS_TransferTo_M05_60_E : cEdit
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="module"></param>
        /// <param name="externalOccurrence"></param>
        public MADE_SDS_TransferTo_M05_60_E(IModule module, bool externalOccurrence)
            : base(module, "M05 60E", externalOccurrence)
        {
        }

        /// <summary>
        /// Validate method
        /// </summary>
        /// <param name="occurrenceNumber"></param>
        /// <param name="messages"></param>
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // The E variant uses the same pair as the other transfer-to checks.
            MADE_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.TransferTo_M05_60_E(messages, Module.Fields["FK20607"].FieldEdit(), Module.Fields["FK20404"].FieldEdit(1));
        }
    }

    /// <summary>
    /// Transfer To Item 60: If Item 7 = F, then value may not be 00 to 20 or 29; 
    /// </summary>
    public class MADE_SDS_TransferTo_M05_60_F : cEdit
    {
        /// <summary>
        /// The constructor only registers the M05 60F edit code with the base class.
        /// </summary>
        public MADE_SDS_TransferTo_M05_60_F(IModule module, bool externalOccurrence)
            : base(module, "M05 60F", externalOccurrence)
        {
        }

        /// <summary>
        /// The rule itself lives in the fiscal-year rule set. This method only gathers fields.
        /// </summary>
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // The F variant uses the same FK20607 and FK20404 pair.
            MADE_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.TransferTo_M05_60_F(messages, Module.Fields["FK20607"].FieldEdit(), Module.Fields["FK20404"].FieldEdit(1));
        }
    }

    /// <summary>
    /// Transfer To Item 60: If Item 7 = G, then value may not be 00 to 20 or 29; 
    /// </summary>
    public class MADE_SDS_TransferTo_M05_60_G : cEdit
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="module"></param>
        /// <param name="externalOccurrence"></param>
        public MADE_SDS_TransferTo_M05_60_G(IModule module, bool externalOccurrence)
            : base(module, "M05 60G", externalOccurrence)
        {
        }

        /// <summary>
        /// Validate method
        /// </summary>
        /// <param name="occurrenceNumber"></param>
        /// <param name="messages"></param>
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // The G variant uses the same field pair.
            MADE_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.TransferTo_M05_60_G(messages, Module.Fields["FK20607"].FieldEdit(), Module.Fields["FK20404"].FieldEdit(1));
        }
    }

    /// <summary>
    /// Transfer To Item 60: If Item 7 = H, then value may not be 00 to 20 or 29; 
    /// </summary>
    public class MADE_SDS_TransferTo_M05_60_H : cEdit
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="module"></param>
        /// <param name="externalOccurrence"></param>
        public MADE_SDS_TransferTo_M05_60_H(IModule module, bool externalOccurrence)
            : base(module, "M05 60H", externalOccurrence)
        {
        }

        /// <summary>
        /// Validate method
        /// </summary>
        /// <param name="occurrenceNumber"></param>
        /// <param name="messages"></param>
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // This variant passes FK20405 as the second field, where its neighbours pass FK20404.
            MADE_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.TransferTo_M05_60_H(messages, Module.Fields["FK20607"].FieldEdit(), Module.Fields["FK20405"].FieldEdit(1));
        }

    }

    /// <summary>
    /// Transfer To Item 60: If Item 7 = I, then value may not be 00 to 20 or 29; 
    /// </summary>
    public class MADE_SDS_TransferTo_M05_60_I : cEdit
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="module"></param>
        /// <param name="externalOccurrence"></param>
        public MADE_SDS_TransferTo_M05_60_I(IModule module, bool externalOccurrence)
            : base(module, "M05 60I", externalOccurrence)
        {
        }

        /// <summary>
        /// Validate method
        /// </summary>
        /// <param name="occurrenceNumber"></param>
        /// <param name="messages"></param>
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            MADE_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.TransferTo_M05_60_I(messages, Module.Fields["FK20607"].FieldEdit(), Module.Fields["FK20404"].FieldEdit(1));
        }
    }

    /// <summary>
    /// Transfer To Item 60: If Item 7 = J, then value may not be 00 to 20 or 29; 
    /// </summary>
    public class MADE_SDS_TransferTo_M05_60_J : cEdit
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="module"></param>
        /// <param name="externalOccurrence"></param>
        public MADE_SDS_TransferTo_M05_60_J(IModule module, bool externalOccurrence)
            : base(module, "M05 60J", externalOccurrence)
        {
        }

        /// <summary>
        /// Validate method.
        /// </summary>
        /// <param name="occurrenceNumber"></param>
        /// <param name="messages"></param>
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // The J variant uses the FK20607 and FK20404 pair.
            MADE_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.TransferTo_M05_60_J(messages, Module.Fields["FK20607"].FieldEdit(), Module.Fields["FK20404"].FieldEdit(1));
        }
    }

    #endregion

    #region M04/M05
    /// <summary>
    /// Arrival Date (ER): If Item 6 = A, then value may not occur in Section 2, Items 36-49, and the date must be valid
    /// </summary>
    public class MADE_SDS_ArrivalDateER_M04_61_A : cEdit
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="module"></param>
        /// <param name="externalOccurrence"></param>
        public MADE_SDS_ArrivalDateER_M04_61_A(IModule module, bool externalOccurrence)
            : base(module, "M04 61A", externalOccurrence)
        {
        }

        /// <summary>
        /// Validate method  
        /// </summary>
        /// <param name="occurrenceNumber"></param>
        /// <param name="messages"></param>
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // Only the arrival date itself is passed. The date-validity part of the rule is judged
            // in the rule set.
            MADE_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ArrivalDateER_M04_61_A(messages, Module.Fields["FK20604"].FieldEdit());
        }
    }

    /// <summary>
    /// Arrival Date (ER): If Item 6 = BN, then value may not occur in Section 2, Items 36-49, unless DispositionCount is > 1, and the date must be valid
    /// </summary>
    public class MADE_SDS_ArrivalDateER_M04_61_B : cEdit
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="module"></param>
        /// <param name="externalOccurrence"></param>
        public MADE_SDS_ArrivalDateER_M04_61_B(IModule module, bool externalOccurrence)
            : base(module, "M04 61B", externalOccurrence)
        {
        }

        /// <summary>
        /// Validate method
        /// </summary>
        /// <param name="occurrenceNumber"></param>
        /// <param name="messages"></param>
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // The disposition count comes from the record's settings rather than a field. It lets
            // the rule accept an arrival date in the other section when the record holds more than
            // one disposition, as the summary's "unless DispositionCount is > 1" says.
            MADE_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ArrivalDateER_M04_61_B(messages, Module.Fields["FK20604"].FieldEdit(),
                            Module.Fields["FK20306"].FieldEdit(1), Module.ModuleElement.RecordElement[eRecordSettingKey.DispositionCount]);
        }
    }

    /// <summary>
    /// Arrival Date (ER): If Item 6 = C, then value may not occur in Section 2, Items 36-49, and the date must be valid
    /// </summary>
    public class MADE_SDS_ArrivalDateER_M04_61_C : cEdit
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="module"></param>
        /// <param name="externalOccurrence"></param>
        public MADE_SDS_ArrivalDateER_M04_61_C(IModule module, bool externalOccurrence)
            : base(module, "M04 61C", externalOccurrence)
        {

        }

        /// <summary>
        /// Validate method.
        /// </summary>
        /// <param name="occurrenceNumber"></param>
        /// <param name="messages"></param>
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // The C variant passes only the arrival date, like A.
            MADE_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ArrivalDateER_M04_61_C(messages, Module.Fields["FK20604"].FieldEdit());
        }
    }

    /// <summary>
    /// Arrival Date (ER): If Item 6 = D, then value may not occur in Section 2, Items 36-49, and the date must be valid
    /// </summary>
    public class MADE_SDS_ArrivalDateER_M04_61_D : cEdit
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="module"></param>
        /// <param name="externalOccurrence"></param>
        public MADE_SDS_ArrivalDateER_M04_61_D(IModule module, bool externalOccurrence)
            : base(module, "M04 61D", externalOccurrence)
        {
        }

        /// <summary>
        /// Validate method
        /// </summary>
        /// <param name="occurrenceNumber"></param>
        /// <param name="messages"></param>
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // D also passes FK20302, read with FieldEdit(1), so the rule can look at that item
            // alongside the date.
            MADE_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ArrivalDateER_M04_61_D(messages, Module.Fields["FK20604"].FieldEdit(), Module.Fields["FK20302"].FieldEdit(1));
        }
    }

    /// <summary>
    /// Arrival Date (ER): If Item 6 = E, then value may not occur in Section 2, Items 36-49, unless Item 5’s value = [BP, EP, BS, ET >. 1] or Item 36 = x, and the date must be valid
    /// </summary>
    public class MADE_SDS_ArrivalDateER_M04_61_E : cEdit
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="module"></param>
        /// <param name="externalOccurrence"></param>
        public MADE_SDS_ArrivalDateER_M04_61_E(IModule module, bool externalOccurrence)
            : base(module, "M04 61E", externalOccurrence)
        {
        }

        /// <summary>
        /// Validate method 
        /// </summary>
        /// <param name="occurrenceNumber"></param>
        /// <param name="messages"></param>
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // Arrival date and arrival time are both passed, along with FK20302 and FK20303. This
            // lets the rule weigh the Item 5 and Item 36 exceptions in the summary.
            MADE_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ArrivalDateER_M04_61_E(messages, Module.Fields["FK20604"].FieldEdit(),
                            Module.Fields["FK20605"].FieldEdit(), Module.Fields["FK20302"].FieldEdit(1), Module.Fields["FK20303"].FieldEdit(1));
        }

    }

    /// <summary>
    /// Arrival Time (ER): If Item 6 = A, then value may not occur in Section 2, Items 36-49. {CARES10}
    /// </summary>
    public class MADE_SDS_ArrivalTimeER_M04_62_A : cEdit
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="module"></param>
        /// <param name="externalOccurrence"></param>
        public MADE_SDS_ArrivalTimeER_M04_62_A(IModule module, bool externalOccurrence)
            : base(module, "M04 62A", externalOccurrence)
        {
        }

        /// <summary>
        /// Validate method 
        /// </summary>
        /// <param name="occurrenceNumber"></param>
        /// <param name="messages"></param>
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // Only the arrival time is passed for the A variant.
            MADE_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ArrivalTimeER_M04_62_A(messages, Module.Fields["FK20605"].FieldEdit());
        }
    }

    /// <summary>
    /// Arrival Time (ER): If Item 6 = BN, then value may not occur in Section 2, Items 36-49, unless DispositionCount is > 1. {CARES10}
    /// </summary>
    public class MADE_SDS_ArrivalTimeER_M04_62_B : cEdit
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="module"></param>
        /// <param name="externalOccurrence"></param>
        public MADE_SDS_ArrivalTimeER_M04_62_B(IModule module, bool externalOccurrence)
            : base(module, "M04 62B", externalOccurrence)
        {
        }

        /// <summary>
        /// Validate method 
        /// </summary>
        /// <param name="occurrenceNumber"></param>
        /// <param name="messages"></param>
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // Same disposition-count exception as the arrival-date BN check. The two checks should
            // read the same setting so that date and time agree on when the exception applies.
            MADE_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ArrivalTimeER_M04_62_B(messages, Module.Fields["FK20605"].FieldEdit(),
                            Module.Fields["FK20306"].FieldEdit(1), Module.ModuleElement.RecordElement[eRecordSettingKey.DispositionCount]);
        }
    }

    /// <summary>
    /// Arrival Time (ER): If Item 6 = C, then value may not occur in Section 2, Items 36-49. {CARES10}
    /// </summary>
    public class MADE_SDS_ArrivalTimeER_M04_62_C : cEdit
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="module"></param>
        /// <param name="externalOccurrence"></param>
        public MADE_SDS_ArrivalTimeER_M04_62_C(IModule module, bool externalOccurrence)
            : base(module, "M04 62C", externalOccurrence)
        {
        }

        /// <summary>
        /// Validate method 
        /// </summary>
        /// <param name="occurrenceNumber"></param>
        /// <param name="messages"></param>
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // The C variant passes only the arrival time.
            MADE_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ArrivalTimeER_M04_62_C(messages, Module.Fields["FK20605"].FieldEdit());
        }
    }

    /// <summary>
    /// Arrival Time (ER): If Item 6 = D, then value may not occur in Section 2, Items 36-49. {CARES10}
    /// </summary>
    public class MADE_SDS_ArrivalTimeER_M04_62_D : cEdit
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="module"></param>
        /// <param name="externalOccurrence"></param>
        public MADE_SDS_ArrivalTimeER_M04_62_D(IModule module, bool externalOccurrence)
            : base(module, "M04 62D", externalOccurrence)
        {
        }

        /// <summary>
        /// Validate method 
        /// </summary>
        /// <param name="occurrenceNumber"></param>
        /// <param name="messages"></param>
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // Time and date are passed together, so the rule can treat them as one arrival moment.
            // The two items read with FieldEdit(1) follow them.
            MADE_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ArrivalTimeER_M04_62_D(messages, Module.Fields["FK20605"].FieldEdit(), Module.Fields["FK20604"].FieldEdit(),
                            Module.Fields["FK20302"].FieldEdit(1), Module.Fields["FK20303"].FieldEdit(1));
        }
    }

    /// <summary>
    /// Arrival Time (ER): If Item 6 = E, then value may not occur in Section 2, Items 36-49, unless Item 5’s value = [BP, EP, BS, ET >. 1] or Item 36 = x. {CARES10}
    /// </summary>
    public class MADE_SDS_ArrivalTimeER_M04_62_E : cEdit
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="module"></param>
        /// <param name="externalOccurrence"></param>
        public MADE_SDS_ArrivalTimeER_M04_62_E(IModule module, bool externalOccurrence)
            : base(module, "M04 62E", externalOccurrence)
        {
        }

        /// <summary>
        /// Validate method 
        /// </summary>
        /// <param name="occurrenceNumber"></param>
        /// <param name="messages"></param>
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // The argument order is date first, then time, as in the matching arrival-date E
            // check. This order differs from the D time check, so keep it aligned with the
            // rule-set signature.
            MADE_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ArrivalTimeER_M04_62_E(messages, Module.Fields["FK20604"].FieldEdit(),
                            Module.Fields["FK20605"].FieldEdit(), Module.Fields["FK20302"].FieldEdit(1), Module.Fields["FK20303"].FieldEdit(1));
        }
    }

    /// <summary>
    /// Autopsy: If Item 7 = A, then value may not = 3 or 6
    /// </summary>
    public class MADE_SDS_Autopsy_M05_61_A : cEdit
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="module"></param>
        /// <param name="externalOccurrence"></param>
        public MADE_SDS_Autopsy_M05_61_A(IModule module, bool externalOccurrence)
            : base(module, "M05 61A", externalOccurrence)
        {
        }

        /// <summary>
        /// Validate method 
        /// </summary>
        /// <param name="occurrenceNumber"></param>
        /// <param name="messages"></param>
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // Only the autopsy value is passed. The disallowed values are held in the rule set.
            MADE_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.Autopsy_M05_61_A(messages, Module.Fields["FK20610"].FieldEdit());
        }
    }

    /// <summary>
    /// Autopsy: If Item 7 = B, then value may not = 0
    /// </summary>
    public class MADE_SDS_Autopsy_M05_61_B : cEdit
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="module"></param>
        /// <param name="externalOccurrence"></param>
        public MADE_SDS_Autopsy_M05_61_B(IModule module, bool externalOccurrence)
            : base(module, "M05 61B", externalOccurrence)
        {

        }

        /// <summary>
        /// Validate method
        /// </summary>
        /// <param name="occurrenceNumber"></param>
        /// <param name="messages"></param>
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // B also passes FK20405, read with FieldEdit(1), for the rule to compare against.
            MADE_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.Autopsy_M05_61_B(messages, Module.Fields["FK20610"].FieldEdit(),
                            Module.Fields["FK20405"].FieldEdit(1));
        }

    }
    #endregion

    #region M08
    /// <summary>
    /// Date Designated ALC: if Item 36 = z, then value may not be [[blanks]]
    /// </summary>
    public class MADE_SDS_DateDesignatedALC_M08_63_A : cEdit
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="module"></param>
        /// <param name="externalOccurrence"></param>
        public MADE_SDS_DateDesignatedALC_M08_63_A(IModule module, bool externalOccurrence)
            : base(module, "M08 63A", externalOccurrence)
        {
        }

        /// <summary>
        /// Validate method
        /// </summary>
        /// <param name="occurrenceNumber"></param>
        /// <param name="messages"></param>
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // Only the ALC designation date is passed. The blank test lives in the rule set.
            MADE_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.DateDesignatedALC_M08_63_A(messages, Module.Fields["FK22303"].FieldEdit());
        }
    }

    /// <summary>
    /// Date Designated ALC: if Item 52 = 1, then value must be [[blanks]], if Item 36 = x, then value must be [[blanks]]
    /// </summary>
    public class MADE_SDS_DateDesignatedALC_M08_63_B : cEdit
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="module"></param>
        /// <param name="externalOccurrence"></param>
        public MADE_SDS_DateDesignatedALC_M08_63_B(IModule module, bool externalOccurrence)
            : base(module, "M08 63B", externalOccurrence)
        {

        }

        /// <summary>
        /// Validate method
        /// </summary>
        /// <param name="occurrenceNumber"></param>
        /// <param name="messages"></param>
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // FK20302 is passed so the rule can require a blank date when that item holds the
            // listed value.
            MADE_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.DateDesignatedALC_M08_63_B(messages, Module.Fields["FK22303"].FieldEdit(),
                            Module.Fields["FK20302"].FieldEdit(1));
        }
    }

    /// <summary>
    /// Date Designated ALC: If Item 52 &lt;&gt; 1 and item 36 &lt;&gt; x, then value must not be [[blanks]] and must occur in item 38.  If Item 5 = A, then Item 38 must precede or equal this date.
    /// </summary>
    public class MADE_SDS_DateDesignatedALC_M08_63_C : cEdit
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="module"></param>
        /// <param name="externalOccurrence"></param>
        public MADE_SDS_DateDesignatedALC_M08_63_C(IModule module, bool externalOccurrence)
            : base(module, "M08 63C", externalOccurrence)
        {

        }

        /// <summary>
        /// Validate method
        /// </summary>
        /// <param name="occurrenceNumber"></param>
        /// <param name="messages"></param>
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // FK20402 is passed so the rule can compare the ALC date with it, both for presence
            // and for order.
            MADE_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.DateDesignatedALC_M08_63_C(messages, Module.Fields["FK22303"].FieldEdit(),
                            Module.Fields["FK20402"].FieldEdit(1));
        }
    }

    /// <summary>
    /// Date Designated ALC: if date occurs, then it must occur on or before Item 47, Departure Date From AHCF and not equal to Item 47 or Item 48. (If date occurs it occurs on or before Date of Death) (Cannot occur on disposition and/or admit date)
    /// </summary>
    public class MADE_SDS_DateDesignatedALC_M08_63_D : cEdit
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="module"></param>
        /// <param name="externalOccurrence"></param>
        public MADE_SDS_DateDesignatedALC_M08_63_D(IModule module, bool externalOccurrence)
            : base(module, "M08 63D", externalOccurrence)
        {
        }

        /// <summary>
        /// Validate method
        /// </summary>
        /// <param name="occurrenceNumber"></param>
        /// <param name="messages"></param>
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // FK22305 is passed for the on-or-before comparison described in the summary.
            MADE_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.DateDesignatedALC_M08_63_D(messages, Module.Fields["FK22303"].FieldEdit(),
                            Module.Fields["FK22305"].FieldEdit());
        }
    }

    /// <summary>
    /// Date Designated ALC: If date occurs, then it must be the same as, or occur on or after the Date of Death.	(Item 70)
    /// </summary>
    public class MADE_SDS_DateDesignatedALC_M08_63_E : cEdit
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="module"></param>
        /// <param name="externalOccurrence"></param>
        public MADE_SDS_DateDesignatedALC_M08_63_E(IModule module, bool externalOccurrence)
            : base(module, "M08 63E", externalOccurrence)
        {
        }

        /// <summary>
        /// Validate method
        /// </summary>
        /// <param name="occurrenceNumber"></param>
        /// <param name="messages"></param>
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // FK20305 is the comparison date. Here it is read with FieldEdit(), not FieldEdit(1).
            MADE_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.DateDesignatedALC_M08_63_E(messages, Module.Fields["FK22303"].FieldEdit(),
                            Module.Fields["FK20305"].FieldEdit());
        }
    }

    /// <summary>
    /// Date Re-assigned Alt. Leve 1 Acute: If date occurs, it must be same or occur on or after Item 38. 
    /// </summary>
    public class MADE_SDS_DateReassignedAcute_M08_64_A : cEdit
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="module"></param>
        /// <param name="externalOccurrence"></param>
        public MADE_SDS_DateReassignedAcute_M08_64_A(IModule module, bool externalOccurrence)
            : base(module, "M08 64A", externalOccurrence)
        {
        }

        /// <summary>
        /// Validate method
        /// </summary>
        /// <param name="occurrenceNumber"></param>
        /// <param name="messages"></param>
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // Only the reassignment date is passed.
            MADE_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.DateReassignedAcute_M08_64_A(messages, Module.Fields["FK22304"].FieldEdit());

        }
    }

    /// <summary>
    /// Date Re-assigned Alt. Leve 1 Acute: If date occurs, it must be occur on or after Item 65, 
    /// </summary>
    public class MADE_SDS_DateReassignedAcute_M08_64_B : cEdit
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="module"></param>
        /// <param name="externalOccurrence"></param>
        public MADE_SDS_DateReassignedAcute_M08_64_B(IModule module, bool externalOccurrence)
            : base(module, "M08 64B", externalOccurrence)
        {
        }

        /// <summary>
        /// Validate method
        /// </summary>
        /// <param name="occurrenceNumber"></param>
        /// <param name="messages"></param>
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // The reassigned date is compared against the ALC designation date (FK22303), which it
            // must not precede.
            MADE_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.DateReassignedAcute_M08_64_B(messages, Module.Fields["FK22304"].FieldEdit(),
                            Module.Fields["FK22303"].FieldEdit());

        }
    }

    /// <summary>
    /// Date Re-assigned Alt. Leve 1 Acute: If date occurs, it must be same or occur on or after Item 47, Departure Date From AHCF and not equal to Item 47 or Item 48. 
    /// </summary>
    public class MADE_SDS_DateReassignedAcute_M08_64_C : cEdit
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="module"></param>
        /// <param name="externalOccurrence"></param>
        public MADE_SDS_DateReassignedAcute_M08_64_C(IModule module, bool externalOccurrence)
            : base(module, "M08 64C", externalOccurrence)
        {
        }

        /// <summary>
        /// Validate method
        /// </summary>
        /// <param name="occurrenceNumber"></param>
        /// <param name="messages"></param>
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // FK20402 is read with FieldEdit() here, while the ALC C check reads it with
            // FieldEdit(1).
            MADE_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.DateReassignedAcute_M08_64_C(messages, Module.Fields["FK22304"].FieldEdit(),
                            Module.Fields["FK20402"].FieldEdit());

        }
    }

    /// <summary>
    /// Date Re-assigned Alt. Leve 1 Acute:  If date occurs, it must occur on or before Date of Death. If date occurs it occurs on or before Date of Death. (CARES13-C3N8)
    /// </summary>
    public class MADE_SDS_DateReassignedAcute_M08_64_D : cEdit
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="module"></param>
        /// <param name="externalOccurrence"></param>
        public MADE_SDS_DateReassignedAcute_M08_64_D(IModule module, bool externalOccurrence)
            : base(module, "M08 64D", externalOccurrence)
        {
        }

        /// <summary>
        /// Validate method
        /// </summary>
        /// <param name="occurrenceNumber"></param>
        /// <param name="messages"></param>
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // FK20305 is passed as the upper bound for the reassignment date.
            MADE_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.DateReassignedAcute_M08_64_D(messages, Module.Fields["FK22304"].FieldEdit(),
                            Module.Fields["FK20305"].FieldEdit());
        }
    }
 
    /// <summary>
    /// Non-ALC Delay Reason Code: If item 67 occurs, it must be 01-03, 05-09,  or 11-31, 
    /// </summary>
    public class MADE_SDS_NonALCDelayReasonCode_M08_67 : cEdit
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="module"></param>
        /// <param name="externalOccurrence"></param>
        public MADE_SDS_NonALCDelayReasonCode_M08_67(IModule module, bool externalOccurrence)
            : base(module, "M08 67", externalOccurrence)
        {
        }

        /// <summary>
        /// Validate method
        /// </summary>
        /// <param name="occurrenceNumber"></param>
        /// <param name="messages"></param>
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // The allowed code ranges are held in the rule set. An empty value is left for the
            // rule set to treat as "does not occur".
            MADE_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.NonALCDelayReasonCode_M08_67(messages, Module.Fields["FK22404"].FieldEdit());
        }
    }
    #endregion

    #region M15

    /// <summary>
    /// Elopements: If Item 7 = A,B,C, or 0 then Item 96 (elopements) must be blank        
    /// </summary>
    public class MADE_SDS_Elopements_M15_60_A : cEdit
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="module"></param>
        /// <param name="externalOccurrence"></param>
        public MADE_SDS_Elopements_M15_60_A(IModule module, bool externalOccurrence) : base(module, "M15 60A", externalOccurrence)
        {
        }


        /// <summary>
        /// Validate method
        /// </summary>
        /// <param name="occurrenceNumber"></param>
        /// <param name="messages"></param>
        public override void Validate(int occurrenceNumber, IMessages messages) => MADE_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.Elopements_M15_60_A(messages,
                        Module.Fields["FK20608"].FieldEdit());
    }

    /// <summary>
    /// Candidate Registry, Elopements: If this item occurs, then Item 25 must be 3, 4, 6, or 7
    /// </summary>
    public class MADE_SDS_Elopements_M15_60_B : cEdit
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="module"></param>
        /// <param name="externalOccurrence"></param>
        public MADE_SDS_Elopements_M15_60_B(IModule module, bool externalOccurrence) : base(module, "M15 60B", externalOccurrence)
        {
        }

        /// <summary>
        /// Validate method
        /// </summary>
        /// <param name="occurrenceNumber"></param>
        /// <param name="messages"></param>
        public override void Validate(int occurrenceNumber, IMessages messages) => MADE_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.Elopements_M15_60_B(messages,
                        Module.Fields["FK20608"].FieldEdit(), Module.Fields["FK20903"].FieldEdits());
    }

    /// <summary>
    /// Candidate Registry Flag, Elopements
    /// </summary>
    public class MADE_SDS_Elopements_M15_60_C : cEdit
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="module"></param>
        /// <param name="externalOccurrence"></param>
        public MADE_SDS_Elopements_M15_60_C(IModule module, bool externalOccurrence) : base(module, "M15 60C", externalOccurrence)
        {
        }

        /// <summary>
        /// Validate method
        /// </summary>
        /// <param name="occurrenceNumber"></param>
        /// <param name="messages"></param>
        public override void Validate(int occurrenceNumber, IMessages messages) => MADE_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.Elopements_M15_60_C(messages,
                        Module.Fields["FK20608"].FieldEdit(), Module.Fields["FK20305"].FieldEdit());
    }

    /// <summary>
    /// Leave and Death Certificates
    /// </summary>
    public class MADE_SDS_LeaveCertificates_M15_61_A : cEdit
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="module"></param>
        /// <param name="externalOccurrence"></param>
        public MADE_SDS_LeaveCertificates_M15_61_A(IModule module, bool externalOccurrence) : base(module, "M15 61A", externalOccurrence)
        {
        }

        /// <summary>
        /// Validate method
        /// </summary>
        /// <param name="occurrenceNumber"></param>
        /// <param name="messages"></param>
        public override void Validate(int occurrenceNumber, IMessages messages) => MADE_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.LeaveCertificates_M15_61_A(messages,
                        Module.Fields["FK20609"].FieldEdit());
    }

    /// <summary>
    /// Candidate Registry Flag, (Leave and Death Certificates)
    /// </summary>
    public class MADE_SDS_LeaveCertificates_M15_61_B : cEdit
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="module"></param>
        /// <param name="externalOccurrence"></param>
        public MADE_SDS_LeaveCertificates_M15_61_B(IModule module, bool externalOccurrence) : base(module, "M15 61B", externalOccurrence)
        {
        }

        /// <summary>
        /// Validate method
        /// </summary>
        /// <param name="occurrenceNumber"></param>
        /// <param name="messages"></param>
        public override void Validate(int occurrenceNumber, IMessages messages) => MADE_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.LeaveCertificates_M15_61_B(messages,
                        Module.Fields["FK20609"].FieldEdit(), Module.Fields["FK20903"].FieldEdits());
    }

    /// <summary>
    /// Candidate Registry Flag, (Leave and Death Certificates)
    /// </summary>
    public class MADE_SDS_LeaveCertificates_M15_61_C : cEdit
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="module"></param>
        /// <param name="externalOccurrence"></param>
        public MADE_SDS_LeaveCertificates_M15_61_C(IModule module, bool externalOccurrence) : base(module, "M15 61C", externalOccurrence)
        {
        }

        /// <summary>
        /// Validate method
        /// </summary>
        /// <param name="occurrenceNumber"></param>
        /// <param name="messages"></param>
        public override void Validate(int occurrenceNumber, IMessages messages) => MADE_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.LeaveCertificates_M15_61_C(messages,
                        Module.Fields["FK20609"].FieldEdit(), Module.Fields["FK20305"].FieldEdit());
    }
    #endregion

    #region M16
    /// <summary>
    /// Facility Study Date
    /// </summary>
    public class MADE_SDS_FacilityStudyDate_M16_60 : cEdit
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="module"></param>
        /// <param name="externalOccurrence"></param>
        public MADE_SDS_FacilityStudyDate_M16_60(IModule module, bool externalOccurrence) : base(module, "M16 60", externalOccurrence)
        {
        }

        /// <summary>
        /// Validate method
        /// </summary>
        /// <param name="occurrenceNumber"></param>
        /// <param name="messages"></param>
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // When the check runs for an occurrence that sits outside this module, the caller's
            // occurrence number does not index this module's repeated study rows. It is reset
            // before the rule set sees it.
            if (ExternalOccurrence)
            {
                // Zero tells the rule set to work from the first study row rather than a position
                // taken from another module. Without this reset, an external caller's number could
                // point past the rows held in FK22503.
                occurrenceNumber = 0;
            }
            // FieldEdits() passes every study-date occurrence, so the rule can compare the row at
            // occurrenceNumber against the others. If the field has no rows, the rule set gets an
            // empty set, and how it treats that is up to the rule set.
            MADE_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.FacilityStudyDate_M16_60(messages, occurrenceNumber, Module.Fields["FK22503"].FieldEdits());
        }
    }

    /// <summary>
    /// Facility Study Code
    /// </summary>
    public class MADE_SDS_FacilityStudyCode_M16_61_A : cEdit
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="module"></param>
        /// <param name="externalOccurrence"></param>
        public MADE_SDS_FacilityStudyCode_M16_61_A(IModule module, bool externalOccurrence) : base(module, "M16 61A", externalOccurrence)
        {
        }
        /// <summary>
        /// Validate method
        /// </summary>
        /// <param name="occurrenceNumber"></param>
        /// <param name="messages"></param>
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // As in the study-date check, an external occurrence resets the index to zero so it
            // refers to this module's own rows.
            if (ExternalOccurrence)
            {
                // Zero is also the index the rule set receives whenever ExternalOccurrence is
                // true, whatever number the caller passed.
                occurrenceNumber = 0;
            }
            // Codes (FK22504) and dates (FK22503) are both passed as full occurrence lists and are
            // paired by position. Both lists must keep the same row order for the code and date at
            // one index to belong together.
            MADE_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.FacilityStudyCode_M16_61_A(messages, occurrenceNumber, Module.Fields["FK22504"].FieldEdits(),
                            Module.Fields["FK22503"].FieldEdits());
        }
    }

    /// <summary>
    /// Facility Study Code
    /// </summary>
    public class MADE_SDS_FacilityStudyCode_M16_61_B : cEdit
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="module"></param>
        /// <param name="externalOccurrence"></param>
        public MADE_SDS_FacilityStudyCode_M16_61_B(IModule module, bool externalOccurrence) : base(module, "M16 61B", externalOccurrence)
        {
        }

        /// <summary>
        /// Validate method
        /// </summary>
        /// <param name="occurrenceNumber"></param>
        /// <param name="messages"></param>
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // Same external-occurrence reset as the other facility study checks.
            if (ExternalOccurrence)
            {
                // With the index at zero, the rule set starts from the first code row.
                occurrenceNumber = 0;
            }
            // Only the code list is passed here, so this rule judges codes on their own, without
            // their dates.
            MADE_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.FacilityStudyCode_M16_61_B(messages, occurrenceNumber, Module.Fields["FK22504"].FieldEdits());
        }
    }
    #endregion

    #region M18

        /// <summary>
        /// Date of first prenatal visit=4, then Item 47 &lt;&gt; [x, &lt;A&gt;]
        /// </summary>
        public class MADE_SDS_DateFirstPrenatalVisit_M18_61_A : cEdit
        {
            /// <summary>
            /// Constructor
            /// </summary>
            /// <param name="module"></param>
            /// <param name="externalOccurrence"></param>
            public MADE_SDS_DateFirstPrenatalVisit_M18_61_A(IModule module, bool externalOccurrence) : base(module, "M18 61A", externalOccurrence)
            {

            }
            /// <summary>
            /// Validate method
            /// </summary>
            /// <param name="occurrenceNumber"></param>
            /// <param name="messages"></param>
            public override void Validate(int occurrenceNumber, IMessages messages)
            {
                // Only the prenatal visit date is passed.
                MADE_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.DateFirstPrenatalVisit_M18_61_A(messages, Module.Fields["FK22003"].FieldEdit());
            }
        }

        /// <summary>
        /// Date of first prenatal visit=4, then Item 47 &lt;&gt; [x, &lt;A&gt;]
        /// </summary>
        public class MADE_SDS_DateFirstPrenatalVisit_M18_61_B : cEdit
        {
            /// <summary>
            /// Constructor
            /// </summary>
            /// <param name="module"></param>
            /// <param name="externalOccurrence"></param>
            public MADE_SDS_DateFirstPrenatalVisit_M18_61_B(IModule module, bool externalOccurrence) : base(module, "M18 61B", externalOccurrence)
            {

            }
            /// <summary>
            /// Validate method
            /// </summary>
            /// <param name="occurrenceNumber"></param>
            /// <param name="messages"></param>
            public override void Validate(int occurrenceNumber, IMessages messages)
            {
                // FK20903 is passed as the full occurrence list, so the rule can look at every
                // entry of that item.
                MADE_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.DateFirstPrenatalVisit_M18_61_B(messages, Module.Fields["FK22003"].FieldEdit(),
                        Module.Fields["FK20903"].FieldEdits());
            }
        }

    /// <summary>
    /// Date of first prenatal visit=4, then Item 60 &lt;&gt;[x]
    /// </summary>
    public class MADE_SDS_DateFirstPrenatalVisit_M18_61_C : cEdit
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="module"></param>
        /// <param name="externalOccurrence"></param>
        public MADE_SDS_DateFirstPrenatalVisit_M18_61_C(IModule module, bool externalOccurrence) : base(module, "M18 61C", externalOccurrence)
        {

        }
        /// <summary>
        /// Validate method
        /// </summary>
        /// <param name="occurrenceNumber"></param>
        /// <param name="messages"></param>
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // Only the prenatal visit date is passed, as in A.
            MADE_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.DateFirstPrenatalVisit_M18_61_C(messages, Module.Fields["FK22003"].FieldEdit());
        }
    }
    #endregion
}
