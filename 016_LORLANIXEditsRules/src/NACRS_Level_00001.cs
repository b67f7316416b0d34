/*
 * Edit Level_00001 runs Level_00001 from the fiscal year's edit methods on the module's ModuleID
 * and fields FK32304 and FK32309.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class NACRS_Level_00001 : cEdit
    {
        public NACRS_Level_00001(IModule module, bool externalOccurrence) : base(module, "Level_00001", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            var editMethod = NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            // A null methods object for the year skips the call.
            editMethod?.Level_00001(messages, Module.ModuleElement.ModuleID, Module.Fields["FK32304"].FieldEdit(1), Module.Fields["FK32309"].FieldEdit(1));
        }
    }
}
