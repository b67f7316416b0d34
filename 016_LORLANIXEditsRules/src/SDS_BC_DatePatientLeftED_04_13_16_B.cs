/*
 * Runs edit 04 13 16 BC. The institution number, entry code and date-left-ED field, each read with
 * FieldEdit(1), go to the factory's edit-method object for the record's fiscal year. Validate
 * ignores its occurrence number.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using LORLANIX.Utils.Logging;

namespace LORLANIX.EditsRules;

/// <summary>
/// Class definition structured this way to easily match edit number
/// </summary>
public class SDS_BC_DatePatientLeftED_04_13_16_B : cEdit
{
    #region Constructors

    /// <inheritdoc />
    public SDS_BC_DatePatientLeftED_04_13_16_B(IModule module, bool externalOccurrence) : base(module, "04 13 16 BC", externalOccurrence) { }

    #endregion Constructors

    #region Public methods

    /// <inheritdoc />
    public override void Validate(int occurrenceNumber, IMessages messages)
    {
        // A null from Create skips the call, so no message is added.
        DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.BC_DatePatientLeftED_04_13_16_B(
            messages,
            Module.Fields[FieldKeysSDS.InstitutionNumber].FieldEdit(1),
            Module.Fields[FieldKeysSDS.EntryCode].FieldEdit(1),
            Module.Fields[FieldKeysSDS.DatePatientLeftED].FieldEdit(1));
    }

    #endregion Public methods
}
