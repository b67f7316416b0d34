using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// 11 18 01: Episode End Date
    ///
    /// If [end of episode] is blank, then [date at completion of medical service - type 1-11] should be blank.
    /// </summary>
    public class DAD_EpisodeEndDate_11_18_01 : cEdit
    {
        public DAD_EpisodeEndDate_11_18_01(IModule module, bool externalOccurrence) : base(module, "11 18 01", externalOccurrence)
        { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // FK11306 goes in as the full occurrence list, and occurrenceNumber picks the entry. A
            // null factory result skips the check.
            DAD_EditMethodFactory.Create(this.Module.ModuleElement.RecordElement.FiscalYear)?
                .EpisodeEndDate_11_18_01(messages, occurrenceNumber,
                    this.Module.Fields["FK11306"].FieldEdits());
        }
    }
}
