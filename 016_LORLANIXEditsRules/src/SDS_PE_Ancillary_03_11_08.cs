using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using LORLANIX.Utils.Logging;

namespace LORLANIX.EditsRules;

/// <summary>
/// Class definition structured this way to easily match edit number
/// </summary>
public class SDS_PE_Ancillary_03_11_08 : cEdit
{
    #region Constructors

    /// <inheritdoc />
    public SDS_PE_Ancillary_03_11_08(IModule module, bool externalOccurrence) : base(module, "03 11 08 PE", externalOccurrence) { }

    #endregion Constructors

    #region Public methods

    /// <inheritdoc />
    public override void Validate(int occurrenceNumber, IMessages messages)
    {
        // Four ancillary fields are passed at occurrence 1 each, in a fixed positional order. The
        // base constructor is given edit number 03 11 08 PE. The check is skipped with no message
        // when the year has no edit set.
        DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.PE_Ancillary_03_11_08(
            messages,
            Module.Fields[FieldKeysSDS.InstitutionNumber].FieldEdit(1), //CI
            Module.Fields[FieldKeysSDS.AncillaryField11].FieldEdit(1), //XR
            Module.Fields[FieldKeysSDS.AncillaryField12].FieldEdit(1), //US
            Module.Fields[FieldKeysSDS.AncillaryField13].FieldEdit(1), //FL
            Module.Fields[FieldKeysSDS.AncillaryField14].FieldEdit(1)); //VI
    }

    #endregion Public methods
}
