/*
 * Checks field key FK11909. It reads no field values: only the ALLOW_REPROD_EDITS and
 * ADMIT_CATEGORY record settings go to DAD_DeliveryTime on the rule set for the record's fiscal
 * year, and the result goes to stateResults.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
	public class DAD_DeliveryTime : cState
	{
		public DAD_DeliveryTime(IModule module, bool externalOccurrence) : base(module, "FK11909", externalOccurrence)
		{
		}

		public override void Validate(int occurrenceNumber, IStateResults stateResults)
		{
			DAD_StateMethodsBase stateMethods;

			stateMethods = DAD_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);

			stateResults.Include(stateMethods?.DAD_DeliveryTime(
				Module.ModuleElement.RecordElement[eRecordSettingKey.ALLOW_REPROD_EDITS],
				Module.ModuleElement.RecordElement[eRecordSettingKey.ADMIT_CATEGORY]
			));
		}
	}
}
