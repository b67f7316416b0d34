using LORLANIX.ClassInterfaces;
using LORLANIX.EditsRules;

namespace LORLANIX.EditsRules;

/// <summary>
///   Edits 03_29_16NL: In NL, the weight [FK11324] must be recorded for verification 
///   if the alternate level of care code [FK1225] = 5, 6, 7 or 9. (Verification)
/// </summary>
public class DAD_NL_Weight_03_29_16 : cEdit
{
    public DAD_NL_Weight_03_29_16(IModule module, bool externalOccurrence = false)
        : base(module, "03 29 16NL", externalOccurrence)
    {
    }

    /// <summary>
    /// This edit takes no occurrence number; the project, newborn and weight fields are single
    /// values for the whole record.
    /// </summary>
    public override void Validate(int occurrenceNumber, IMessages messages) {
        // If the factory returns null for this fiscal year, no weight check runs and no message is
        // reported.
        DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?
                                 .NL_Weight_03_29_16(messages,
                                                   Module.Fields["FK10014"].FieldEdit(),         // project
                                                   Module.Fields["FK10120"].FieldEdit(),         // newborn
                                                   Module.Fields["FK10306"].FieldEdit());        // weight
    }
}
