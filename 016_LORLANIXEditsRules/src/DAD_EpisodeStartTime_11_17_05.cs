using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// 11 17 05: Episode start time
    ///
    /// If [start of episode] is blank, then [time at start of medical service - type 1-11] should be blank.
    /// </summary>
    public class DAD_EpisodeStartTime_11_17_05 : cEdit
    {
        public DAD_EpisodeStartTime_11_17_05(IModule module, bool externalOccurrence) : base(module, "11 17 05", externalOccurrence)
        { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // FK11305 goes in as the full occurrence list, and occurrenceNumber picks the entry to
            // check. A fiscal year with no rule set reports nothing.
            DAD_EditMethodFactory.Create(this.Module.ModuleElement.RecordElement.FiscalYear)?
                .EpisodeStartTime_11_17_05(messages, occurrenceNumber,
                    this.Module.Fields["FK11305"].FieldEdits());
        }
    }
}
