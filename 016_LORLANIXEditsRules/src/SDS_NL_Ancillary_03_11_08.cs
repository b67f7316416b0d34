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
        // Eighteen single-occurrence ancillary fields are passed strictly by position after the CI
        // field. Inserting, dropping or reordering one shifts every later argument into the wrong
        // parameter. The compiler still accepts it if the parameter types match. The check is
        // skipped when Create returns null for the fiscal year.
        DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.NL_Ancillary_03_11_08(
            messages,
            Module.Fields[FieldName.FK20014].FieldEdit(1), //CI
            Module.Fields[FieldName.FK20211].FieldEdit(1), //XR
            Module.Fields[FieldName.FK20212].FieldEdit(1), //US
            Module.Fields[FieldName.FK20213].FieldEdit(1), //FL
            Module.Fields[FieldName.FK20214].FieldEdit(1), //VI
            Module.Fields[FieldName.FK20215].FieldEdit(1), //PT
            Module.Fields[FieldName.FK20216].FieldEdit(1), //MA
            Module.Fields[FieldName.FK20217].FieldEdit(1), //BN
            Module.Fields[FieldName.FK20218].FieldEdit(1), //RV
            Module.Fields[FieldName.FK20219].FieldEdit(1), //NS
            Module.Fields[FieldName.FK20220].FieldEdit(1), //ES
            Module.Fields[FieldName.FK20221].FieldEdit(1), //DR
            Module.Fields[FieldName.FK20222].FieldEdit(1), //CS
            Module.Fields[FieldName.FK20223].FieldEdit(1), //PC
            Module.Fields[FieldName.FK20224].FieldEdit(1), //CO
            Module.Fields[FieldName.FK20225].FieldEdit(1), //PS
            Module.Fields[FieldName.FK20226].FieldEdit(1), //CT
            Module.Fields[FieldName.FK20227].FieldEdit(1)); //MR
    }

    #endregion Public methods
}
