using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// 11 15 51: Unplanned Return to OR Recommendation
    /// 
    /// If [special recovery room disposition ] equals 'Operating Room; Unplanned return' (6) and [Procedure Type 1-21] is not equal to an Operating Room Diagnostic Procedure, then [Encounter involved "unplanned return to OR"? ] should be "No".
    /// </summary>
    public class DAD_UnplannedReturnToOR_11_15_51 : cEdit
    {
        public DAD_UnplannedReturnToOR_11_15_51(IModule module, bool externalOccurrence) : base(module, "11 15 51", externalOccurrence)
        { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // Any fiscal year without a rule set skips the check silently, because Create can
            // return null.
            DAD_EditMethodFactory.Create(this.Module.ModuleElement.RecordElement.FiscalYear)?
                .UnplannedReturnToOR_11_15_51(messages, occurrenceNumber,
                    this.Module.Fields["FK11322"].FieldEdits(),
                    this.Module.Fields["FK11304"].FieldEdits());
        }
    }
}
