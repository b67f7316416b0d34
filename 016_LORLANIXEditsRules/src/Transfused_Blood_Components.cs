/*
 * Defines four cState edit rules for transfused blood components that share one shape. Each
 * constructor registers its own field key, and Validate picks an SDS_StateMethodsBase by the
 * record's fiscal year and hands the result of the matching SDS_ method to stateResults.Include.
 * All four pass the same eighteen arguments in the same order: the Utility_7 record setting
 * followed by seventeen field values. Each rule's own key (FK21824, FK21828, FK21832 or FK21836)
 * is among those fields, so every check sees its own value alongside the others.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class SDS_CryoprecipitatePlasma : cState
    {
        public SDS_CryoprecipitatePlasma(IModule module, bool externalOccurrence)
            : base(module, "FK21824", externalOccurrence)
        {

        }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            // If the factory yields null for this fiscal year, ?. skips the call and all seventeen
            // field lookups, and Include receives null.
            SDS_StateMethodsBase sdsStateMethods = SDS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);

            // The arguments are positional, and FK21836 sits after FK21848 rather than in numeric
            // order. Reordering the list, for example to sort it, would feed values to the wrong
            // parameters unless the method's signature changes with it. Utility_7 is passed as
            // read, with no integer parsing.
            stateResults.Include(sdsStateMethods?.SDS_CryoprecipitatePlasma(Module.ModuleElement.RecordElement[eRecordSettingKey.eRecordKey_Utility_7], Module.Fields["FK20014"].FieldEdit(1), Module.Fields["FK20305"].FieldEdit(1), Module.Fields["FK21802"].FieldEdit(1), Module.Fields["FK21803"].FieldEdit(1), Module.Fields["FK21807"].FieldEdit(1), Module.Fields["FK21811"].FieldEdit(1), Module.Fields["FK21815"].FieldEdit(1), Module.Fields["FK21819"].FieldEdit(1), Module.Fields["FK21824"].FieldEdit(1), Module.Fields["FK21828"].FieldEdit(1), Module.Fields["FK21832"].FieldEdit(1), Module.Fields["FK21840"].FieldEdit(1), Module.Fields["FK21844"].FieldEdit(1), Module.Fields["FK21848"].FieldEdit(1), Module.Fields["FK21836"].FieldEdit(1), Module.Fields["FK21852"].FieldEdit(1), Module.Fields["FK21856"].FieldEdit(1)));
        }
    }

    public class SDS_CryosupernatantPlasma : cState
    {
        public SDS_CryosupernatantPlasma(IModule module, bool externalOccurrence)
            : base(module, "FK21828", externalOccurrence)
        {

        }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            SDS_StateMethodsBase sdsStateMethods = SDS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);

            // Same argument list as SDS_CryoprecipitatePlasma, with its own key FK21828 tenth
            // among the fields. Only the method called differs, so an edit to one list has to be
            // repeated in the other three.
            stateResults.Include(sdsStateMethods?.SDS_CryosupernatantPlasma(Module.ModuleElement.RecordElement[eRecordSettingKey.eRecordKey_Utility_7], Module.Fields["FK20014"].FieldEdit(1), Module.Fields["FK20305"].FieldEdit(1), Module.Fields["FK21802"].FieldEdit(1), Module.Fields["FK21803"].FieldEdit(1), Module.Fields["FK21807"].FieldEdit(1), Module.Fields["FK21811"].FieldEdit(1), Module.Fields["FK21815"].FieldEdit(1), Module.Fields["FK21819"].FieldEdit(1), Module.Fields["FK21824"].FieldEdit(1), Module.Fields["FK21828"].FieldEdit(1), Module.Fields["FK21832"].FieldEdit(1), Module.Fields["FK21840"].FieldEdit(1), Module.Fields["FK21844"].FieldEdit(1), Module.Fields["FK21848"].FieldEdit(1), Module.Fields["FK21836"].FieldEdit(1), Module.Fields["FK21852"].FieldEdit(1), Module.Fields["FK21856"].FieldEdit(1)));
        }
    }

    public class SDS_IVIG_SCIG : cState
    {
        public SDS_IVIG_SCIG(IModule module, bool externalOccurrence)
            : base(module, "FK21832", externalOccurrence)
        {

        }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            SDS_StateMethodsBase sdsStateMethods = SDS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);

            // Same eighteen arguments again; its own key FK21832 is eleventh among the fields.
            stateResults.Include(sdsStateMethods?.SDS_IVIG_SCIG(Module.ModuleElement.RecordElement[eRecordSettingKey.eRecordKey_Utility_7], Module.Fields["FK20014"].FieldEdit(1), Module.Fields["FK20305"].FieldEdit(1), Module.Fields["FK21802"].FieldEdit(1), Module.Fields["FK21803"].FieldEdit(1), Module.Fields["FK21807"].FieldEdit(1), Module.Fields["FK21811"].FieldEdit(1), Module.Fields["FK21815"].FieldEdit(1), Module.Fields["FK21819"].FieldEdit(1), Module.Fields["FK21824"].FieldEdit(1), Module.Fields["FK21828"].FieldEdit(1), Module.Fields["FK21832"].FieldEdit(1), Module.Fields["FK21840"].FieldEdit(1), Module.Fields["FK21844"].FieldEdit(1), Module.Fields["FK21848"].FieldEdit(1), Module.Fields["FK21836"].FieldEdit(1), Module.Fields["FK21852"].FieldEdit(1), Module.Fields["FK21856"].FieldEdit(1)));
        }
    }

    public class SDS_Fibrinogen : cState
    {
        public SDS_Fibrinogen(IModule module, bool externalOccurrence)
            : base(module, "FK21836", externalOccurrence)
        {

        }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            SDS_StateMethodsBase sdsStateMethods = SDS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);

            // Same eighteen arguments again; its own key FK21836 is fifteenth among the fields,
            // after FK21848.
            stateResults.Include(sdsStateMethods?.SDS_Fibrinogen(Module.ModuleElement.RecordElement[eRecordSettingKey.eRecordKey_Utility_7], Module.Fields["FK20014"].FieldEdit(1), Module.Fields["FK20305"].FieldEdit(1), Module.Fields["FK21802"].FieldEdit(1), Module.Fields["FK21803"].FieldEdit(1), Module.Fields["FK21807"].FieldEdit(1), Module.Fields["FK21811"].FieldEdit(1), Module.Fields["FK21815"].FieldEdit(1), Module.Fields["FK21819"].FieldEdit(1), Module.Fields["FK21824"].FieldEdit(1), Module.Fields["FK21828"].FieldEdit(1), Module.Fields["FK21832"].FieldEdit(1), Module.Fields["FK21840"].FieldEdit(1), Module.Fields["FK21844"].FieldEdit(1), Module.Fields["FK21848"].FieldEdit(1), Module.Fields["FK21836"].FieldEdit(1), Module.Fields["FK21852"].FieldEdit(1), Module.Fields["FK21856"].FieldEdit(1)));
        }
    }
}
