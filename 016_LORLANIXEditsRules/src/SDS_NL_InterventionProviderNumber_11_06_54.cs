/*
 * Runs edit 11 06 54 NL over the intervention provider fields. Validate settles the occurrence
 * number and passes it, with the institution number and seven repeating intervention fields read
 * through FieldEdits(), to the edit-method object for the record's fiscal year. It does nothing
 * when Create returns null.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using LORLANIX.Utils.Logging;

namespace LORLANIX.EditsRules;



/// <summary>
/// Class definition structured this way to easily match edit number
/// </summary>
public class SDS_NL_InterventionProviderNumber_11_06_54 : cEdit
{
    #region Constructors

    /// <inheritdoc />
    public SDS_NL_InterventionProviderNumber_11_06_54(IModule module, bool externalOccurrence) : base(module, "11 06 54 NL", externalOccurrence) { }

    #endregion Constructors

    #region Public methods

    /// <inheritdoc />
    public override void Validate(int occurrenceNumber, IMessages messages)
    {
        if (ExternalOccurrence)
        {
            // External occurrences replace the caller's number with 0.
            occurrenceNumber = 0;
        }

        // The argument order matches the BC 11 06 54 edit field for field; each list must still
        // match its own callee's parameters.
        DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.NL_InterventionProviderNumber_11_06_54(
            messages,
            occurrenceNumber,
            Module.Fields[FieldKeysSDS.InstitutionNumber].FieldEdit(1), //CI
            Module.Fields[FieldKeysSDS.IntervProviderNumber].FieldEdits(), //IP
            Module.Fields[FieldKeysSDS.IntervProviderService].FieldEdits(), //Sł
            Module.Fields[FieldKeysSDS.IntervEpisodeStartDate].FieldEdits(), //AD
            Module.Fields[FieldKeysSDS.IntervAttributeStatus].FieldEdits(), //IR
            Module.Fields[FieldKeysSDS.IntervOOHIndicator].FieldEdits(), //PN
            Module.Fields[FieldKeysSDS.IntervPreAdmitFlag].FieldEdits(), //SN
            Module.Fields[FieldKeysSDS.InterventionCode].FieldEdits()); //IG
    }

    #endregion Public methods
}
