using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    //ECCM0001
    //If method not performed field within ZENVAFEN section is not blank, ZENVAFEN intervention DIN/Session must be blank.
    public class NACRS_ZENVAFEN_DIN_Edit(IModule module, bool externalOccurrence)
            : cEdit(module, "ECCM0001", externalOccurrence)
    {
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            var FiscalYear = Module.ModuleElement.RecordElement.FiscalYear;

            // All FK32626 occurrences are passed, and the rule method picks the current one by
            // occurrenceNumber.
            var fieldEdits = Module.Fields["FK32626"].FieldEdits();

            var editMethods = NACRS_EditMethodFactory.Create(FiscalYear);
            // When there is no rule set for the year, the check is skipped.
            editMethods?.ZENVAFEN_DIN_Check(messages, occurrenceNumber, fieldEdits);
        }
    }
}
