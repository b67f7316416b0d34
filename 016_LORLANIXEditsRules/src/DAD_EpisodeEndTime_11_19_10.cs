using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// 11 19 10: Episode End Time
    /// 
    /// If [admission category - type 1-11] equals 'unborn' (107), then [time at completion of medical service - type 1-11] should be blank.
    /// </summary>
    public class DAD_EpisodeEndTime_11_19_10 : cEdit
    {
        public DAD_EpisodeEndTime_11_19_10(IModule module, bool externalOccurrence) : base(module, "11 19 10", externalOccurrence)
        { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // FK11307 and FK11304 are parallel occurrence lists, and occurrenceNumber must index
            // the same entry in both.
            DAD_EditMethodFactory.Create(this.Module.ModuleElement.RecordElement.FiscalYear)?
                .EpisodeEndTime_11_19_10(messages, occurrenceNumber,
                    this.Module.Fields["FK11307"].FieldEdits(),
                    this.Module.Fields["FK11304"].FieldEdits());
        }
    }
}
