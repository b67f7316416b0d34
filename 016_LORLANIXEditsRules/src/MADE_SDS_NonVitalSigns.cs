/*
 * Each class here checks one rule code. It is built with a module and an externalOccurrence flag,
 * and hands both to cEdit together with the code text. Its Validate reads the record's fiscal
 * year, asks MADE_EditMethodFactory for the implementation for that year, and forwards the
 * messages sink plus values taken from Module.Fields by FK key. The classes keep no state of their
 * own, and the rule logic itself lives in the object the factory returns, so a class decides only
 * which fields are passed and in what order. A null factory result ends Validate without reading
 * any field or adding any message.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// Rule M18 61D pairs field FK22003, checked first, with FK20302, read nowhere else in this
    /// file, and reads both through FieldEdit(1).
    /// </summary>
    public class MADE_SDS_DateFirstPrenatalVisit_M18_61_D : cEdit
    {
        /// <summary>
        /// The only per-class part of construction is the code text given to cEdit. It writes a
        /// space where the class name has an underscore ("M18 61D" for M18_61_D), so change both
        /// together when renaming.
        /// </summary>
        public MADE_SDS_DateFirstPrenatalVisit_M18_61_D(IModule module, bool externalOccurrence) :
            base(module, "M18 61D", externalOccurrence)
        {
          
        }

        /// <summary>
        /// Module, the record element and its fiscal year are read again on every call, and Create
        /// runs again each time, so the implementation used always follows the fiscal year current
        /// at the moment of validation.
        /// </summary>
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // With the ?. operator, a null result from Create skips the method call and also the
            // evaluation of its arguments, so neither field lookup runs. Any value the method
            // returns is discarded, so findings can only reach the caller through messages.
            MADE_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.DateFirstPrenatalVisit_M18_61_D(messages,
                Module.Fields["FK22003"].FieldEdit(1), 
                Module.Fields["FK20302"].FieldEdit(1));
        }
    }
    /// <summary>
    /// Single-field form: only FK22005 is passed, so whatever the year-specific method checks can
    /// depend on that one value alone.
    /// </summary>
    public class MADE_SDS_NumberPrenatalVisits_M18_62_A : cEdit
    {
        /// <summary>
        /// externalOccurrence is forwarded unchanged, and any effect it has is decided inside
        /// cEdit.
        /// </summary>
        public MADE_SDS_NumberPrenatalVisits_M18_62_A(IModule module, bool externalOccurrence) :
            base(module, "M18 62A", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            MADE_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.NumberPrenatalVisits_M18_62_A(messages,
                Module.Fields["FK22005"].FieldEdit(1));
        }
    }
    /// <summary>
    /// Same FK22005 value as M18 62A, plus FK20903. Every use of FK20903 in this file goes through
    /// FieldEdits() rather than FieldEdit(1), and every _B edit in the file includes it right after
    /// the checked field.
    /// </summary>
    public class MADE_SDS_NumberPrenatalVisits_M18_62_B : cEdit
    {
        public MADE_SDS_NumberPrenatalVisits_M18_62_B(IModule module, bool externalOccurrence) :
            base(module, "M18 62B", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // The checked field comes first and FK20903 second. This order has to match the
            // parameters of the factory method for this rule.
            MADE_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.NumberPrenatalVisits_M18_62_B(messages,
                Module.Fields["FK22005"].FieldEdit(1), 
                Module.Fields["FK20903"].FieldEdits());
        }
    }
    /// <summary>
    /// Checks FK22006 alone under M18 63A. The same field is also read by M18 63B and, as the
    /// second argument, by M18 64C.
    /// </summary>
    public class MADE_SDS_Gravida_M18_63_A : cEdit
    {
        public MADE_SDS_Gravida_M18_63_A(IModule module, bool externalOccurrence) :
            base(module, "M18 63A", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            MADE_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.Gravida_M18_63_A(messages,
                Module.Fields["FK22006"].FieldEdit(1));
        }
    }
    /// <summary>
    /// Same layout as M18 62B (checked field, then FK20903), so the two edits differ only in field
    /// key, code text and factory method.
    /// </summary>
    public class MADE_SDS_Gravida_M18_63_B : cEdit
    {
        public MADE_SDS_Gravida_M18_63_B(IModule module, bool externalOccurrence) :
            base(module, "M18 63B", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            MADE_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.Gravida_M18_63_B(messages,
                Module.Fields["FK22006"].FieldEdit(1), 
                Module.Fields["FK20903"].FieldEdits());
        }
    }
    /// <summary>
    /// Checks FK22007 alone. FK22007 is also the first argument of M18 64B and M18 64C.
    /// </summary>
    public class MADE_SDS_Para_M18_64_A : cEdit
    {
        public MADE_SDS_Para_M18_64_A(IModule module, bool externalOccurrence) :
            base(module, "M18 64A", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            MADE_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.Para_M18_64_A(messages,
                Module.Fields["FK22007"].FieldEdit(1));
        }
    }
    /// <summary>
    /// Passes FK22007 followed by FK20903, in the common _B layout.
    /// </summary>
    public class MADE_SDS_Para_M18_64_B : cEdit
    {
        public MADE_SDS_Para_M18_64_B(IModule module, bool externalOccurrence) :
            base(module, "M18 64B", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            MADE_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.Para_M18_64_B(messages,
                Module.Fields["FK22007"].FieldEdit(1), 
                Module.Fields["FK20903"].FieldEdits());
        }
    }
    /// <summary>
    /// Cross-field edit: FK22007 comes first and FK22006 second, both from FieldEdit(1). Because
    /// both arguments are obtained the same way, swapping them would still compile, so their order
    /// must be matched to the factory method's parameters by hand.
    /// </summary>
    public class MADE_SDS_Para_M18_64_C : cEdit
    {
        public MADE_SDS_Para_M18_64_C(IModule module, bool externalOccurrence) :
            base(module, "M18 64C", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // If this edit and M18 63A run on the same record, both read FK22006, each through its
            // own FieldEdit(1) call.
            MADE_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.Para_M18_64_C(messages,
                Module.Fields["FK22007"].FieldEdit(1), 
                Module.Fields["FK22006"].FieldEdit(1));
        }
    }
    /// <summary>
    /// Checks FK22008 alone under M18 65A.
    /// </summary>
    public class MADE_SDS_NewbornWeight_M18_65_A : cEdit
    {
        public MADE_SDS_NewbornWeight_M18_65_A(IModule module, bool externalOccurrence) :
            base(module, "M18 65A", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            MADE_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.NewbornWeight_M18_65_A(messages,
                Module.Fields["FK22008"].FieldEdit(1));
        }
    }
    /// <summary>
    /// Passes FK22008 followed by FK20903.
    /// </summary>
    public class MADE_SDS_NewbornWeight_M18_65_B : cEdit
    {
        public MADE_SDS_NewbornWeight_M18_65_B(IModule module, bool externalOccurrence) :
            base(module, "M18 65B", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            MADE_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.NewbornWeight_M18_65_B(messages,
                Module.Fields["FK22008"].FieldEdit(1), 
                Module.Fields["FK20903"].FieldEdits());
        }
    }
    /// <summary>
    /// Checks FK22011 alone, the first of three edits on that field.
    /// </summary>
    public class MADE_SDS_SmokingQuitDate_M18_68_A : cEdit
    {
        public MADE_SDS_SmokingQuitDate_M18_68_A(IModule module, bool externalOccurrence) :
            base(module, "M18 68A", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            MADE_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.SmokingQuitDate_M18_68_A(messages,
                Module.Fields["FK22011"].FieldEdit(1));
        }
    }
    /// <summary>
    /// Four arguments in a fixed order: FK22011, FK20903 via FieldEdits(), then FK20106 and
    /// FK20602. M18 69B passes the same three trailing fields after its own field.
    /// </summary>
    public class MADE_SDS_SmokingQuitDate_M18_68_B : cEdit
    {
        public MADE_SDS_SmokingQuitDate_M18_68_B(IModule module, bool externalOccurrence) :
            base(module, "M18 68B", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // Three of the four arguments come from FieldEdit(1). Reordering FK20106 and FK20602
            // would still compile but would hand the year-specific method the wrong values.
            MADE_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.SmokingQuitDate_M18_68_B(messages,
                Module.Fields["FK22011"].FieldEdit(1), 
                Module.Fields["FK20903"].FieldEdits(), 
                Module.Fields["FK20106"].FieldEdit(1), 
                Module.Fields["FK20602"].FieldEdit(1));
        }
    }
    /// <summary>
    /// Pairs FK22011 with FK20402, a field that no other edit in this file reads.
    /// </summary>
    public class MADE_SDS_SmokingQuitDate_M18_68_C : cEdit
    {
        public MADE_SDS_SmokingQuitDate_M18_68_C(IModule module, bool externalOccurrence) :
            base(module, "M18 68C", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            MADE_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.SmokingQuitDate_M18_68_C(messages,
                Module.Fields["FK22011"].FieldEdit(1),
                Module.Fields["FK20402"].FieldEdit(1));
        }
    }
    /// <summary>
    /// Checks FK22012 alone under M18 69A.
    /// </summary>
    public class MADE_SDS_AlcoholDuringPregnancy_M18_69_A : cEdit
    {
        public MADE_SDS_AlcoholDuringPregnancy_M18_69_A(IModule module, bool externalOccurrence) :
            base(module, "M18 69A", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            MADE_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.AlcoholDuringPregnancy_M18_69_A(messages,
                Module.Fields["FK22012"].FieldEdit(1));
        }
    }
    /// <summary>
    /// Same four-argument shape as M18 68B, with FK22012 in the first position.
    /// </summary>
    public class MADE_SDS_AlcoholDuringPregnancy_M18_69_B : cEdit
    {
        public MADE_SDS_AlcoholDuringPregnancy_M18_69_B(IModule module, bool externalOccurrence) :
            base(module, "M18 69B", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            MADE_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.AlcoholDuringPregnancy_M18_69_B(messages,
                Module.Fields["FK22012"].FieldEdit(1), 
                Module.Fields["FK20903"].FieldEdits(), 
                Module.Fields["FK20106"].FieldEdit(1), 
                Module.Fields["FK20602"].FieldEdit(1));
        }
    }
    /// <summary>
    /// Pairs FK22012 with FK22024. FK22024 appears only in this edit.
    /// </summary>
    public class MADE_SDS_AlcoholDuringPregnancy_M18_69_C : cEdit
    {
        public MADE_SDS_AlcoholDuringPregnancy_M18_69_C(IModule module, bool externalOccurrence) :
            base(module, "M18 69C", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            MADE_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.AlcoholDuringPregnancy_M18_69_C(messages,
                Module.Fields["FK22012"].FieldEdit(1),
                Module.Fields["FK22024"].FieldEdit(1));
        }
    }

    /// <summary>
    /// Checks FK22015 alone under M18 72A.
    /// </summary>
    public class MADE_SDS_PreConceptionalFolicAcid_M18_72_A : cEdit
    {
        public MADE_SDS_PreConceptionalFolicAcid_M18_72_A(IModule module, bool externalOccurrence) :
            base(module, "M18 72A", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            MADE_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.PreConceptionalFolicAcid_M18_72_A(messages,
                Module.Fields["FK22015"].FieldEdit(1));
        }
    }
    /// <summary>
    /// Passes FK22015 followed by FK20903.
    /// </summary>
    public class MADE_SDS_PreConceptionalFolicAcid_M18_72_B : cEdit
    {
        public MADE_SDS_PreConceptionalFolicAcid_M18_72_B(IModule module, bool externalOccurrence) :
            base(module, "M18 72B", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            MADE_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.PreConceptionalFolicAcid_M18_72_B(messages,
                Module.Fields["FK22015"].FieldEdit(1), 
                Module.Fields["FK20903"].FieldEdits());
        }
    }
    /// <summary>
    /// Checks FK22016 alone under M18 73A.
    /// </summary>
    public class MADE_SDS_PostConceptionalFolicAcid_M18_73_A : cEdit
    {
        public MADE_SDS_PostConceptionalFolicAcid_M18_73_A(IModule module, bool externalOccurrence) :
            base(module, "M18 73A", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            MADE_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.PostConceptionalFolicAcid_M18_73_A(messages,
                Module.Fields["FK22016"].FieldEdit(1));
        }
    }
    /// <summary>
    /// Passes FK22016 followed by FK20903.
    /// </summary>
    public class MADE_SDS_PostConceptionalFolicAcid_M18_73_B : cEdit
    {
        public MADE_SDS_PostConceptionalFolicAcid_M18_73_B(IModule module, bool externalOccurrence) :
            base(module, "M18 73B", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            MADE_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.PostConceptionalFolicAcid_M18_73_B(messages,
                Module.Fields["FK22016"].FieldEdit(1), 
                Module.Fields["FK20903"].FieldEdits());
        }
    }
    /// <summary>
    /// Checks FK22017 alone. FK22017 is also the second argument of M18 76C.
    /// </summary>
    public class MADE_SDS_StartFirstStageDate_M18_74_A : cEdit
    {
        public MADE_SDS_StartFirstStageDate_M18_74_A(IModule module, bool externalOccurrence) :
            base(module, "M18 74A", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            MADE_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.StartFirstStageDate_M18_74_A(messages,
                Module.Fields["FK22017"].FieldEdit(1));
        }
    }
    /// <summary>
    /// Passes FK22017 followed by FK20903.
    /// </summary>
    public class MADE_SDS_StartFirstStageDate_M18_74_B : cEdit
    {
        public MADE_SDS_StartFirstStageDate_M18_74_B(IModule module, bool externalOccurrence) :
            base(module, "M18 74B", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            MADE_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.StartFirstStageDate_M18_74_B(messages,
                Module.Fields["FK22017"].FieldEdit(1), 
                Module.Fields["FK20903"].FieldEdits());
        }
    }
    /// <summary>
    /// Checks FK22018 alone under M18 75A.
    /// </summary>
    public class MADE_SDS_StartFirstStageTime_M18_75_A : cEdit
    {
        public MADE_SDS_StartFirstStageTime_M18_75_A(IModule module, bool externalOccurrence) :
            base(module, "M18 75A", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            MADE_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.StartFirstStageTime_M18_75_A(messages,
                Module.Fields["FK22018"].FieldEdit(1));
        }
    }
    /// <summary>
    /// Passes FK22018 followed by FK20903.
    /// </summary>
    public class MADE_SDS_StartFirstStageTime_M18_75_B : cEdit
    {
        public MADE_SDS_StartFirstStageTime_M18_75_B(IModule module, bool externalOccurrence) :
            base(module, "M18 75B", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            MADE_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.StartFirstStageTime_M18_75_B(messages,
                Module.Fields["FK22018"].FieldEdit(1), 
                Module.Fields["FK20903"].FieldEdits());
        }
    }
    /// <summary>
    /// Checks FK22020 alone, the first of three edits on that field.
    /// </summary>
    public class MADE_SDS_StartSecondStageDate_M18_76_A : cEdit
    {
        public MADE_SDS_StartSecondStageDate_M18_76_A(IModule module, bool externalOccurrence) :
            base(module, "M18 76A", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            MADE_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.StartSecondStageDate_M18_76_A(messages,
                Module.Fields["FK22020"].FieldEdit(1));
        }
    }
    /// <summary>
    /// Passes FK22020 followed by FK20903.
    /// </summary>
    public class MADE_SDS_StartSecondStageDate_M18_76_B : cEdit
    {
        public MADE_SDS_StartSecondStageDate_M18_76_B(IModule module, bool externalOccurrence) :
            base(module, "M18 76B", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            MADE_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.StartSecondStageDate_M18_76_B(messages,
                Module.Fields["FK22020"].FieldEdit(1), 
                Module.Fields["FK20903"].FieldEdits());
        }
    }
    /// <summary>
    /// Links FK22020 to FK22017, the field checked by M18 74A and 74B. FK22020 comes first, and
    /// both are read with FieldEdit(1).
    /// </summary>
    public class MADE_SDS_StartSecondStageDate_M18_76_C : cEdit
    {
        public MADE_SDS_StartSecondStageDate_M18_76_C(IModule module, bool externalOccurrence) :
            base(module, "M18 76C", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // Reversing these two arguments compiles without complaint, so keep the order in line
            // with StartSecondStageDate_M18_76_C's parameters.
            MADE_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.StartSecondStageDate_M18_76_C(messages,
                Module.Fields["FK22020"].FieldEdit(1),
                Module.Fields["FK22017"].FieldEdit(1));
        }
    }
    /// <summary>
    /// Checks FK22021 alone under M18 77A.
    /// </summary>
    public class MADE_SDS_StartSecondStageTime_M18_77_A : cEdit
    {
        public MADE_SDS_StartSecondStageTime_M18_77_A(IModule module, bool externalOccurrence) :
            base(module, "M18 77A", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            MADE_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.StartSecondStageTime_M18_77_A(messages,
                Module.Fields["FK22021"].FieldEdit(1));
        }
    }
    /// <summary>
    /// Passes FK22021 followed by FK20903. It is the last of the M18 edits in this file.
    /// </summary>
    public class MADE_SDS_StartSecondStageTime_M18_77_B : cEdit
    {
        public MADE_SDS_StartSecondStageTime_M18_77_B(IModule module, bool externalOccurrence) :
            base(module, "M18 77B", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            MADE_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.StartSecondStageTime_M18_77_B(messages,
                Module.Fields["FK22021"].FieldEdit(1), 
                Module.Fields["FK20903"].FieldEdits());
        }
    }
    /// <summary>
    /// First of the M30 edits: the code text now starts with "M30", and FK22105 is the checked
    /// field.
    /// </summary>
    public class MADE_SDS_RoutineCare_M30_61_A : cEdit
    {
        public MADE_SDS_RoutineCare_M30_61_A(IModule module, bool externalOccurrence) :
            base(module, "M30 61A", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            MADE_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.RoutineCare_M30_61_A(messages,
                Module.Fields["FK22105"].FieldEdit(1));
        }
    }
    /// <summary>
    /// The _B shape changes for M30: FK20903, FK20602 and FK20306 follow the checked field. This
    /// keeps FK20602 from the M18 trailing set but uses FK20306 in place of FK20106. M30 62B
    /// through 65B repeat this exact trailing list.
    /// </summary>
    public class MADE_SDS_RoutineCare_M30_61_B : cEdit
    {
        public MADE_SDS_RoutineCare_M30_61_B(IModule module, bool externalOccurrence) :
            base(module, "M30 61B", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // FK20602 and FK20306 are both from FieldEdit(1) and sit next to each other, so a swap
            // between them would compile silently.
            MADE_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.RoutineCare_M30_61_B(messages,
                Module.Fields["FK22105"].FieldEdit(1), 
                Module.Fields["FK20903"].FieldEdits(), 
                Module.Fields["FK20602"].FieldEdit(1), 
                Module.Fields["FK20306"].FieldEdit(1));
        }
    }
    /// <summary>
    /// Pairs FK22105 with FK20306. Each M30 _C edit in this file uses FK20306 as its second
    /// argument.
    /// </summary>
    public class MADE_SDS_RoutineCare_M30_61_C : cEdit
    {
        public MADE_SDS_RoutineCare_M30_61_C(IModule module, bool externalOccurrence) :
            base(module, "M30 61C", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            MADE_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.RoutineCare_M30_61_C(messages,
                Module.Fields["FK22105"].FieldEdit(1), 
                Module.Fields["FK20306"].FieldEdit(1));
        }
    }
    /// <summary>
    /// Passes the seven keys FK22105 through FK22111, in ascending order and all through
    /// FieldEdit(1). M30 61E and 61F pass exactly the same list, so these three edits differ only
    /// in which factory method runs.
    /// </summary>
    public class MADE_SDS_RoutineCare_M30_61_D : cEdit
    {
        public MADE_SDS_RoutineCare_M30_61_D(IModule module, bool externalOccurrence) :
            base(module, "M30 61D", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // Because all seven arguments are obtained the same way, any reordering compiles. The
            // position of each key must be matched to RoutineCare_M30_61_D's parameter list.
            MADE_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.RoutineCare_M30_61_D(messages,
                Module.Fields["FK22105"].FieldEdit(1), 
                Module.Fields["FK22106"].FieldEdit(1), 
                Module.Fields["FK22107"].FieldEdit(1), 
                Module.Fields["FK22108"].FieldEdit(1), 
                Module.Fields["FK22109"].FieldEdit(1), 
                Module.Fields["FK22110"].FieldEdit(1),
                Module.Fields["FK22111"].FieldEdit(1));
        }
    }
    /// <summary>
    /// Same seven-field argument list as M30 61D, dispatched to RoutineCare_M30_61_E instead.
    /// </summary>
    public class MADE_SDS_RoutineCare_M30_61_E : cEdit
    {
        public MADE_SDS_RoutineCare_M30_61_E(IModule module, bool externalOccurrence) :
            base(module, "M30 61E", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // Changing the field list here does not affect 61D or 61F, since each of those classes
            // builds its own argument list.
            MADE_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.RoutineCare_M30_61_E(messages,
                Module.Fields["FK22105"].FieldEdit(1), 
                Module.Fields["FK22106"].FieldEdit(1), 
                Module.Fields["FK22107"].FieldEdit(1), 
                Module.Fields["FK22108"].FieldEdit(1), 
                Module.Fields["FK22109"].FieldEdit(1), 
                Module.Fields["FK22110"].FieldEdit(1),
                Module.Fields["FK22111"].FieldEdit(1));
        }
    }
    /// <summary>
    /// Third edit with the FK22105–FK22111 list. Only the code text and the called method differ
    /// from 61D and 61E.
    /// </summary>
    public class MADE_SDS_RoutineCare_M30_61_F : cEdit
    {
        public MADE_SDS_RoutineCare_M30_61_F(IModule module, bool externalOccurrence) :
            base(module, "M30 61F", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            MADE_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.RoutineCare_M30_61_F(messages,
                Module.Fields["FK22105"].FieldEdit(1), 
                Module.Fields["FK22106"].FieldEdit(1), 
                Module.Fields["FK22107"].FieldEdit(1), 
                Module.Fields["FK22108"].FieldEdit(1), 
                Module.Fields["FK22109"].FieldEdit(1), 
                Module.Fields["FK22110"].FieldEdit(1),
                Module.Fields["FK22111"].FieldEdit(1));
        }
    }
    /// <summary>
    /// Checks FK22106, which is also the second entry in the seven-field list of M30 61D–F.
    /// </summary>
    public class MADE_SDS_FreeFlowOxygen_M30_62_A : cEdit
    {
        public MADE_SDS_FreeFlowOxygen_M30_62_A(IModule module, bool externalOccurrence) :
            base(module, "M30 62A", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            MADE_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.FreeFlowOxygen_M30_62_A(messages,
                Module.Fields["FK22106"].FieldEdit(1));
        }
    }
    /// <summary>
    /// FK22106 followed by the M30 trailing set FK20903, FK20602, FK20306.
    /// </summary>
    public class MADE_SDS_FreeFlowOxygen_M30_62_B : cEdit
    {
        public MADE_SDS_FreeFlowOxygen_M30_62_B(IModule module, bool externalOccurrence) :
            base(module, "M30 62B", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            MADE_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.FreeFlowOxygen_M30_62_B(messages,
                Module.Fields["FK22106"].FieldEdit(1), 
                Module.Fields["FK20903"].FieldEdits(), 
                Module.Fields["FK20602"].FieldEdit(1), 
                Module.Fields["FK20306"].FieldEdit(1));
        }
    }
    /// <summary>
    /// Pairs FK22106 with FK20306, as M30 61C does for FK22105.
    /// </summary>
    public class MADE_SDS_FreeFlowOxygen_M30_62_C : cEdit
    {
        public MADE_SDS_FreeFlowOxygen_M30_62_C(IModule module, bool externalOccurrence) :
            base(module, "M30 62C", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            MADE_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.FreeFlowOxygen_M30_62_C(messages,
                Module.Fields["FK22106"].FieldEdit(1), 
                Module.Fields["FK20306"].FieldEdit(1));
        }
    }
    /// <summary>
    /// Checks FK22107, the third entry in the M30 61D–F list.
    /// </summary>
    public class MADE_SDS_BagVentilation_M30_63_A : cEdit
    {
        public MADE_SDS_BagVentilation_M30_63_A(IModule module, bool externalOccurrence) :
            base(module, "M30 63A", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            MADE_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.BagVentilation_M30_63_A(messages,
                Module.Fields["FK22107"].FieldEdit(1));
        }
    }
    /// <summary>
    /// FK22107 followed by FK20903, FK20602 and FK20306.
    /// </summary>
    public class MADE_SDS_BagVentilation_M30_63_B : cEdit
    {
        public MADE_SDS_BagVentilation_M30_63_B(IModule module, bool externalOccurrence) :
            base(module, "M30 63B", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            MADE_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.BagVentilation_M30_63_B(messages,
                Module.Fields["FK22107"].FieldEdit(1), 
                Module.Fields["FK20903"].FieldEdits(), 
                Module.Fields["FK20602"].FieldEdit(1), 
                Module.Fields["FK20306"].FieldEdit(1));
        }
    }
    /// <summary>
    /// Pairs FK22107 with FK20306.
    /// </summary>
    public class MADE_SDS_BagVentilation_M30_63_C : cEdit
    {
        public MADE_SDS_BagVentilation_M30_63_C(IModule module, bool externalOccurrence) :
            base(module, "M30 63C", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            MADE_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.BagVentilation_M30_63_C(messages,
                Module.Fields["FK22107"].FieldEdit(1), 
                Module.Fields["FK20306"].FieldEdit(1));
        }
    }
    /// <summary>
    /// Checks FK22108, the fourth entry in the M30 61D–F list.
    /// </summary>
    public class MADE_SDS_Intubation_M30_64_A : cEdit
    {
        public MADE_SDS_Intubation_M30_64_A(IModule module, bool externalOccurrence) :
            base(module, "M30 64A", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            MADE_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.Intubation_M30_64_A(messages,
                Module.Fields["FK22108"].FieldEdit(1));
        }
    }
    /// <summary>
    /// FK22108 followed by the M30 trailing set.
    /// </summary>
    public class MADE_SDS_Intubation_M30_64_B : cEdit
    {
        public MADE_SDS_Intubation_M30_64_B(IModule module, bool externalOccurrence) :
            base(module, "M30 64B", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            MADE_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.Intubation_M30_64_B(messages,
                Module.Fields["FK22108"].FieldEdit(1), 
                Module.Fields["FK20903"].FieldEdits(), 
                Module.Fields["FK20602"].FieldEdit(1), 
                Module.Fields["FK20306"].FieldEdit(1));
        }
    }
    /// <summary>
    /// Pairs FK22108 with FK20306.
    /// </summary>
    public class MADE_SDS_Intubation_M30_64_C : cEdit
    {
        public MADE_SDS_Intubation_M30_64_C(IModule module, bool externalOccurrence) :
            base(module, "M30 64C", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            MADE_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.Intubation_M30_64_C(messages,
                Module.Fields["FK22108"].FieldEdit(1), 
                Module.Fields["FK20306"].FieldEdit(1));
        }
    }
    /// <summary>
    /// Checks FK22109, the fifth entry in the M30 61D–F list.
    /// </summary>
    public class MADE_SDS_MedicationsAdministered_M30_65_A : cEdit
    {
        public MADE_SDS_MedicationsAdministered_M30_65_A(IModule module, bool externalOccurrence) :
            base(module, "M30 65A", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            MADE_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.MedicationsAdministered_M30_65_A(messages,
                Module.Fields["FK22109"].FieldEdit(1));
        }
    }
    /// <summary>
    /// FK22109 followed by FK20903, FK20602 and FK20306.
    /// </summary>
    public class MADE_SDS_MedicationsAdministered_M30_65_B : cEdit
    {
        public MADE_SDS_MedicationsAdministered_M30_65_B(IModule module, bool externalOccurrence) :
            base(module, "M30 65B", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            MADE_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.MedicationsAdministered_M30_65_B(messages,
                Module.Fields["FK22109"].FieldEdit(1), 
                Module.Fields["FK20903"].FieldEdits(), 
                Module.Fields["FK20602"].FieldEdit(1), 
                Module.Fields["FK20306"].FieldEdit(1));
        }
    }
    /// <summary>
    /// Pairs FK22109 with FK20306.
    /// </summary>
    public class MADE_SDS_MedicationsAdministered_M30_65_C : cEdit
    {
        public MADE_SDS_MedicationsAdministered_M30_65_C(IModule module, bool externalOccurrence) :
            base(module, "M30 65C", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            MADE_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.MedicationsAdministered_M30_65_C(messages,
                Module.Fields["FK22109"].FieldEdit(1), 
                Module.Fields["FK20306"].FieldEdit(1));
        }
    }
    /// <summary>
    /// Checks FK22110, the sixth entry in the M30 61D–F list, under code M30 66A. Its name is
    /// spelled NarconMaloxone in both the class and the factory method, and the two must stay
    /// identical for the call to resolve.
    /// </summary>
    public class MADE_SDS_NarconMaloxone_M30_66_A : cEdit
    {
        public MADE_SDS_NarconMaloxone_M30_66_A(IModule module, bool externalOccurrence) :
            base(module, "M30 66A", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // As in every edit here, a null factory result for the fiscal year means FK22110 is
            // never read and no message is produced.
            MADE_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.NarconMaloxone_M30_66_A(messages,
                Module.Fields["FK22110"].FieldEdit(1)); 
        }
    }
}
