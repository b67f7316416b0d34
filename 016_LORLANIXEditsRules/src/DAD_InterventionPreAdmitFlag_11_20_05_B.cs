using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// 11 20 05b: Intervention-Pre-admit flag 
    /// 
    /// Related to 11 20 05a.
    /// 
    /// If [Institution Identifier] is not a day procedure facility AND [patient service component - type 1-11] is 'Ambulatory Surgery' (WE010) or 'Hospital Based Surgery' (WE020) or 'Operating Room Based Invasive Procedures' (WE030) or 'Non-Operating Room Based Invasive Procedures' (WE040), then [intervention pre-admit flag] should be 'N'. If [Institution Identifier] is a not day procedure facility AND [patient service component - type 1-11] is not 'Ambulatory Surgery' (WE010) or 'Hospital Based Surgery' (WE020) or 'Operating Room Based Invasive Procedures' (WE030) or 'Non-Operating Room Based Invasive Procedures' (WE040), then [intervention pre-admit flag] should be left blank.
    /// </summary>
    public class DAD_InterventionPreAdmitFlag_11_20_05_B : cEdit
    {
        public DAD_InterventionPreAdmitFlag_11_20_05_B(IModule module, bool externalOccurrence) : base(module, "11 20 05b", externalOccurrence)
        { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // This takes the same field pair as 11 20 05a, but the 11 20 05b rule method judges
            // it. FK11323 and FK11304 are passed as occurrence lists.
            DAD_EditMethodFactory.Create(this.Module.ModuleElement.RecordElement.FiscalYear)?
                .InterventionPreAdmitFlag_11_20_05_B(messages, occurrenceNumber,
                    this.Module.Fields["FK11323"].FieldEdits(),
                    this.Module.Fields["FK11304"].FieldEdits());
        }
    }
}
