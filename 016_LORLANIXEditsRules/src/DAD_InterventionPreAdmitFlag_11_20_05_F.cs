using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// 11 20 05f: Intervention-Pre-admit flag 
    /// 
    /// If [patient service component - type 1-11] is 'Non-Operating Room Based Invasive Procedures' (WE040), [Institution Identifier] is not a day procedure facility, and [admission category - type 1-11] is 'Emergency, without hospital admission' (103), then [intervention pre-admit flag] should be 'N'.
    /// </summary>
    public class DAD_InterventionPreAdmitFlag_11_20_05_F : cEdit
    {
        public DAD_InterventionPreAdmitFlag_11_20_05_F(IModule module, bool externalOccurrence) : base(module, "11 20 05f", externalOccurrence)
        { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // An external occurrence is always checked as occurrence 0. The caller's number is
            // dropped.
            if (this.ExternalOccurrence)
            {
                occurrenceNumber = 0;
            }

            // FK11323 and FK11305 are occurrence lists. FK10303 is a single record value, which
            // occurrenceNumber does not index.
            DAD_EditMethodFactory.Create(this.Module.ModuleElement.RecordElement.FiscalYear)?
                .InterventionPreAdmitFlag_11_20_05_F(messages, occurrenceNumber,
                    this.Module.Fields["FK11323"].FieldEdits(),
                    this.Module.Fields["FK11305"].FieldEdits(),
                    this.Module.Fields["FK10303"].FieldEdit());
        }
    }
}
