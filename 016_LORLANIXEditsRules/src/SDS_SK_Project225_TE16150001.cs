/*
 * Runs edit TE16150001_SK by handing the module, the state code, the reporting status and the
 * FK21719, FK21720 and FK21723–FK21725 field collections to SK_Project225_TE16150001. That method
 * is on the edit-methods object picked by the record's fiscal year. Validate itself performs no
 * checks.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// EditNumber: TE16150001_SK
    /// Edit Method: SDS_SK_Project225_TE16150001
    /// From 000 ValidateStates: FieldItem [3600] = "09"
    /// From 001 ValidateQuarter: (Qtr ≠ 1 AND FieldItem [3703] = "2"
    /// From 002 ValidateFormat: All Section 5, 6, and 7
    /// Combine with 16 17 89 and 16 17 90
    /// </summary>
    public class SDS_SK_Project225_TE16150001 : cEdit
    {
        public SDS_SK_Project225_TE16150001(IModule module, bool externalOccurrence)
            : base(module, "TE16150001_SK", externalOccurrence)
        {

        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // For an external occurrence, the occurrence number is set to 0 before the call, so
            // the delegated method receives 0 instead of the caller's value.
            if (ExternalOccurrence)
            {
                occurrenceNumber = 0;
            }
            // If Create returns null, the ?. call below is skipped and the edit adds no message.
            // Arguments bind by position, so the module and messages must stay ahead of the
            // fields.
            DAD_EditMethodsBase DAD = DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            DAD?.SK_Project225_TE16150001(Module, messages, occurrenceNumber,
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
