using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// 11 18 17b: Episode End Date
    /// 
    /// Related to 11 18 17a.
    /// 
    /// If [special recovery room arrival date] is not blank and is less or equal to [date at start of medical service - type 1-11], [special recovery room discharge date] equals [special recovery room arrival date], then [date at completion of medical service - type 1-11] and [time at completion of medical service - type 1-11] should equal [special recovery room admit 2 - time].
    /// </summary>
    public class DAD_EpisodeEndDate_11_18_17_B : cEdit
    {
        public DAD_EpisodeEndDate_11_18_17_B(IModule module, bool externalOccurrence) : base(module, "11 18 17b", externalOccurrence)
        { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // When the occurrence is external, the check is forced onto occurrence 0 and the
            // caller's number is dropped.
            if (this.ExternalOccurrence)
            {
                occurrenceNumber = 0;
            }

            // FK11306 and FK11307 go in as occurrence lists. FK10402 and FK10403 go in as single
            // record values, which occurrenceNumber does not index.
            DAD_EditMethodFactory.Create(this.Module.ModuleElement.RecordElement.FiscalYear)?
                .EpisodeEndDate_11_18_17_B(messages, occurrenceNumber,
                    this.Module.Fields["FK11306"].FieldEdits(),
                    this.Module.Fields["FK11307"].FieldEdits(),
                    this.Module.Fields["FK10402"].FieldEdit(),
                    this.Module.Fields["FK10403"].FieldEdit());
        }
    }
}
