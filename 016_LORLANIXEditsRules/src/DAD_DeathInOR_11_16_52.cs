using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// 11 16 52: Death in OR (Incident Report) Recommendation
    /// 
    /// If [disposition] equals 'Departed; Death' (71), then [special recovery room disposition] should not equal 'Operating Room; Unplanned return' (6) on [Date of discharge / death - date of transfer- leaving Hospital] & [Discharge time / time of death].
    /// </summary>
    public class DAD_DeathInOR_11_16_52 : cEdit
    {
        public DAD_DeathInOR_11_16_52(IModule module, bool externalOccurrence) : base(module, "11 16 52", externalOccurrence)
        { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // The check is record-level. Single values of FK12202 and FK11309 are passed, and a
            // missing rule set for the fiscal year skips it.
            DAD_EditMethodFactory.Create(this.Module.ModuleElement.RecordElement.FiscalYear)?
                .DeathInOR_11_16_52(messages,
                    this.Module.Fields["FK12202"].FieldEdit(),
                    this.Module.Fields["FK11309"].FieldEdit());
        }
    }
}
