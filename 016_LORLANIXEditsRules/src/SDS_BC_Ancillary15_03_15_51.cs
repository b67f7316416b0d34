/*
 * Runs edit 03 15 51 BC. It gets the fiscal year's edit-method object from DAD_EditMethodFactory
 * and passes it the institution number and ancillary field 15, both read with FieldEdit(1). The
 * occurrence number given to Validate is not used.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using LORLANIX.Utils.Logging;

namespace LORLANIX.EditsRules;

/// <summary>
/// Class definition structured this way to easily match edit number
/// </summary>
public class SDS_BC_Ancillary15_03_15_51 : cEdit
{
    #region Constructors

    /// <inheritdoc />
    public SDS_BC_Ancillary15_03_15_51(IModule module, bool externalOccurrence) : base(module, "03 15 51 BC", externalOccurrence) { }

    #endregion Constructors

    #region Public methods

    /// <inheritdoc />
    public override void Validate(int occurrenceNumber, IMessages messages)
    {
        // If Create returns null, the call is skipped and no message is added.
        DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.BC_Ancillary15_03_15_51(
            messages,
            Module.Fields[FieldKeysSDS.InstitutionNumber].FieldEdit(1), //CI
            Module.Fields[FieldKeysSDS.AncillaryField15].FieldEdit(1)); //PT
    }

    #endregion Public methods
}
