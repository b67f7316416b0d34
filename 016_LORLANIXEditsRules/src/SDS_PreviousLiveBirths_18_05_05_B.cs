/*
 * Runs edit check "18 05 05b", which takes the record's birth date and the mother's medical record
 * number from the record element. It also takes five field edits, from FK21906 and from FK21902
 * through FK21905, and passes everything to the method for the fiscal year.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;
/// <summary>
/// SDS Edit Check - #18  05 05 B
/// </summary>
public class SDS_PreviousLiveBirths_18_05_05_B : cEdit
{
    /// <summary>
    /// The base class receives the code "18 05 05b" for this check.
    /// </summary>
    public SDS_PreviousLiveBirths_18_05_05_B(IModule module, bool externalOccurrence) : base(module, "18 05 05b", externalOccurrence)
    {
    }

    public override void Validate(int occurrenceNumber, IMessages messages)
    {
        // The birth date is passed before the record number. FK21906 leads the field edits, and
        // the other four follow in ascending key order. Because these are positional arguments,
        // this order must match the target method. A null factory result skips the check.
        DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.PreviousLiveBirths_18_05_05_B(
            messages,
            Module.ModuleElement.RecordElement[eRecordSettingKey.BirthDate],
            Module.ModuleElement.RecordElement[eRecordSettingKey.MothersMedicalRecordNumber],
            Module.Fields["FK21906"].FieldEdit(),
            Module.Fields["FK21902"].FieldEdit(),
            Module.Fields["FK21903"].FieldEdit(),
            Module.Fields["FK21904"].FieldEdit(),
            Module.Fields["FK21905"].FieldEdit());
    }
}
