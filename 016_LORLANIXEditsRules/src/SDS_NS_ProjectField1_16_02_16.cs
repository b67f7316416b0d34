/*
 * Checks project data field 2 against fields 21 to 24 and the project number for edit "16 02 16
 * NS". Those six go through FieldEdits() with the occurrence number, and the institution and
 * patient service are single edits, all sent to the fiscal-year rule method.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class SDS_NS_ProjectField1_16_02_16 : cEdit
    {
        #region Constructors

        public SDS_NS_ProjectField1_16_02_16(IModule module, bool externalOccurrence) : base(module, "16 02 16 NS", externalOccurrence)
        {

        }

        #endregion Constructors
        #region Methods
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // For an external occurrence the index is reset to 0 first. Otherwise the caller's
            // number, for example 1, is passed as is.
            if (ExternalOccurrence)
            {
                occurrenceNumber = 0;
            }
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)
            ?.NS_ProjectField1_16_02_16(messages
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
