/*
 * Runs edit 11 11 16 BC by passing this module's fields to the edit-method object that
 * DAD_EditMethodFactory.Create returns for the record's fiscal year. Validate first settles the
 * occurrence number and then makes one call. If Create returns null, the check is skipped and no
 * message is added.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using LORLANIX.Utils.Logging;

namespace LORLANIX.EditsRules;

/// <summary>
/// Class definition structured this way to easily match edit number
/// </summary>
public class SDS_BC_Anaesthetist_11_11_16_NEW : cEdit
{
    #region Constructors

    /// <inheritdoc />
    public SDS_BC_Anaesthetist_11_11_16_NEW(IModule module, bool externalOccurrence) : base(module, "11 11 16 BC", externalOccurrence) { }

    #endregion Constructors

    #region Public methods

    /// <inheritdoc />
    public override void Validate(int occurrenceNumber, IMessages messages)
    {
        if (ExternalOccurrence)
        {
            // For an external occurrence, the caller's number is dropped and 0 is passed instead.
            occurrenceNumber = 0;
        }

        // Arguments bind by position, so they must follow the callee's order. The BC order (II,
        // AD, IN, IR, PN, IG) differs from the NL 11 11 16 edit.
        DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.BC_Anaesthetist_11_11_16_NEW(
            messages,
            occurrenceNumber,
            Module.Fields[FieldKeysSDS.InstitutionNumber].FieldEdit(1), //CI
            Module.Fields[FieldKeysSDS.IntervAnaesthetist].FieldEdits(), //II
            Module.Fields[FieldKeysSDS.IntervEpisodeStartDate].FieldEdits(), //AD
            Module.Fields[FieldKeysSDS.IntervAnaestheticTechnique].FieldEdits(), //IN
            Module.Fields[FieldKeysSDS.IntervAttributeStatus].FieldEdits(), //IR
            Module.Fields[FieldKeysSDS.IntervOOHIndicator].FieldEdits(), //PN
            Module.Fields[FieldKeysSDS.InterventionCode].FieldEdits()); //IG
    }

    #endregion Public methods
}
