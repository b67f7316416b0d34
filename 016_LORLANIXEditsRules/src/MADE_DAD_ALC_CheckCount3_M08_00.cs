/*
 * Runs edit "M08 00" by asking MADE_EditMethodFactory for the edit-method object of the record's
 * fiscal year and handing it the messages plus field FK12305, both as FieldEdits() and as
 * FieldEdit(1).
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// DAD edit for C# EditsRules 2020
    /// </summary>
    public class MADE_DAD_ALC_CheckCount3_M08_00 : cEdit
    {
        /// <summary>
        /// Unlike the other edits in this document, externalOccurrence has no default value here,
        /// so every caller must pass it.
        /// </summary>
        public MADE_DAD_ALC_CheckCount3_M08_00(IModule module, bool externalOccurrence) : base(module, "M08 00", externalOccurrence) { }
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // When the factory returns null, ?. skips the call and no message is added.
            MADE_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ALC_CheckCount3_M08_00(messages, Module.Fields["FK12305"].FieldEdits(), Module.Fields["FK12305"].FieldEdit(1));
        }
    }
}
