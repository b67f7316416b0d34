/*
 * Runs edit 11 06 54 BC over the intervention provider fields. Validate picks the occurrence
 * number and passes it, with the institution number and seven repeating intervention fields read
 * through FieldEdits(), to the edit-method object built for the record's fiscal year. No call is
 * made if Create returns null.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using LORLANIX.Utils.Logging;

namespace LORLANIX.EditsRules;

/// <summary>
/// Class definition structured this way to easily match edit number
/// </summary>
public class SDS_BC_InterventionProviderNumber_11_06_54_2015 : cEdit
{
    #region Constructors

    /// <inheritdoc />
    public SDS_BC_InterventionProviderNumber_11_06_54_2015(IModule module, bool externalOccurrence) : base(module, "11 06 54 BC", externalOccurrence) { }

    #endregion Constructors

    #region Public methods

    /// <inheritdoc />
    public override void Validate(int occurrenceNumber, IMessages messages)
    {
        if (ExternalOccurrence)
        {
            // External occurrences pass 0 rather than the caller's occurrence number.
            occurrenceNumber = 0;
        }

        // Same arguments in the same order as the NL 11 06 54 edit; only the method called
        // differs.
        DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.BC_InterventionProviderNumber_11_06_54_2015(
            messages,
            occurrenceNumber,
            Module.Fields[FieldKeysSDS.InstitutionNumber].FieldEdit(1), //CI
            Module.Fields[FieldKeysSDS.IntervProviderNumber].FieldEdits(), //IP
            Module.Fields[FieldKeysSDS.IntervProviderService].FieldEdits(), //Sł
            Module.Fields[FieldKeysSDS.IntervEpisodeStartDate].FieldEdits(), //AD
            Module.Fields[FieldKeysSDS.IntervAttributeStatus].FieldEdits(), //IR
            Module.Fields[FieldKeysSDS.IntervOOHIndicator].FieldEdits(), //PN
            Module.Fields[FieldKeysSDS.IntervPreAdmitFlag].FieldEdits(), //SN
            Module.Fields[FieldKeysSDS.InterventionCode].FieldEdits()
        );  //IG
    }

    #endregion Public methods
}
