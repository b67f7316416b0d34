using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// 11 17 16: Episode Start Time
    /// 
    /// If [patient service component - type 1 -11] is Ambulatory Surgery (WE010) or Hospital Based Surgery (WE020) or Operating Room Based Invasive Procedures (WE030) and [institution identifier] is not a Stand-Alone Ambulatory Surgery Centre, then [time at start of medical service - type 1-11] should be within [special recovery room arrival time].
    /// </summary>
    public class DAD_EpisodeStartTime_11_17_16 : cEdit
    {
        public DAD_EpisodeStartTime_11_17_16(IModule module, bool externalOccurrence) : base(module, "11 17 16", externalOccurrence)
        { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // Five fields go in as occurrence lists, all indexed by the same occurrenceNumber. The
            // argument order has to match the rule method's parameters, because several of them
            // share a type.
            DAD_EditMethodFactory.Create(this.Module.ModuleElement.RecordElement.FiscalYear)?
                .EpisodeStartTime_11_17_16(messages, occurrenceNumber,
                    this.Module.Fields["FK11305"].FieldEdits(),
                    this.Module.Fields["FK11314"].FieldEdits(),
                    this.Module.Fields["FK11311"].FieldEdits(),
                    this.Module.Fields["FK11309"].FieldEdits(),
                    this.Module.Fields["FK11320"].FieldEdits());
        }
    }
}
