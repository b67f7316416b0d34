/*
 * Runs edit 03 11 08 NL across the institution number and the seventeen ancillary fields numbered
 * 11 to 27. Each is read with FieldEdit(1) and passed, without an occurrence number, to the
 * edit-method object DAD_EditMethodFactory builds for the record's fiscal year. The occurrence
 * number Validate receives is ignored.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using LORLANIX.Utils.Logging;

namespace LORLANIX.EditsRules;

/// <summary>
/// Class definition structured this way to easily match edit number
/// </summary>
public class SDS_NL_Ancillary_03_11_08 : cEdit
{
    #region Constructors

    /// <inheritdoc />
    public SDS_NL_Ancillary_03_11_08(IModule module, bool externalOccurrence) : base(module, "03 11 08 NL", externalOccurrence) { }

    #endregion Constructors

    #region Public methods

    /// <inheritdoc />
    public override void Validate(int occurrenceNumber, IMessages messages)
    {
        // The seventeen ancillary arguments follow the institution number in ascending field
        // order, 11 through 27. The callee binds them by position, so inserting or reordering one
        // shifts every later field. A null from Create skips the edit with no message.
        DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.NL_Ancillary_03_11_08(
            messages,
            Module.Fields[FieldKeysSDS.InstitutionNumber].FieldEdit(1), //CI
            Module.Fields[FieldKeysSDS.AncillaryField11].FieldEdit(1), //XR
            Module.Fields[FieldKeysSDS.AncillaryField12].FieldEdit(1), //US
            Module.Fields[FieldKeysSDS.AncillaryField13].FieldEdit(1), //FL
            Module.Fields[FieldKeysSDS.AncillaryField14].FieldEdit(1), //VI
            Module.Fields[FieldKeysSDS.AncillaryField15].FieldEdit(1), //PT
            Module.Fields[FieldKeysSDS.AncillaryField16].FieldEdit(1), //MA
            Module.Fields[FieldKeysSDS.AncillaryField17].FieldEdit(1), //BN
            Module.Fields[FieldKeysSDS.AncillaryField18].FieldEdit(1), //RV
            Module.Fields[FieldKeysSDS.AncillaryField19].FieldEdit(1), //NS
            Module.Fields[FieldKeysSDS.AncillaryField20].FieldEdit(1), //ES
            Module.Fields[FieldKeysSDS.AncillaryField21].FieldEdit(1), //DR
            Module.Fields[FieldKeysSDS.AncillaryField22].FieldEdit(1), //CS
            Module.Fields[FieldKeysSDS.AncillaryField23].FieldEdit(1), //PC
            Module.Fields[FieldKeysSDS.AncillaryField24].FieldEdit(1), //CO
            Module.Fields[FieldKeysSDS.AncillaryField25].FieldEdit(1), //PS
            Module.Fields[FieldKeysSDS.AncillaryField26].FieldEdit(1), //CT
            Module.Fields[FieldKeysSDS.AncillaryField27].FieldEdit(1)); //MR
    }

    #endregion Public methods
}
