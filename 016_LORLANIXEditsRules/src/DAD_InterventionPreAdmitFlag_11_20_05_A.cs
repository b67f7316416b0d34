using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// 11 20 05a: Intervention-Pre-admit flag 
    /// 
    /// Related to 11 20 05b.
    /// 
    /// If [Institution Identifier] is not a day procedure facility AND [patient service component - type 1-11] is 'Ambulatory Surgery' (WE010) or 'Hospital Based Surgery' (WE020) or 'Operating Room Based Invasive Procedures' (WE030) or 'Non-Operating Room Based Invasive Procedures' (WE040), then [intervention pre-admit flag] should be 'N'. If [Institution Identifier] is a day procedure facility.
    /// </summary>
    public class DAD_InterventionPreAdmitFlag_11_20_05_A : cEdit
    {
        public DAD_InterventionPreAdmitFlag_11_20_05_A(IModule module, bool externalOccurrence) : base(module, "11 20 05a", externalOccurrence)
        { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // FK11323 and FK11304 are parallel occurrence lists indexed by occurrenceNumber. An
            // external occurrence keeps the caller's number.
            DAD_EditMethodFactory.Create(this.Module.ModuleElement.RecordElement.FiscalYear)?
                .InterventionPreAdmitFlag_11_20_05_A(messages, occurrenceNumber,
                    this.Module.Fields["FK11323"].FieldEdits(),
                    this.Module.Fields["FK11304"].FieldEdits());
        }
    }
}
