using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// 11 21 51: Episode Duration (Reasonableness)
    /// 
    /// If [Start of episode], [end of episode], [Time at start of medical service - type 1-11], and [Time at completion of medical service - type 1-11] are present, the dates and time should not be more than 99 years apart (e.g., date of birth = 1916, start of episode = 2015). Exception: in a hospital with maternity records individually coded out with mother's date of birth, a newborn episode could be longer than 99 years gap if: mother's date of birth is used for [Date of admission / date of birth - date of transfer into Hospital], and the [end of episode] = Date of transfer of newborn recorded elsewhere.
    /// </summary>
    public class DAD_EpisodeDuration_11_21_51 : cEdit
    {
        public DAD_EpisodeDuration_11_21_51(IModule module, bool externalOccurrence) : base(module, "11 21 51", externalOccurrence)
        { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // This passes the same four occurrence lists as 11 21 05. Only the rule method
            // differs, so keep the argument order identical.
            DAD_EditMethodFactory.Create(this.Module.ModuleElement.RecordElement.FiscalYear)?
                .EpisodeDuration_11_21_51(messages, occurrenceNumber,
                    this.Module.Fields["FK11304"].FieldEdits(),
                    this.Module.Fields["FK11305"].FieldEdits(),
                    this.Module.Fields["FK11306"].FieldEdits(),
                    this.Module.Fields["FK11307"].FieldEdits());
        }
    }
}
