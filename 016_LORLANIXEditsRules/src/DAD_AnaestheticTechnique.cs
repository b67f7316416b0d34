/*
 * Five anaesthetic-technique edits, each a cEdit subclass that gives its edit code to the base
 * class and, on Validate, hands the check to a rule object chosen by the record's fiscal year.
 * Every Validate follows one path. DAD_EditMethodFactory.Create picks the rule set for the year,
 * the edit pulls the field edit collections it needs from Module.Fields by key, and the matching
 * AnaestheticTechnique method writes its findings into messages. None of the classes keeps state
 * of its own; each reads the module given at construction.
 */
using LORLANIX.ClassInterfaces;
namespace LORLANIX.EditsRules
{
    public class DAD_AnaestheticTechnique_11_12_59 : cEdit
    {
        /// <summary>
        /// The code string given to the base constructor mirrors the class name suffix, so this
        /// edit registers as 11 12 59.
        /// </summary>
        public DAD_AnaestheticTechnique_11_12_59(IModule module, bool externalOccurrence)
            : base(module, "11 12 59", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // If Create returns null for the fiscal year, the null-conditional call skips the rule
            // method and also the Module.Fields lookups in its argument list, so no message is
            // added.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)
                ?.AnaestheticTechnique_11_12_59(
                    messages, occurrenceNumber, Module.Fields["FK11319"].FieldEdits(), Module.Fields["FK11309"].FieldEdits());
        }
    }

    public class DAD_AnaestheticTechnique_11_12_16 : cEdit
    {
        public DAD_AnaestheticTechnique_11_12_16(IModule module, bool externalOccurrence)
            : base(module, "11 12 16", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // Same path as 11 12 59, with the FK11304 collection placed between FK11319 and
            // FK11309; the arguments are positional, so their order must match the rule method's
            // parameters.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)
                ?.AnaestheticTechnique_11_12_16(
                    messages, occurrenceNumber, Module.Fields["FK11319"].FieldEdits(), Module.Fields["FK11304"].FieldEdits(),
                    Module.Fields["FK11309"].FieldEdits());
        }
    }

    public class DAD_AnaestheticTechnique_11_12_05 : cEdit
    {
        public DAD_AnaestheticTechnique_11_12_05(IModule module, bool externalOccurrence)
            : base(module, "11 12 05", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // Only the FK11319 collection goes to the rule here, with the occurrence number
            // unchanged.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)
                ?.AnaestheticTechnique_11_12_05(
                    messages, occurrenceNumber, Module.Fields["FK11319"].FieldEdits());
        }
    }

    public class DAD_AnaestheticTechnique_11_12_52 : cEdit
    {
        public DAD_AnaestheticTechnique_11_12_52(IModule module, bool externalOccurrence)
            : base(module, "11 12 52", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // 11 12 52 and 11 12 51 pass the same two collections, FK11319 and FK11321, so any
            // difference between them lies in the rule method called.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)
                ?.AnaestheticTechnique_11_12_52(
                    messages, occurrenceNumber, Module.Fields["FK11319"].FieldEdits(), Module.Fields["FK11321"].FieldEdits());
        }
    }

    public class DAD_AnaestheticTechnique_11_12_51 : cEdit
    {
        public DAD_AnaestheticTechnique_11_12_51(IModule module, bool externalOccurrence)
            : base(module, "11 12 51", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)
                ?.AnaestheticTechnique_11_12_51(
                    messages, occurrenceNumber, Module.Fields["FK11319"].FieldEdits(), Module.Fields["FK11321"].FieldEdits());
        }
    }
}
