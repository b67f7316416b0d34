using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// 11 19 05: Episode End Time
    /// 
    /// If [end of episode] is blank, then [time at completion of medical service - type 1-11] should be blank.
    /// </summary>
    public class DAD_EpisodeEndTime_11_19_05 : cEdit
    {
        public DAD_EpisodeEndTime_11_19_05(IModule module, bool externalOccurrence) : base(module, "11 19 05", externalOccurrence)
        { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // FK11307 goes in as the full occurrence list, and occurrenceNumber picks the entry. A
            // null factory result skips the check.
            DAD_EditMethodFactory.Create(this.Module.ModuleElement.RecordElement.FiscalYear)?
                .EpisodeEndTime_11_19_05(messages, occurrenceNumber,
                    this.Module.Fields["FK11307"].FieldEdits());
        }
    }
}
