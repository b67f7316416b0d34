/*
 * Four checks on the FK20104 value, each under its own "03 02" code. All four pass exactly the
 * same arguments, messages and FK20104, to the method set DAD_EditMethodFactory returns for the
 * fiscal year, so they differ only in which factory method they call. When the factory returns
 * null, none of them does anything. They keep no state, and their order does not matter.
 */
using LORLANIX.ClassInterfaces;
namespace LORLANIX.EditsRules
{
    public class SDS_PostalCode_03_02_16 : cEdit
    {
        public SDS_PostalCode_03_02_16(IModule module, bool externalOccurrence)
            : base(module, "03 02 16", externalOccurrence)
        { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // Adding another postal-code rule follows the same shape: a factory method plus a
            // class like this one with its own code.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.PostalCode_03_02_16(messages, Module.Fields["FK20104"].FieldEdit(1));
        }
    }

    public class SDS_PostalCode_03_02_51 : cEdit
    {
        public SDS_PostalCode_03_02_51(IModule module, bool externalOccurrence)
            : base(module, "03 02 51", externalOccurrence)
        { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.PostalCode_03_02_51(messages, Module.Fields["FK20104"].FieldEdit(1));
        }
    }

    public class SDS_PostalCode_03_02_11 : cEdit
    {
        public SDS_PostalCode_03_02_11(IModule module, bool externalOccurrence)
            : base(module, "03 02 11", externalOccurrence)
        { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.PostalCode_03_02_11(messages, Module.Fields["FK20104"].FieldEdit(1));
        }
    }

    public class SDS_PostalCode_03_02_06 : cEdit
    {
        public SDS_PostalCode_03_02_06(IModule module, bool externalOccurrence)
            : base(module, "03 02 06", externalOccurrence)
        { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.PostalCode_03_02_06(messages, Module.Fields["FK20104"].FieldEdit(1));
        }
    }
}
