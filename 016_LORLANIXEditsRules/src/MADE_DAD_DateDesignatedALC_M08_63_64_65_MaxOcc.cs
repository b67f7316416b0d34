/*
 * Check "M-08-63-64-65-Max" resolves the fiscal year's edit methods and passes the messages with
 * the FieldEdits() of FK12303, FK12304 and FK12305.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class MADE_DAD_DateDesignatedALC_M08_63_64_65_MaxOcc : cEdit
    {
        /// <summary>
        /// externalOccurrence must be given explicitly, because it has no default.
        /// </summary>
        public MADE_DAD_DateDesignatedALC_M08_63_64_65_MaxOcc(IModule module, bool externalOccurrence) : base(module, "M-08-63-64-65-Max", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // No FieldEdit(1) call appears here, and occurrenceNumber is ignored.
            MADE_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ALC_M08_63_64_65_MaxOcc(messages, Module.Fields["FK12303"].FieldEdits(), Module.Fields["FK12304"].FieldEdits(), Module.Fields["FK12305"].FieldEdits());
        }
    }
}
