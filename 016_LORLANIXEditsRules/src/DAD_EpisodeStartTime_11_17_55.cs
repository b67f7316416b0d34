using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// 11 17 55: Episode Start Time
    /// 
    /// If [start of episode] equals [Date of discharge / death - date of transfer- leaving Hospital], then [time at start of medical service - type 1-11] should precede or equal [Discharge time / time of death].
    /// </summary>
    public class DAD_EpisodeStartTime_11_17_55 : cEdit
    {
        public DAD_EpisodeStartTime_11_17_55(IModule module, bool externalOccurrence) : base(module, "11 17 55", externalOccurrence)
        { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // FK11305 and FK11309 are passed as occurrence lists. A fiscal year without a rule set
            // produces no message.
            DAD_EditMethodFactory.Create(this.Module.ModuleElement.RecordElement.FiscalYear)?
                .EpisodeStartTime_11_17_55(messages, occurrenceNumber,
                    this.Module.Fields["FK11305"].FieldEdits(),
                    this.Module.Fields["FK11309"].FieldEdits());
        }
    }
}
