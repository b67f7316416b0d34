/*
 * Defines edit "04 14 16". TimePatientLeftED_04_14_16 gets FK20310 first and FK20309 second, the
 * reverse of the order used by DatePatientLeftED_04_13_16.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;

public class SDS_TimePatientLeftED_04_14_16 : cEdit
{
    public SDS_TimePatientLeftED_04_14_16(
        IModule module,
        bool externalOccurrence
    )
        : base(module, "04 14 16", externalOccurrence) { }

    override public void Validate(int occurrenceNumber, IMessages messages)
    {
        // Because the arguments are positional, the reversed order is significant. A null from
        // Create skips the call.
        DAD_EditMethodFactory.Create( Module.ModuleElement.RecordElement.FiscalYear )?.TimePatientLeftED_04_14_16(
            messages,
            Module.Fields["FK20310"].FieldEdit(1),
            Module.Fields["FK20309"].FieldEdit(1)
        );
    }
}
