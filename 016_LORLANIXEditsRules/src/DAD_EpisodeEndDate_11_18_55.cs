using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// 11 18 55: Episode End Date
    /// 
    /// If [end of episode] equals [Date of discharge / death - date of transfer- leaving Hospital], then [date at completion of medical service - type 1-11] should equal [Date of discharge / death - date of transfer- leaving Hospital].
    /// </summary>
    public class DAD_EpisodeEndDate_11_18_55 : cEdit
    {
        public DAD_EpisodeEndDate_11_18_55(IModule module, bool externalOccurrence) : base(module, "11 18 55", externalOccurrence)
        { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // FK11306 and FK11309 are occurrence lists indexed by occurrenceNumber. A fiscal year
            // without a rule set reports nothing.
            DAD_EditMethodFactory.Create(this.Module.ModuleElement.RecordElement.FiscalYear)?
                .EpisodeEndDate_11_18_55(messages, occurrenceNumber,
                    this.Module.Fields["FK11306"].FieldEdits(),
                    this.Module.Fields["FK11309"].FieldEdits());
        }
    }
}
