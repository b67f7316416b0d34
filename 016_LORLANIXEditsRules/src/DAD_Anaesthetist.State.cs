/*
 * Validates the anaesthetist entry of an intervention occurrence. The year's method set gets the
 * institution number and the per-occurrence start date, code, status, OOH indicator, technique and
 * anaesthetist edits, and writes its findings into stateResults directly.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_Anaesthetist : cState//DAD7
    {
        public DAD_Anaesthetist(IModule module,
            bool externalOccurrence)
            : base(module, "FK11318", externalOccurrence)
        { }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            // For an external occurrence the index is forced to 0, so a caller's 3 reaches the
            // method as 0; otherwise it passes through unchanged.
            if (ExternalOccurrence == true)
                occurrenceNumber = 0;
            
            var stateMethods = DAD_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            // InstitutionNumber is a single value read through FieldEdit(1), while each other
            // field passes its full FieldEdits() collection alongside occurrenceNumber.
            stateMethods?.DAD_Anaesthetist(stateResults, occurrenceNumber,
                Module.Fields[FieldKeysDAD.InstitutionNumber].FieldEdit(1),
                Module.Fields[FieldKeysDAD.IntervEpisodeStartDate].FieldEdits(),
                Module.Fields[FieldKeysDAD.InterventionCode].FieldEdits(),
                Module.Fields[FieldKeysDAD.IntervAttributeStatus].FieldEdits(),
                Module.Fields[FieldKeysDAD.IntervOOHIndicator].FieldEdits(),
                Module.Fields[FieldKeysDAD.IntervAnaestheticTechnique].FieldEdits(),
                Module.Fields[FieldKeysDAD.IntervAnaesthetist].FieldEdits());
        }
    }
}
