/*
 * Check "M08 65" asks the factory for the edit methods of the record's fiscal year and passes them
 * the messages, an occurrence number, and the FieldEdits() of FK12305 and FK11104.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class MADE_DAD_ALCReasonCode_M_08_65 : cEdit
    {
        /// <summary>
        /// externalOccurrence has no default here, so every caller must choose it.
        /// </summary>
        public MADE_DAD_ALCReasonCode_M_08_65(IModule module, bool externalOccurrence) : base(module, "M08 65", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // With ExternalOccurrence set, Validate(3, messages) forwards 0 instead of 3;
            // otherwise the caller's number passes through unchanged.
            if (ExternalOccurrence) occurrenceNumber = 0;
            MADE_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ALCReasonCode_M_08_65(messages, occurrenceNumber, Module.Fields["FK12305"].FieldEdits(), Module.Fields["FK11104"].FieldEdits());
        }
    }
}
