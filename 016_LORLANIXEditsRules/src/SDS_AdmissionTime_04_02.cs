/*
 * Two checks on the FK20303 value, bound to codes "04 02 16" and "04 02 05". Each gets the
 * fiscal-year method set from DAD_EditMethodFactory and, if one is returned, passes the messages
 * collection and that single field to its own rule method. The two are independent and may run in
 * either order.
 */
using LORLANIX.ClassInterfaces;
namespace LORLANIX.EditsRules
{
    public class SDS_AdmissionTime_04_02_16 : cEdit
    {
        public SDS_AdmissionTime_04_02_16(IModule module, bool externalOccurrence)
            : base(module, "04 02 16", externalOccurrence)
        { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.AdmissionTime_04_02_16(messages, Module.Fields["FK20303"].FieldEdit(1));
        }
    }

    public class SDS_AdmissionTime_04_02_05 : cEdit
    {
        public SDS_AdmissionTime_04_02_05(IModule module, bool externalOccurrence)
            : base(module, "04 02 05", externalOccurrence)
        { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.AdmissionTime_04_02_05(messages, Module.Fields["FK20303"].FieldEdit(1));
        }
    }
}
