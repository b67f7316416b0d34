/*
 * Applies gestational age edit "18 06 05 NL". The institution and gestational age field edits go
 * to the fiscal-year rule method, with the record's tierSiteIHF setting between them.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class SDS_NL_GestationalAge_18_06_05 : cEdit
    {
        #region Constructors

        public SDS_NL_GestationalAge_18_06_05(IModule module, bool externalOccurrence) : base(module, "18 06 05 NL", externalOccurrence)
        {

        }

        #endregion Constructors

        #region Methods
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // A null factory result skips the call, so no field edit is built.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)
            ?.NL_GestationalAge_18_06_05(messages, Module.Fields[FieldKeysSDS.InstitutionNumber].FieldEdit()
            , Module.ModuleElement.RecordElement[eRecordSettingKey.tierSiteIHF] //IntitutionNumber
            , Module.Fields[FieldKeysSDS.GestationalAge].FieldEdit());
        }
        #endregion

    }
}
