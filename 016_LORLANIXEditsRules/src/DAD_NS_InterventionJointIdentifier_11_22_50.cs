using System.Security.Policy;
using LORLANIX.ClassInterfaces;
using LORLANIX.EditsRules;

namespace LORLANIX.EditsRules;

/// <summary>
/// Edits 11 22 50NS: In NS, intervention joint identifier (FK1364) must not be 
/// one of the procedural interventions performed on the first day or more after MRDP [FK0068]. 
/// There are exceptions. This edit uses occurrences.
/// </summary>
public class DAD_NS_InterventionJointIdentifier_11_22_50 : cEdit
{
    public DAD_NS_InterventionJointIdentifier_11_22_50(IModule module, bool externalOccurrence)
        : base(module, "11 22 50NS", externalOccurrence)
    {
    }

    public override void Validate(int occurrenceNumber, IMessages messages) {

        // An external occurrence sends 0 to the checker in place of the passed number.
        if (this.ExternalOccurrence)
            occurrenceNumber = 0;

        // Unlike the MB version, this call also passes the region from the record settings, so the
        // NS checker's signature has one more argument.
        DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?
                                 .NS_InterventionJointIdentifier_11_22_50(
                                    messages,
                                    occurrenceNumber,
                                    Module.ModuleElement.RecordElement[eRecordSettingKey.Region],
                                    Module.Fields["FK10014"].FieldEdit(),        // project
                                    Module.Fields["FK11309"].FieldEdits(),       // intervention occurrence
                                    Module.Fields["FK11311"].FieldEdits(),       // intervention date
                                    Module.Fields["FK11320"].FieldEdits(),       // intervention type
                                    Module.Fields["FK11331"].FieldEdits());      // intervention joint
    }
}
