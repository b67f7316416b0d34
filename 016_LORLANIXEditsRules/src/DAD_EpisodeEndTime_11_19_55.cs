using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// 11 19 55: Episode End Time
    /// 
    /// If [end of episode] equals [Date of discharge / death - date of transfer- leaving Hospital], then [time at completion of medical service - type 1-11] should precede or equal [Discharge time / time of death].
    /// </summary>
    public class DAD_EpisodeEndTime_11_19_55 : cEdit
    {
        public DAD_EpisodeEndTime_11_19_55(IModule module, bool externalOccurrence) : base(module, "11 19 55", externalOccurrence)
        { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // FK11307 and FK11309 are occurrence lists. A fiscal year without a rule set produces
            // no message.
            DAD_EditMethodFactory.Create(this.Module.ModuleElement.RecordElement.FiscalYear)?
                .EpisodeEndTime_11_19_55(messages, occurrenceNumber,
                    this.Module.Fields["FK11307"].FieldEdits(),
                    this.Module.Fields["FK11309"].FieldEdits());
        }
    }
}
