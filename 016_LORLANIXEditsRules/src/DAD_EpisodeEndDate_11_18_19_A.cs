using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// 11 18 19a: Episode End Date 
    /// 
    /// Related to 11 18 19b.
    /// 
    /// If the [number of days in special care bed] is greater than 0, [Hospital Service Code - Medicine or Extramural] equals '15', and [special recovery room arrival time] is not blank, then the [admission category - type 1-11] should be either 'Admit and Resuscitate' (201) or 'Admit for Palliative Care' (204), [date at completion of medical service - type 1-11] should equal [special recovery room discharge date], and [time at completion of medical service - type 1-11] should equal [special recovery room discharge time].
    /// </summary>
    public class DAD_EpisodeEndDate_11_18_19_A : cEdit
    {
        public DAD_EpisodeEndDate_11_18_19_A(IModule module, bool externalOccurrence) : base(module, "11 18 19a", externalOccurrence)
        { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // An external occurrence is always checked as occurrence 0. Whatever number the caller
            // passed is ignored, so messages attach to the first entry.
            if (this.ExternalOccurrence)
            {
                occurrenceNumber = 0;
            }

            // FK11306 goes in as an occurrence list and FK10402 as a single value, so only the
            // list is indexed by occurrenceNumber.
            DAD_EditMethodFactory.Create(this.Module.ModuleElement.RecordElement.FiscalYear)?
                .EpisodeEndDate_11_18_19_A(messages, occurrenceNumber,
                    this.Module.Fields["FK11306"].FieldEdits(),
                    this.Module.Fields["FK10402"].FieldEdit());
        }
    }
}
