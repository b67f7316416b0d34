using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// 11 16 05: Death in OR (DAD) Error
    /// 
    /// If [disposition ] equals 'Departed; Death' (71) or 'Died in the emergency department' (56), then [special recovery room disposition ] should not equal 'Operating Room; Planned services' (4) or 'Operating Room; Unplanned return' (6).
    /// </summary>
    public class DAD_DeathInOR_11_16_05 : cEdit
    {
        public DAD_DeathInOR_11_16_05(IModule module, bool externalOccurrence) : base(module, "11 16 05", externalOccurrence)
        { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // This check takes no occurrence number. It reads only the single value of FK12202
            // through FieldEdit, so it works once per record.
            DAD_EditMethodFactory.Create(this.Module.ModuleElement.RecordElement.FiscalYear)?
                .DeathInOR_11_16_05(messages,
                    this.Module.Fields["FK12202"].FieldEdit());
        }
    }
}
