using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// 11 20 05c: Intervention-Pre-admit flag 
    /// 
    /// Related to 11 20 05a.
    /// 
    /// If [Institution Identifier] is not a day procedure facility AND [patient service component - type 1-11] is 'Ambulatory Surgery' (WE010) or 'Hospital Based Surgery' (WE020) or 'Operating Room Based Invasive Procedures' (WE030) or 'Non-Operating Room Based Invasive Procedures' (WE040), then [intervention pre-admit flag] should be 'N'. If [Institution Identifier] is not a day procedure facility and [patient service component - type 1-11] is not 'Ambulatory Surgery' (WE010) or 'Hospital Based Surgery' (WE020) or 'Operating Room Based Invasive Procedures' (WE030) or 'Non-Operating Room Based Invasive Procedures' (WE040), then [intervention pre-admit flag] should be left blank.
    /// </summary>
    public class DAD_InterventionPreAdmitFlag_11_20_05_C : cEdit
    {
        public DAD_InterventionPreAdmitFlag_11_20_05_C(IModule module, bool externalOccurrence) : base(module, "11 20 05c", externalOccurrence)
        { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // An external occurrence is always checked as occurrence 0, so messages attach to the
            // first entry.
            if (this.ExternalOccurrence)
            {
                occurrenceNumber = 0;
            }

            // The rule reads the value stored under the DatabaseNameErrorM record setting as well
            // as the FK11323 occurrence list. If that setting's value changes, the result of this
            // check can change.
            DAD_EditMethodFactory.Create(this.Module.ModuleElement.RecordElement.FiscalYear)?
                .InterventionPreAdmitFlag_11_20_05_C(messages, occurrenceNumber,
                    this.Module.ModuleElement.RecordElement[LORLANIX.ClassInterfaces.eRecordSettingKey.DatabaseNameErrorM],
                    this.Module.Fields["FK11323"].FieldEdits());
        }
    }
}
