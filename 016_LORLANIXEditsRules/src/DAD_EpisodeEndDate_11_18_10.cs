using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// 11 18 10: Episode End Date
    /// 
    /// If [admission category - type 1-11] equals 'unborn' (107), then [date at completion of medical service - type 1-11] should be blank.
    /// </summary>
    public class DAD_EpisodeEndDate_11_18_10 : cEdit
    {
        public DAD_EpisodeEndDate_11_18_10(IModule module, bool externalOccurrence) : base(module, "11 18 10", externalOccurrence)
        { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // FK11306 and FK11304 are parallel occurrence lists indexed by occurrenceNumber. A
            // fiscal year with no rule set reports nothing.
            DAD_EditMethodFactory.Create(this.Module.ModuleElement.RecordElement.FiscalYear)?
                .EpisodeEndDate_11_18_10(messages, occurrenceNumber,
                    this.Module.Fields["FK11306"].FieldEdits(),
                    this.Module.Fields["FK11304"].FieldEdits());
        }
    }
}
