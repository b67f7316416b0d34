using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// DAD edit for C# EditsRules 2020
    /// </summary>
    public class MADE_DAD_ArrivalDateER_M04_61_E : cEdit
    {
        /// <summary>
        /// This class passes code "M04 61E" to the base.
        /// </summary>
        public MADE_DAD_ArrivalDateER_M04_61_E(IModule module, bool externalOccurrence = false) : base(module, "M04 61E", externalOccurrence) { }
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // It passes FK10604, FK10605, FK10302 and FK10303 in that order to the E method.
            MADE_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ArrivalDateER_M04_61_E(messages, Module.Fields["FK10604"].FieldEdit(1), Module.Fields["FK10605"].FieldEdit(1), Module.Fields["FK10302"].FieldEdit(1), Module.Fields["FK10303"].FieldEdit(1));
        }
    }
}
