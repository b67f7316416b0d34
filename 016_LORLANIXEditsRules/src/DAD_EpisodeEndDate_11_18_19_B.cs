using System.Linq;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// 11 18 19b: Episode End Date 
    /// 
    /// Related to 11 18 19a.
    /// 
    /// If the encounter is classified as multisite, [Hospital Service Code - Medicine or Extramural] equals '15', the [number of days in special care bed] is greater than 0, the patient has been transferred into the current submitter institution from another hospital (see Group #01), and the patient has been in the special care unit from admission into this submitter facility, then the [admission category - type 1-11] should be 'At least one overnight stay in hospital' (106) and [date at completion of medical service - type 1-11] should equal the [special recovery room discharge date] and [time at completion of medical service - type 1-11] should equal [special recovery room discharge time].
    /// </summary>
    public class DAD_EpisodeEndDate_11_18_19_B : cEdit
    {
        public DAD_EpisodeEndDate_11_18_19_B(IModule module, bool externalOccurrence) : base(module, "11 18 19b", externalOccurrence)
        { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // FK11306 goes in as an occurrence list and FK10302 as a single value. An external
            // occurrence keeps the caller's occurrenceNumber here.
            DAD_EditMethodFactory.Create(this.Module.ModuleElement.RecordElement.FiscalYear)?
                .EpisodeEndDate_11_18_19_B(messages, occurrenceNumber,
                    this.Module.Fields["FK11306"].FieldEdits(),
                    this.Module.Fields["FK10302"].FieldEdit());
        }
    }
}
