/*
 * Checks edit "08 01 57 NL". It passes FK10014, the record's PartOfCurrentRecordID setting parsed
 * to an integer, and the FK10903 collection with an occurrence number, to the fiscal-year edit
 * methods.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.EditsRules
{
    public class DAD_NL_TransferService_08_01_57 : cEdit
    {
        public DAD_NL_TransferService_08_01_57(IModule module, bool externalOccurrence)
            : base(module, "08 01 57 NL", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // External occurrences are checked as occurrence 0.
            if (ExternalOccurrence)
                occurrenceNumber = 0;
            var mod = DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            mod?.NL_TransferService_08_01_57(messages, occurrenceNumber, Module.Fields["FK10014"].FieldEdit(1), cCommonMethods.ParseInteger(Module.ModuleElement.RecordElement[eRecordSettingKey.PartOfCurrentRecordID]), Module.Fields["FK10903"].FieldEdits());
        }
    }
}
