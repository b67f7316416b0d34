/*
 * Runs edit 16 99 50 on the FieldEdits() of FK11703 together with FK10014, through the
 * implementation DAD_EditMethodFactory returns for the record's fiscal year.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.EditsRules;
using LORLANIX.Utility;

namespace LORLANIX.EditsRules
{
    public class DAD_ProjectNumber_16_99_50 : cEdit
    {
        public DAD_ProjectNumber_16_99_50(IModule module, bool externalOccurrence)
            : base(module, "16 99 50", externalOccurrence)
        {

        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // External occurrences are validated as occurrence 0, so a caller passing 2 in that
            // mode forwards 0.
            if (ExternalOccurrence)
            {
                occurrenceNumber = 0;
            }
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ProjectNumber_16_99_50(
                messages,
                occurrenceNumber,
                Module.Fields["FK11703"].FieldEdits(), 
                Module.Fields["FK10014"].FieldEdit(1)
            );
        }
    }
}
