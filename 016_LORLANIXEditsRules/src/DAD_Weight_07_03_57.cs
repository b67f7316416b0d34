using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// DAD Birth Weight Is Not 500 g Or Higher When Maternal Or Fetal Condition Affecting The Management Of Fetus Or Newborn Condition(MIS 12A/12B) = Maternal Obstetrical Conditions
    /// </summary>
	public class DAD_Weight_07_03_57: cEdit
	{
        /// <summary>
        /// Registers this rule under edit code "07 03 57", which mixes single-occurrence and
        /// all-occurrence inputs.
        /// </summary>
        public DAD_Weight_07_03_57(IModule module, bool externalOccurrence = false)
			: base(module, "07 03 57", externalOccurrence)
		{
		}

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // Weight and the second field use occurrence 1 only, while the two condition fields
            // pass every occurrence, so a match in any row can count.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?
                .Weight_07_03_57(messages, Module.Fields["FK10502"].FieldEdit(1), Module.Fields["FK10306"].FieldEdit(1), Module.Fields["FK11104"].FieldEdits(), Module.Fields["FK11105"].FieldEdits());
        }
    }
}
