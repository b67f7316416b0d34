using System.Linq;
using LORLANIX.ClassInterfaces;
using LORLANIX.EditsRules;

namespace LORLANIX.EditsRules;

/// <summary>
///   Edits 16_16_21SK: In SK, if service event project type is Ambulatory Care (06) then the Patient To (FK773) must not be (01) = Home or (00) = Not applicable.
/// </summary>
public class DAD_SK_ProjectField16_16_21 : cEdit
{
    public DAD_SK_ProjectField16_16_21(IModule module, bool externalOccurrence)
        : base(module, "16 16 21SK", externalOccurrence)
    {
    }

    /// <summary>
    /// Unlike the intervention edits, this one passes the occurrence number through unchanged, even
    /// for an external occurrence.
    /// </summary>
    public override void Validate(int occurrenceNumber, IMessages messages) {
        // The jurisdiction comes from the record settings rather than a field, so the checker can
        // tell which province the record belongs to.
        DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?
                                 .SK_ProjectField16_16_21(messages
                                                        , occurrenceNumber
                                                        , Module.Fields["FK10014"].FieldEdit()                 // project
                                                        , Module.ModuleElement.RecordElement[eRecordSettingKey.Jurisdiction]
                                                        , Module.Fields["FK11703"].FieldEdits()                // service (patient from place indicator)
                                                        , Module.Fields["FK11719"].FieldEdits()                // service (patient from place name)
                                                        , Module.Fields["FK11720"].FieldEdits()                // service (patient from place type)
                                                        , Module.Fields["FK11723"].FieldEdits()                // service (patient to place country)
                                                        , Module.Fields["FK11724"].FieldEdits()                // service (patient to place postal)
                                                        , Module.Fields["FK11725"].FieldEdits());              // service (patient to place type)
    }
}
