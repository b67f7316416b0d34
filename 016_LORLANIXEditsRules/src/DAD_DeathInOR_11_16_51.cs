using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// 11 16 51: Death in OR (Timely Medical record review) Recommendation 
    /// 
    /// If [disposition] equals 'Departed; Death' (71), then [special recovery room disposition] should not equal 'Operating Room; Planned services' (4) on [Date of discharge / death - date of transfer- leaving Hospital] & [Discharge time / time of death].
    /// </summary>
    public class DAD_DeathInOR_11_16_51 : cEdit
    {
        public DAD_DeathInOR_11_16_51(IModule module, bool externalOccurrence = false) : base(module, "11 16 51", externalOccurrence)
        { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // The check is record-level, with no occurrence number. FieldEdit passes single values
            // of FK12202 and FK10405 instead of occurrence lists.
            DAD_EditMethodFactory.Create(this.Module.ModuleElement.RecordElement.FiscalYear)?
                .DeathInOR_11_16_51(messages,
                    this.Module.Fields["FK12202"].FieldEdit(),
                    this.Module.Fields["FK10405"].FieldEdit());
        }
    }
}
