/*
 * Runs the "11 11 16 ON" edit on a module by passing its field values to the check method that
 * Create returns for the record's fiscal year.
 */
namespace LORLANIX.EditsRules
{
    public class SDS_ON_Anaesthetist_11_11_16 : cEdit
    {
        public SDS_ON_Anaesthetist_11_11_16(LORLANIX.ClassInterfaces.IModule module, bool externalOccurrence) : base(module, "11 11 16 ON", externalOccurrence)
        {

        }
        public override void Validate(int occurrenceNumber, LORLANIX.ClassInterfaces.IMessages messages)
        {
            // For an external occurrence, the caller's number is replaced with 0 before it is
            // passed on, so an incoming 3 reaches the check as 0.
            if (this.ExternalOccurrence)
            {
                occurrenceNumber = 0;
            }
            // If Create returns null, the ?. skips the call and none of the Fields lookups run.
            // Birth date alone is read with FieldEdit(1).
            DAD_EditMethodFactory.Create(this.Module.ModuleElement.RecordElement.FiscalYear)
                ?.ON_Anaesthetist_11_11_16(messages,
                        occurrenceNumber,
                        Module.Fields["FK20014"].FieldEdit(1), //BIRTH DATE 
                        Module.Fields["FK21318"].FieldEdits(), //TYPE OF ANAESTHETIST
                        Module.Fields["FK21304"].FieldEdits(), //ANAESTHETIST
                        Module.Fields["FK21319"].FieldEdits(), //NUMBER OF ANAESTHETIST
                        Module.Fields["FK21311"].FieldEdits(), //TYPE OF ANAESTHETIC
                        Module.Fields["FK21320"].FieldEdits(), //LOCAL_ANAESTHETIC
                        Module.Fields["FK21309"].FieldEdits() //PROCEDURE DATE
        );
        }
    }
}
