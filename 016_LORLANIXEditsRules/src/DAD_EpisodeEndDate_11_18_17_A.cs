using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// 11 18 17a: Episode End Date
    /// 
    /// Related to 11 18 17b.
    /// 
    /// If [special recovery room arrival date] is not blank and is less or equal to [date at start of medical service - type 1-11], [special recovery room discharge date] is not blank and equals or follows [date at start of medical service - type 1-11], then [date at completion of medical service - type 1- 11] should equal [special recovery room discharge date]. In addition, if ([special recovery room discharge time] is not blank, and if [special recovery room discharge date] equals [date at start of medical service - type 1-11], the [time at completion of medical service - type 1-11] should equal [special recovery room discharge time].
    /// </summary>
    public class DAD_EpisodeEndDate_11_18_17_A : cEdit
    {
        public DAD_EpisodeEndDate_11_18_17_A(IModule module, bool externalOccurrence) : base(module, "11 18 17a", externalOccurrence)
        { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // Four occurrence lists are indexed by the same occurrenceNumber. Unlike 11 18 17b, an
            // external occurrence keeps the number the caller passed.
            DAD_EditMethodFactory.Create(this.Module.ModuleElement.RecordElement.FiscalYear)?
                .EpisodeEndDate_11_18_17_A(messages, occurrenceNumber,
                    this.Module.Fields["FK11306"].FieldEdits(),
                    this.Module.Fields["FK11307"].FieldEdits(),
                    this.Module.Fields["FK11304"].FieldEdits(),
                    this.Module.Fields["FK11305"].FieldEdits());
        }
    }
}
