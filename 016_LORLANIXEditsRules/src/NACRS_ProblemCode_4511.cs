using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// Edit 4511 takes the widest input of these edits: the format name and several
    /// first-occurrence fields.
    /// </summary>
    public class NACRS_ProblemCode_4511 : cEdit
    {
        #region Interface Functions ***************************************************************
        /// <summary>
        /// CHECK: MRDM Edit 4511 does not apply to 'Z' 'OMA/OPCS-4.2'/'OHIP' and seems out of sequence in MRDM and recoding tables. Set Boolean value for 4511 under check to TRUE.
        /// </summary>
        public NACRS_ProblemCode_4511(IModule module, bool externalOccurrence) : base(module,  "4511", externalOccurrence) { }
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // An external occurrence is always reset to 0, yet occurrenceNumber is not passed to
            // the rule method below.
            if (ExternalOccurrence) { occurrenceNumber = 0; }
            // FormatName lets the rule vary by record format. FK30409 and FK30814 are read at
            // occurrence 1 only. A null rule set skips the edit.
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ProblemCode_4511(messages, Module.ModuleElement.RecordElement[eRecordSettingKey.ClientID], Module.ModuleElement.RecordElement[eRecordSettingKey.FormatName], Module.Fields["FK30704"].FieldEdit(1), Module.Fields["FK30704"].FieldEdits(), Module.Fields["FK30409"].FieldEdit(1), Module.Fields["FK30814"].FieldEdit(1), Module.Fields["FK30806"].FieldEdits());
        }
        #endregion
    }
}
