using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// 11 20 05d: Intervention-Pre-admit flag 
    /// 
    /// If [patient service component - type 1-11] is 'Ambulatory Surgery' (WE010), then [intervention pre-admit flag] should be 'Y'.
    /// </summary>
    public class DAD_InterventionPreAdmitFlag_11_20_05_D : cEdit
    {
        public DAD_InterventionPreAdmitFlag_11_20_05_D(IModule module, bool externalOccurrence) : base(module, "11 20 05d", externalOccurrence)
        { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // FK11323 and FK11320 are occurrence lists indexed by occurrenceNumber. A fiscal year
            // without a rule set reports nothing.
            DAD_EditMethodFactory.Create(this.Module.ModuleElement.RecordElement.FiscalYear)?
                .InterventionPreAdmitFlag_11_20_05_D(messages, occurrenceNumber,
                    this.Module.Fields["FK11323"].FieldEdits(),
                    this.Module.Fields["FK11320"].FieldEdits());
        }
    }
}
