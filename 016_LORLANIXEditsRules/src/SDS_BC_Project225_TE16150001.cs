/*
 * Runs edit TE16150001_BC by handing the module, the state code, the reporting status and the
 * FK21719, FK21720 and FK21723–FK21725 field collections to BC_Project225_TE16150001. That method
 * lives on the edit-methods object chosen by the record's fiscal year. Validate does no checking
 * of its own.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// EditNumber: TE16150001_BC
    /// Edit Method: SDS_BC_Project225_TE16150001
    /// From 000 ValidateStates: FieldItem [3600] = "59"
    /// From 001 ValidateQuarter: (Qtr ≠ 1 AND FieldItem [3703] = "2"
    /// From 002 ValidateFormat: All Section 7, 8, and 9
    /// </summary>
    public class SDS_BC_Project225_TE16150001 : cEdit
    {
        public SDS_BC_Project225_TE16150001(IModule module, bool externalOccurrence)
            : base(module, "TE16150001_BC", externalOccurrence)
        {

        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // For an external occurrence, the caller's occurrence number is replaced with 0 before
            // the call, so the delegated method receives 0 instead.
            if (ExternalOccurrence)
            {
                occurrenceNumber = 0;
            }
            // If Create returns null for this fiscal year, the ?. on the next line skips the call
            // and the edit adds no message.
            DAD_EditMethodsBase DAD = DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            DAD?.BC_Project225_TE16150001(Module, messages, occurrenceNumber,
                                          Module.Fields["FK20014"].FieldEdit(1), // StateCode
                                          Module.Fields["FK21703"].FieldEdits(), // ReportingStatus
                                          Module.Fields["FK21719"].FieldEdits(), // Section7
                                          Module.Fields["FK21720"].FieldEdits(), // Section8
                                          Module.Fields["FK21723"].FieldEdits(), // Section9
                                          Module.Fields["FK21724"].FieldEdits(), // Section9A
                                          Module.Fields["FK21725"].FieldEdits());// Section9B
        }
    }
}
