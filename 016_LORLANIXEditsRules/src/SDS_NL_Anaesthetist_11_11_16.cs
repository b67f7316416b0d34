/*
 * Runs edit 11 11 16 NL on the anaesthetist fields. Validate chooses the occurrence number and
 * passes it, with the institution number and six repeating intervention fields read through
 * FieldEdits(), to the fiscal year's edit-method object. When Create returns null, nothing runs.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using LORLANIX.Utils.Logging;

namespace LORLANIX.EditsRules;



/// <summary>
/// Class definition structured this way to easily match edit number
/// </summary>
public class SDS_NL_Anaesthetist_11_11_16 : cEdit
{
    #region Constructors

    /// <inheritdoc />
    public SDS_NL_Anaesthetist_11_11_16(IModule module, bool externalOccurrence) : base(module, "11 11 16 NL", externalOccurrence) { }

    #endregion Constructors

    #region Public methods

    /// <inheritdoc />
    public override void Validate(int occurrenceNumber, IMessages messages)
    {
        if (ExternalOccurrence)
        {
            // For an external occurrence, the callee gets 0 rather than the caller's number.
            occurrenceNumber = 0;
        }

        // The NL order puts AD first and II last, unlike the BC 11 11 16 edit, so the two lists
        // are not interchangeable.
        DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.NL_Anaesthetist_11_11_16(
            messages,
            occurrenceNumber,
            Module.Fields[FieldKeysSDS.InstitutionNumber].FieldEdit(1), //CI
            Module.Fields[FieldKeysSDS.IntervEpisodeStartDate].FieldEdits(), //AD
            Module.Fields[FieldKeysSDS.IntervAttributeStatus].FieldEdits(), //IR
            Module.Fields[FieldKeysSDS.IntervOOHIndicator].FieldEdits(), //PN
            Module.Fields[FieldKeysSDS.IntervAnaestheticTechnique].FieldEdits(), //IN
            Module.Fields[FieldKeysSDS.InterventionCode].FieldEdits(), //IG
            Module.Fields[FieldKeysSDS.IntervAnaesthetist].FieldEdits()); //II
    }

    #endregion Public methods
}
