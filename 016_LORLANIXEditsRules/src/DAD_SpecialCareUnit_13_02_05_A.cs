using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// 13 02 05a: Special Care Unit
    /// 
    /// If [special care unit ] is occupied at the end of the fiscal year and the patient is still in hospital at the end of the fiscal year ([time at completion of medical service - type 1-11] = #99:99), then [admission category - type 1-11] should be '106 At least one overnight stay in hospital' .
    /// </summary>
    public class DAD_SpecialCareUnit_13_02_05_A : cEdit
    {
        public DAD_SpecialCareUnit_13_02_05_A(IModule module, bool externalOccurrence) : base(module, "13 02 05a", externalOccurrence)
        { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        { if (this.ExternalOccurrence)
            {
                // An external occurrence is always checked as occurrence 0.
                occurrenceNumber = 0;
            }
            // FK11403 goes in as an occurrence list and FK10014 as a single record value. Only the
            // list is indexed by occurrenceNumber.
            DAD_EditMethodFactory.Create(this.Module.ModuleElement.RecordElement.FiscalYear)?
                .SpecialCareUnit_13_02_05_A(messages, occurrenceNumber,
                    this.Module.Fields["FK11403"].FieldEdits(),
                    this.Module.Fields["FK10014"].FieldEdit());
        }
    }
}
