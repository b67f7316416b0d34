/*
 * Runs edit check "18 04 53b" by passing the FK21905 field edit and the mother's medical record
 * number to the method for the record's fiscal year. Any result is written into the messages.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using System.Data.Common;

namespace LORLANIX.EditsRules;
/// <summary>
/// SDS Edit Check - #18  04 53 B
/// </summary>
public class SDS_PreviousTherapeuticAbortions_18_04_53_B : cEdit
{
    /// <summary>
    /// The base class receives the code "18 04 53b" for this check.
    /// </summary>
    public SDS_PreviousTherapeuticAbortions_18_04_53_B(IModule module, bool externalOccurrence) : base(module, "18 04 53b", externalOccurrence)
    {
    }

    public override void Validate(int occurrenceNumber, IMessages messages)
    {
        // A null factory result skips the check. Otherwise the arguments go in this order:
        // messages, record number, then the FK21905 field edit.
        DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.PreviousTherapeuticAbortions_18_04_53_B(
        messages,
        Module.ModuleElement.RecordElement[eRecordSettingKey.MothersMedicalRecordNumber],
        Module.Fields["FK21905"].FieldEdit());
    }
}
