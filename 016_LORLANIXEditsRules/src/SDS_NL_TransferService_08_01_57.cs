/*
 * Runs edit 08 01 57 NL on patient service. Validate settles the occurrence number and converts
 * the record's ParticipationType setting with cCommonMethods.ParseInteger. It passes both, with
 * the institution number and the patient service field, to the fiscal year's edit-method object.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;
using LORLANIX.Utils.Logging;

namespace LORLANIX.EditsRules;

/// <summary>
/// Class definition structured this way to easily match edit number
/// </summary>
public class SDS_NL_TransferService_08_01_57 : cEdit
{
    #region Constructors

    /// <inheritdoc />
    public SDS_NL_TransferService_08_01_57(IModule module, bool externalOccurrence) : base(module, "08 01 57 NL", externalOccurrence) { }

    #endregion Constructors

    #region Public methods

    /// <inheritdoc />
    public override void Validate(int occurrenceNumber, IMessages messages)
    {
        if (ExternalOccurrence)
        {
            // External occurrences send 0 instead of the caller's number.
            occurrenceNumber = 0;
        }

        // Same arguments as the 08 01 57B edit; only the callee differs. A null from Create skips
        // the call.
        DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.NL_TransferService_08_01_57(
            messages,
            occurrenceNumber,
            Module.Fields[FieldKeysSDS.InstitutionNumber].FieldEdit(1), 
            cCommonMethods.ParseInteger(Module.ModuleElement.RecordElement[eRecordSettingKey.ParticipationType]),
            Module.Fields[FieldKeysSDS.PatientService].FieldEdits()); 
    }

    #endregion Public methods
}
