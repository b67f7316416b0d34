using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// 11 17 10: Episode Start Time
    /// 
    /// If [admission category - type 1-11] equals 'unborn' (107), then [time at start of medical service - type 1-11] should be blank.
    /// </summary>
    public class DAD_EpisodeStartTime_11_17_10 : cEdit
    {
        public DAD_EpisodeStartTime_11_17_10(IModule module, bool externalOccurrence) : base(module, "11 17 10", externalOccurrence)
        { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // FK11305 and FK11304 are passed as parallel occurrence lists, so occurrenceNumber
            // must index the same entry in both.
            DAD_EditMethodFactory.Create(this.Module.ModuleElement.RecordElement.FiscalYear)?
                .EpisodeStartTime_11_17_10(messages, occurrenceNumber,
                    this.Module.Fields["FK11305"].FieldEdits(),
                    this.Module.Fields["FK11304"].FieldEdits());
        }
    }
}
