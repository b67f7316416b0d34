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
        // External occurrences are validated with occurrence number 0 rather than the number the
        // caller supplied.
        if (ExternalOccurrence)
        {
            occurrenceNumber = 0;
        }

        // Seven repeating fields are passed as whole occurrence collections, so the method can
        // index them by occurrenceNumber. The parameter order is positional and differs from the
        // anaesthetist edit. The call is skipped when the fiscal year has no edit set.
        DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.BC_InterventionProviderNumber_11_06_54_2015(
            messages,
            occurrenceNumber,
            Module.Fields[FieldName.FK20014].FieldEdit(1), //CI
            Module.Fields[FieldName.FK21316].FieldEdits(), //IP
            Module.Fields[FieldName.FK21317].FieldEdits(), //Sł
            Module.Fields[FieldName.FK21304].FieldEdits(), //AD
            Module.Fields[FieldName.FK21311].FieldEdits(), //IR
            Module.Fields[FieldName.FK21320].FieldEdits(), //PN
            Module.Fields[FieldName.FK21323].FieldEdits(), //SN
            Module.Fields[FieldName.FK21309].FieldEdits()
        );  //IG
    }

    #endregion Public methods
}
