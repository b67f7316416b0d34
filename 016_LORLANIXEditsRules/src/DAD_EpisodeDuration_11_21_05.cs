using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// 11 21 05: Episode Duration
    ///
    /// If [Start of episode], [end of episode], [Time at start of medical service - type 1-11], and [Time at completion of medical service - type 1-11] are present, the dates and time should be within the [Date of admission / date of birth - date of transfer into Hospital] and [Date of discharge / death - date of transfer- leaving Hospital].
    /// </summary>
    public class DAD_EpisodeDuration_11_21_05 : cEdit
    {
        public DAD_EpisodeDuration_11_21_05(IModule module, bool externalOccurrence) : base(module, "11 21 05", externalOccurrence)
        { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // Four occurrence lists share one occurrenceNumber, and the argument order must match
            // the rule method's parameters.
            DAD_EditMethodFactory.Create(this.Module.ModuleElement.RecordElement.FiscalYear)?
                .EpisodeDuration_11_21_05(messages, occurrenceNumber,
                    this.Module.Fields["FK11304"].FieldEdits(),
                    this.Module.Fields["FK11305"].FieldEdits(),
                    this.Module.Fields["FK11306"].FieldEdits(),
                    this.Module.Fields["FK11307"].FieldEdits());
        }
    }
}
