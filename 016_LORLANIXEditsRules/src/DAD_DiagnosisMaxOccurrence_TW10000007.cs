using LORLANIX.ClassInterfaces;
using LORLANIX.EditsRules;

namespace LORLANIX.EditsRules;

/// <summary>
///   Edit TW10000007: This tallywhack checks for each diagnosis type category if the number of diagnosis 
///   occurrences exceeds the maximum number allowed per diagnosis type. For example, where there are more 
///   occurrences than the maximum number of 'Other diagnosis' (O) diagnosis type.
/// </summary>
public class DAD_DiagnosisMaxOccurrence_TW10000007 : cEdit
{
    public DAD_DiagnosisMaxOccurrence_TW10000007(IModule module, bool externalOccurrence)
        : base(module, "TW10000007", externalOccurrence)
    {
    }

    public override void Validate(int occurrenceNumber, IMessages messages) {
        // The whole diagnosis-type list is passed so the checker can count occurrences per type
        // across the record.
        DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?
                                 .DiagnosisMaxOccurrence_TW10000007(messages
                                                                  , Module.Fields["FK11102"].FieldEdits()); 
    }

}
