using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// 11 18 16: Episode End Date
    /// 
    /// If [patient service component - type 1-11] is Ambulatory Surgery (WE010) or Hospital Based Surgery (WE020) or Operating Room Based Invasive Procedures (WE030) and [institution identifier] is not a Stand-Alone Ambulatory Surgery Centre, then [special recovery room discharge time] should be on or between [date at completion of medical service - type 1-11] & [time at completion of medical service - type 1-11].
    /// </summary>
    public class DAD_EpisodeEndDate_11_18_16 : cEdit
    {
        public DAD_EpisodeEndDate_11_18_16(IModule module, bool externalOccurrence) : base(module, "11 18 16", externalOccurrence)
        { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // Five occurrence lists share one occurrenceNumber. The argument order must match the
            // rule method's parameters, because the parameter types alone do not tell them apart.
            DAD_EditMethodFactory.Create(this.Module.ModuleElement.RecordElement.FiscalYear)?
                .EpisodeEndDate_11_18_16(messages, occurrenceNumber,
                    this.Module.Fields["FK11306"].FieldEdits(),
                    this.Module.Fields["FK11314"].FieldEdits(),
                    this.Module.Fields["FK11311"].FieldEdits(),
                    this.Module.Fields["FK11309"].FieldEdits(),
                    this.Module.Fields["FK11320"].FieldEdits());
        }
    }
}
