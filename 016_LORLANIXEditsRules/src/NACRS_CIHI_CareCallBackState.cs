/*
 * Ties fields FK32021 and FK32022 to rule methods on the object that
 * NACRS_StateMethodFactory.Create returns for the record's fiscal year. Each Validate gathers the
 * record's transfer-from and transfer-to service settings and the first edit of FK32019 (and, for
 * FK32021, also of FK32020). It passes them to its rule and adds the one returned result to
 * stateResults.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.EditsRules;
using LORLANIX.Utility;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// The result for FK32021 is computed from FK32019, FK32020 and the two transfer settings; its
    /// own field value is not an argument.
    /// </summary>
    public class NACRS_TypeOfRestraint04State : cState
    {
        public NACRS_TypeOfRestraint04State(IModule module, bool externalOccurrence) : base(module, "FK32021", externalOccurrence) { }
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            if (ExternalOccurrence)
            {
                occurrenceNumber = 0;
            }

            // When Create returns null, ?. skips the call and does not evaluate its arguments, so
            // null reaches Include.
            IStateResult stateResult = NACRS_StateMethodFactory
                .Create(Module.ModuleElement.RecordElement.FiscalYear)
                ?.NACRS_RestraintType04
                (Module.ModuleElement.RecordElement[eRecordSettingKey.TransferFromService],
                Module.ModuleElement.RecordElement[eRecordSettingKey.TransferToService],
                Module.Fields["FK32019"].FieldEdit(1),
                Module.Fields["FK32020"].FieldEdit(1));
            

            stateResults.Include(stateResult);
        }
    }

    /// <summary>
    /// The same pattern as above, but only FK32019 and the two transfer settings feed the rule.
    /// </summary>
    public class NACRS_FrequencyOfRestraintUse04State : cState
    {
        public NACRS_FrequencyOfRestraintUse04State(IModule module, bool externalOccurrence) : base(module, "FK32022", externalOccurrence) { }
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            if (ExternalOccurrence)
            {
                occurrenceNumber = 0;
            }

            IStateResult stateResult = NACRS_StateMethodFactory
                .Create(Module.ModuleElement.RecordElement.FiscalYear)
                ?.NACRS_FrequencyOfRestraintUse04
                (Module.ModuleElement.RecordElement[eRecordSettingKey.TransferFromService],
                Module.ModuleElement.RecordElement[eRecordSettingKey.TransferToService],
                Module.Fields["FK32019"].FieldEdit(1));


            stateResults.Include(stateResult);
        }
    }


}
