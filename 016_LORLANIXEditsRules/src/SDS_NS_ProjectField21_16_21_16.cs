/*
 * Edit "16 21 16 NS" checks project data field 2 with fields 21 to 24 and the project number, all
 * via FieldEdits() with the occurrence number. Single institution and patient service edits go
 * with them to the fiscal-year rule method.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class SDS_NS_ProjectField21_16_21_16 : cEdit
    {
        #region Constructors

        public SDS_NS_ProjectField21_16_21_16(IModule module, bool externalOccurrence) : base(module, "16 21 16 NS", externalOccurrence)
        {
        }

        #endregion Constructors
        #region Methods
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // The inputs match "16 02 16 NS" exactly; only the rule method called differs. The
            // occurrence is reset to 0 when ExternalOccurrence is set and is otherwise passed
            // unchanged.
            if (ExternalOccurrence)
            {
                occurrenceNumber = 0;
            }
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)
            ?.NS_ProjectField21_16_21_16(messages
            , occurrenceNumber
            , Module.Fields[FieldKeysSDS.InstitutionNumber].FieldEdit()//subvalidation condition
            , Module.Fields[FieldKeysSDS.PatientService].FieldEdit()
            , Module.Fields[FieldKeysSDS.ProjectDataField2].FieldEdits()//uses counter until [sSv_] is determined
            , Module.Fields[FieldKeysSDS.ProjectDataField21].FieldEdits()
            , Module.Fields[FieldKeysSDS.ProjectDataField22].FieldEdits()
            , Module.Fields[FieldKeysSDS.ProjectDataField23].FieldEdits()
            , Module.Fields[FieldKeysSDS.ProjectDataField24].FieldEdits()
            , Module.Fields[FieldKeysSDS.ProjectNumber].FieldEdits()
            );
        }
        #endregion
    }
}
