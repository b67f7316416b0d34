/*
 * Validates an intervention code occurrence against the rest of its intervention entry. The
 * fiscal-year method set receives stateResults, the occurrence number and eighteen intervention
 * field collections. These cover episode dates, times and duration; the status, location and
 * extent attributes; location and tissue codes; provider number and service; anaesthetist and
 * technique; OOH indicator and institution; unplanned return; and pre-admit flag. The method
 * writes its own results.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_InterventionCode : cState//DAD12
    {
        public DAD_InterventionCode(
            IModule module,
            bool externalOccurrence)
            : base(module, "FK11309", externalOccurrence)
        { }

        /// <summary>
        /// occurrenceNumber is passed on unchanged here; unlike the anaesthetist, pre-admit and SCU
        /// number rules, ExternalOccurrence does not reset it to 0.
        /// </summary>
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            var stateMethods = DAD_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            // The arguments are positional, so the order of these eighteen collections must stay
            // as written; any change here has to match the method's parameter list.
            stateMethods?.DAD_InterventionCode(stateResults, occurrenceNumber,
                Module.Fields[FieldKeysDAD.IntervEpisodeStartDate].FieldEdits(),
                Module.Fields[FieldKeysDAD.IntervEpisodeStartTime].FieldEdits(),
                Module.Fields[FieldKeysDAD.IntervEpisodeEndDate].FieldEdits(),
                Module.Fields[FieldKeysDAD.IntervEpisodeEndTime].FieldEdits(),
                Module.Fields[FieldKeysDAD.IntervEpisodeDuration].FieldEdits(),
                Module.Fields[FieldKeysDAD.IntervAttributeStatus].FieldEdits(),
                Module.Fields[FieldKeysDAD.IntervAttributeLocation].FieldEdits(),
                Module.Fields[FieldKeysDAD.IntervAttributeExtent].FieldEdits(),
                Module.Fields[FieldKeysDAD.IntervLocationCode].FieldEdits(),
                Module.Fields[FieldKeysDAD.IntervTissueCode].FieldEdits(),
                Module.Fields[FieldKeysDAD.IntervProviderNumber].FieldEdits(),
                Module.Fields[FieldKeysDAD.IntervProviderService].FieldEdits(),
                Module.Fields[FieldKeysDAD.IntervAnaesthetist].FieldEdits(),
                Module.Fields[FieldKeysDAD.IntervAnaestheticTechnique].FieldEdits(),
                Module.Fields[FieldKeysDAD.IntervOOHIndicator].FieldEdits(),
                Module.Fields[FieldKeysDAD.IntervOOHInstitution].FieldEdits(),
                Module.Fields[FieldKeysDAD.IntervUnplannedReturn].FieldEdits(),
                Module.Fields[FieldKeysDAD.IntervPreAdmitFlag].FieldEdits())
                ;
        }
    }
}
