using LORLANIX.ClassInterfaces;
using LORLANIX.EditsRules;

namespace LORLANIX.EditsRules;

/// <summary>
/// Edits 11 22 50MB: In MB, intervention joint identifier (FK1364) must not be 
/// one of the procedural interventions performed on the first day or more after MRDP [FK0068]. 
/// There are exceptions. This edit uses occurrences.
/// </summary>
public class DAD_MB_InterventionJointIdentifier_11_22_50 : cEdit
{
    /// <summary>
    /// The third constructor argument is the edit code this rule is known by; it follows the
    /// summary's edit number with the province suffix.
    /// </summary>
    public DAD_MB_InterventionJointIdentifier_11_22_50(IModule module, bool externalOccurrence)
        : base(module, "11 22 50MB", externalOccurrence)
    {
    }

    public override void Validate(int occurrenceNumber, IMessages messages) {

        // An external occurrence means the caller already chose which occurrence to check, so the
        // checker gets 0 instead of the number it was passed.
        if (this.ExternalOccurrence)
            occurrenceNumber = 0;

        // The null-conditional call skips the edit silently when the factory has no checker for
        // the record's fiscal year, so no message is added for that year.
        DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?
                                 .MB_InterventionJointIdentifier_11_22_50(
                                    messages,
                                    occurrenceNumber,
                                    Module.Fields["FK10014"].FieldEdit(),        // project
                                    Module.Fields["FK11309"].FieldEdits(),       // intervention occurrence
                                    Module.Fields["FK11311"].FieldEdits(),       // intervention date
                                    Module.Fields["FK11320"].FieldEdits(),       // intervention type
                                    Module.Fields["FK11331"].FieldEdits());      // intervention joint
    }
}
