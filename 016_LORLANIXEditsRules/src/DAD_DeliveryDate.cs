/*
 * Checks field key FK11908. It passes the ALLOW_REPROD_EDITS and ADMIT_CATEGORY record settings,
 * plus FK10903, to DAD_DeliveryDate on the fiscal-year rule set.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
	public class DAD_DeliveryDate : cState
	{
		public DAD_DeliveryDate(IModule module, bool externalOccurrence) : base(module, "FK11908", externalOccurrence)
		{
		}

		public override void Validate(int occurrenceNumber, IStateResults stateResults)
		{
			DAD_StateMethodsBase stateMethods;

			stateMethods = DAD_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);

			// FK10903 is read with FieldEdits() instead of FieldEdit(1), so the rule receives that
			// call's result rather than the single-argument form.
			stateResults.Include(stateMethods?.DAD_DeliveryDate(
				Module.ModuleElement.RecordElement[eRecordSettingKey.ALLOW_REPROD_EDITS],
				Module.ModuleElement.RecordElement[eRecordSettingKey.ADMIT_CATEGORY],
				Module.Fields["FK10903"].FieldEdits()
			));
		}
	}
}
