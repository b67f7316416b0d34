/*
 * Runs edit 16 99 50 by passing an occurrence number, the FK21703 collection and the state code
 * read with FieldEdit(1) to ProjectNumber_16_99_50. The method is on the edit-methods object
 * chosen by the record's fiscal year. External occurrences are first reduced to occurrence 0.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// EditNumber: 16 99 50
    /// Edit Method: SDS_ProjectNumber_16_99_50
    /// From 000 ValidateStates: FieldItem [3600] = "00" override
    /// From 003 ValidateForeign: ReturnData("SDS_ProjectField4_FK16", {"0100", FieldItem [3703]}) = 2
    /// </summary>
    public class SDS_ProjectNumber_16_99_50 : cEdit
    {
        public SDS_ProjectNumber_16_99_50(IModule module, bool externalOccurrence)
            : base(module, "16 99 50", externalOccurrence)
        {

        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // For an external occurrence, the caller's occurrence number is replaced with 0 before
            // delegation.
            if (ExternalOccurrence)
            {
                occurrenceNumber = 0;
            }
            DAD_EditMethodsBase DAD = DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            // The reporting status collection precedes the single state code value, and arguments
            // bind by position. A null from Create skips the call.
            DAD?.ProjectNumber_16_99_50(messages, occurrenceNumber,
                                         Module.Fields["FK21703"].FieldEdits(),  // ReportingStatus
                                         Module.Fields["FK20014"].FieldEdit(1)); // StateCode
        }
    }
}
