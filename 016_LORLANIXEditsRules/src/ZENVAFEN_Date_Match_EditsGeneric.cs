/*
 * Seven record edits, each registered with the base class under its own rule name, check the
 * health care number fields of one record. On every Validate call, an edit asks
 * ZENVAFEN_EditMethodsFactory for the rule set that matches the record's fiscal year. It then
 * passes the message sink and two field edits to the rule method of the same name, so the check
 * and any messages it raises belong to that year's object. When the factory returns null, the edit
 * does nothing and adds no message. Every edit reads occurrence 1 of its fields, whatever
 * occurrenceNumber it is given.
 */
namespace LORLANIX.EditsRules
{
    using System.Runtime.CompilerServices;
    using LORLANIX.ClassInterfaces;

    /// <summary>
    /// The two field edits are passed by position, FK400119 first and then FK400117, so swapping
    /// them would hand each value to the other parameter of HCNVersion_HCNProvince.
    /// </summary>
    public class ZENVAFEN_HCNVersion_HCNProvinceEdit : cEdit
    {
        public ZENVAFEN_HCNVersion_HCNProvinceEdit( LORLANIX.ClassInterfaces.IModule module, bool externalOccurrence ) : base( module, "HCNVersion_HCNProvince", externalOccurrence ) {
        }

        public override void Validate( int occurrenceNumber, LORLANIX.ClassInterfaces.IMessages messages ) {
            // The rule set is chosen on each call from the record's FiscalYear, not fixed when the
            // edit is constructed.
            ZENVAFEN_EditMethodsBase editsbase = LORLANIX.EditsRules.ZENVAFEN_EditMethodsFactory.Create( Module.ModuleElement.RecordElement.FiscalYear );

            // On a null result the check is skipped and messages is left untouched.
            if ( editsbase != null ) {
                editsbase.HCNVersion_HCNProvince( messages, Module.Fields["FK400119"].FieldEdit(1), Module.Fields["FK400117"].FieldEdit(1));
            }
        }
    }

    public class ZENVAFEN_HCNVersion_HCNEdit : cEdit
    {
        public ZENVAFEN_HCNVersion_HCNEdit(LORLANIX.ClassInterfaces.IModule module, bool externalOccurrence) : base(module, "HCNVersion_HCN", externalOccurrence)
        {}

        public override void Validate( int occurrenceNumber, LORLANIX.ClassInterfaces.IMessages messages ) {
            ZENVAFEN_EditMethodsBase editsbase = LORLANIX.EditsRules.ZENVAFEN_EditMethodsFactory.Create( Module.ModuleElement.RecordElement.FiscalYear );

            if ( editsbase != null ) {
                // Same pattern, but FK400119 is paired with FK400118, the key the state methods
                // use for the health care number field.
                editsbase.HCNVersion_HCN( messages, Module.Fields["FK400119"].FieldEdit(1), Module.Fields["FK400118"].FieldEdit(1) );
            }
        }
    }

    public class ZENVAFEN_HCNVersion_Check_AlphaEdit : cEdit
    {
        public ZENVAFEN_HCNVersion_Check_AlphaEdit(LORLANIX.ClassInterfaces.IModule module, bool externalOccurrence) : base(module, "HCNVersion_Check_Alpha", externalOccurrence)
        {}

        public override void Validate( int occurrenceNumber, LORLANIX.ClassInterfaces.IMessages messages ) {
            ZENVAFEN_EditMethodsBase editsbase = LORLANIX.EditsRules.ZENVAFEN_EditMethodsFactory.Create( Module.ModuleElement.RecordElement.FiscalYear );

            if ( editsbase != null ) {
                // Reads the same two fields, in the same order, as the HCNVersion_HCNProvince
                // edit; only the rule method differs.
                editsbase.HCNVersion_Check_Alpha( messages, Module.Fields["FK400119"].FieldEdit(1), Module.Fields["FK400117"].FieldEdit(1) );
            }
        }
    }

    public class ZENVAFEN_HCNVersion_Check_IOEdit : cEdit
    {
        public ZENVAFEN_HCNVersion_Check_IOEdit(LORLANIX.ClassInterfaces.IModule module, bool externalOccurrence) : base(module, "HCNVersion_Check_IO", externalOccurrence)
        {}

        public override void Validate( int occurrenceNumber, LORLANIX.ClassInterfaces.IMessages messages ) {
            ZENVAFEN_EditMethodsBase editsbase = LORLANIX.EditsRules.ZENVAFEN_EditMethodsFactory.Create( Module.ModuleElement.RecordElement.FiscalYear );

            if ( editsbase != null ) {
                // Again the FK400119 and FK400117 pair; only the rule called is different.
                editsbase.HCNVersion_Check_IO( messages, Module.Fields["FK400119"].FieldEdit(1), Module.Fields["FK400117"].FieldEdit(1) );
            }
        }
    }

    public class ZENVAFEN_HCN_Check_9Edit : cEdit
    {
        public ZENVAFEN_HCN_Check_9Edit(LORLANIX.ClassInterfaces.IModule module, bool externalOccurrence) : base(module, "HCN_Check_9", externalOccurrence)
        {}

        public override void Validate( int occurrenceNumber, LORLANIX.ClassInterfaces.IMessages messages ) {
            ZENVAFEN_EditMethodsBase editsbase = LORLANIX.EditsRules.ZENVAFEN_EditMethodsFactory.Create( Module.ModuleElement.RecordElement.FiscalYear );

            if ( editsbase != null ) {
                // Here FK400118 comes first and FK400117 second; this edit and the two below all
                // pass that pair and differ only in the rule they call.
                editsbase.HCN_Check_9( messages, Module.Fields["FK400118"].FieldEdit(1), Module.Fields["FK400117"].FieldEdit(1) );
            }
        }
    }

    public class ZENVAFEN_HCN_HCNProvince_99Edit : cEdit
    {
        public ZENVAFEN_HCN_HCNProvince_99Edit(LORLANIX.ClassInterfaces.IModule module, bool externalOccurrence) : base(module, "HCN_HCNProvince_99", externalOccurrence)
        {}

        public override void Validate( int occurrenceNumber, LORLANIX.ClassInterfaces.IMessages messages ) {
            ZENVAFEN_EditMethodsBase editsbase = LORLANIX.EditsRules.ZENVAFEN_EditMethodsFactory.Create( Module.ModuleElement.RecordElement.FiscalYear );

            if ( editsbase != null ) {
                editsbase.HCN_HCNProvince_99( messages, Module.Fields["FK400118"].FieldEdit(1), Module.Fields["FK400117"].FieldEdit(1) );
            }
        }
    }

    public class ZENVAFEN_HCN_HCNProvinceEdit : cEdit
    {
        public ZENVAFEN_HCN_HCNProvinceEdit(LORLANIX.ClassInterfaces.IModule module, bool externalOccurrence) : base(module, "HCN_HCNProvince", externalOccurrence)
        {}

        public override void Validate( int occurrenceNumber, LORLANIX.ClassInterfaces.IMessages messages ) {
            ZENVAFEN_EditMethodsBase editsbase = LORLANIX.EditsRules.ZENVAFEN_EditMethodsFactory.Create( Module.ModuleElement.RecordElement.FiscalYear );

            if ( editsbase != null ) {
                editsbase.HCN_HCNProvince( messages, Module.Fields["FK400118"].FieldEdit(1), Module.Fields["FK400117"].FieldEdit(1) );
            }
        }
    }
}
