/*
 * Checks the register number by passing the institution, register number, entry code and admit
 * category field edits to the rule method picked by the record's fiscal year.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class SDS_NB_RegisterNumber_01_10_16 : cEdit
    {
        #region Constructors

        public SDS_NB_RegisterNumber_01_10_16(IModule module, bool externalOccurrence) : base(module, "01 10 16 NB", externalOccurrence)
        {

        }

        #endregion Constructors

        #region Methods
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // occurrenceNumber is unused here. If Create yields null, the ?. skips both the call
            // and the evaluation of its arguments.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)
            ?.NB_RegisterNumber_01_10_16(messages
            , Module.Fields[FieldKeysSDS.InstitutionNumber].FieldEdit()
            , Module.Fields[FieldKeysSDS.RegisterNumber].FieldEdit()
            , Module.Fields[FieldKeysSDS.EntryCode].FieldEdit()
            , Module.Fields[FieldKeysSDS.AdmitCategory].FieldEdit());
        }
        #endregion
    }
}
