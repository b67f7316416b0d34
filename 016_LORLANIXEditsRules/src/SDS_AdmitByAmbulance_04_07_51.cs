/*
 * Defines edit "04 07 51". AdmitByAmbulance_04_07_51 gets FK20307 first and FK20306 second, both
 * read with FieldEdit(1).
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;

public class SDS_AdmitByAmbulance_04_07_51 : cEdit
{
    public SDS_AdmitByAmbulance_04_07_51(
        IModule module,
        bool externalOccurrence
    )
        : base(module, "04 07 51", externalOccurrence) { }

    override public void Validate(int occurrenceNumber, IMessages messages)
    {
        // Arguments are positional, so swapping the two fields would change what the method
        // compares. A null from Create skips the call.
        DAD_EditMethodFactory.Create( Module.ModuleElement.RecordElement.FiscalYear )?.AdmitByAmbulance_04_07_51(
            messages,
            Module.Fields["FK20307"].FieldEdit(1),
            Module.Fields["FK20306"].FieldEdit(1)
        );
    }
}
