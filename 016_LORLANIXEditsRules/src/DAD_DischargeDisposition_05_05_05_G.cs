using System.Linq;
using LORLANIX.ClassInterfaces;
using LORLANIX.EditsRules;

namespace LORLANIX.EditsRules;

/// <summary>
///   Edit 05_05_05G: If discharge disposition is not (M); then the type of discharge (MRDT) must 
///   not  be from an outpatient clinic, outpatient department or day surgery.
/// </summary>
public class DAD_DischargeDisposition_05_05_05_G : cEdit
{
    public DAD_DischargeDisposition_05_05_05_G(IModule module, bool externalOccurrence = false)
        : base(module, "05 05 05G", externalOccurrence)
    {
    }

    /// <summary>
    /// The occurrence number is not used, so every occurrence is checked in one call.
    /// </summary>
    public override void Validate(int occurrenceNumber, IMessages messages) {
        // The discharge type is one value, while the two intervention fields are passed as lists
        // covering every occurrence.
        DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?
                                 .DischargeDisposition_05_05_05_G(messages
                                                                , Module.Fields["FK10405"].FieldEdit()    // discharge type
                                                                , Module.Fields["FK11309"].FieldEdits()
                                                                , Module.Fields["FK11311"].FieldEdits());
    }
}
