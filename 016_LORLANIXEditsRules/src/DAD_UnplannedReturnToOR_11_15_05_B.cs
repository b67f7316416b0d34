using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// 11 15 05b: Unplanned Return to OR (Not Recov) (DAD)
    ///
    /// If [special recovery room disposition ] equals 'Operating Room; Unplanned return' (6) and [Procedure Type 1-21] is not equal to an Operating Room Diagnostic Procedure, then the length of the [Length of stay] should equal 0.
    /// </summary>
    public class DAD_UnplannedReturnToOR_11_15_05_B : cEdit
    {
        public DAD_UnplannedReturnToOR_11_15_05_B(IModule module, bool externalOccurrence) : base(module, "11 15 05b", externalOccurrence)
        { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // The rule logic is chosen by the record's fiscal year. When no rule set exists for
            // that year, the null-conditional call does nothing and no message is reported.
            DAD_EditMethodFactory.Create(this.Module.ModuleElement.RecordElement.FiscalYear)?
                .UnplannedReturnToOR_11_15_05_B(messages, occurrenceNumber,
                    this.Module.Fields["FK11322"].FieldEdits());
        }
    }
}
