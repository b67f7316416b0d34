/*
 * Runs Nova Scotia previous-therapeutic-abortions edit B with the record's Version setting and two
 * field values, on the method set for the fiscal year.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_NS_PreviousTherapeuticAbortions_18_04_05_B : cEdit
    {
        /// <summary>
        /// The code "18 04 05 NS B" separates this edit from the Newfoundland "18 04 05 NL".
        /// </summary>
        public DAD_NS_PreviousTherapeuticAbortions_18_04_05_B(IModule module, bool externalOccurrence)
                : base (module, "18 04 05 NS B", externalOccurrence)     
        { }

        /// <summary>
        /// FK11905 is the same field the Newfoundland edit reads; argument order is FK10014,
        /// Version, FK11905, and a null from Create skips the call.
        /// </summary>
        public override void Validate(int occurrenceNumber, IMessages messages) 
            => DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?
                .NS_PreviousTherapeuticAbortions_18_04_05_B(messages,
                                                            Module.Fields["FK10014"].FieldEdit(1),
                                                            Module.ModuleElement.RecordElement[eRecordSettingKey.Version],
                                                            Module.Fields["FK11905"].FieldEdit(1));

    }
}
