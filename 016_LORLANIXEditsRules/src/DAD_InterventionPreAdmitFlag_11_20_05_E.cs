using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// 11 20 05e: Intervention-Pre-admit flag 
    /// 
    /// If [patient service component - type 1-11] is 'Ambulatory Surgery' (WE010), [Institution Identifier] is not a day procedure facility, and [admission category - type 1-11] is 'planned admission or day procedure without overnight stay' (102), then [Intervention Pre-admit flag] should be 'N'.
    /// </summary>
    public class DAD_InterventionPreAdmitFlag_11_20_05_E : cEdit
    {
        public DAD_InterventionPreAdmitFlag_11_20_05_E(IModule module, bool externalOccurrence) : base(module, "11 20 05e", externalOccurrence)
        { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // When the occurrence is external, the check is forced onto occurrence 0.
            if (this.ExternalOccurrence)
            {
                occurrenceNumber = 0;
            }

            // Two occurrence lists are indexed by occurrenceNumber. FK10302 goes in as a single
            // record value, which that number does not index.
            DAD_EditMethodFactory.Create(this.Module.ModuleElement.RecordElement.FiscalYear)?
                .InterventionPreAdmitFlag_11_20_05_E(messages, occurrenceNumber,
                    this.Module.Fields["FK11323"].FieldEdits(),
                    this.Module.Fields["FK11304"].FieldEdits(),
                    this.Module.Fields["FK10302"].FieldEdit());
        }
    }
}
