/*
 * Runs edit 08 01 57B NL with the same inputs as the 08 01 57 edit. These are the occurrence
 * number, the institution number, the record's ParticipationType setting parsed by
 * cCommonMethods.ParseInteger, and the patient service field, all passed to the fiscal year's
 * edit-method object.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using LORLANIX.Utils.Logging;

using LORLANIX.Common;

namespace LORLANIX.EditsRules;

public class SDS_NL_TransferService_08_01_57_B : cEdit
{
    #region Constructors

    /// <inheritdoc />
    public SDS_NL_TransferService_08_01_57_B(IModule module, bool externalOccurrence) : base(module, "08 01 57B NL", externalOccurrence) { }

    #endregion Constructors

    #region Public methods

    /// <inheritdoc />
    public override void Validate(int occurrenceNumber, IMessages messages)
    {
        if (ExternalOccurrence)
        {
            // For an external occurrence, 0 is passed instead of the caller's number.
            occurrenceNumber = 0;
        }

        // A null Create result skips the call with no message.
        DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.NL_TransferService_08_01_57_B(
            messages,
            occurrenceNumber,
            Module.Fields[FieldKeysSDS.InstitutionNumber].FieldEdit(1),
            cCommonMethods.ParseInteger(Module.ModuleElement.RecordElement[eRecordSettingKey.ParticipationType]),
            Module.Fields[FieldKeysSDS.PatientService].FieldEdits());
    }

    #endregion Public methods
}
