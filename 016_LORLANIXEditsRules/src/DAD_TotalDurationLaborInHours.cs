/*
 * Checks field key FK11920 by calling DAD_LaborLOSHours, whose name differs from the class name.
 * It passes the ALLOW_REPROD_EDITS record setting and the FieldEdit(1) values of FK11908, FK11909,
 * FK12017 and FK12018, in that order. FK11908 and FK11909 are the keys checked by DAD_DeliveryDate
 * and DAD_DeliveryTime.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
	public class DAD_TotalDurationLaborInHours : cState
	{
		public DAD_TotalDurationLaborInHours(IModule module, bool externalOccurrence) : base(module, "FK11920", externalOccurrence)
		{
		}

		public override void Validate(int occurrenceNumber, IStateResults stateResults)
		{
			DAD_StateMethodsBase stateMethods;

			stateMethods = DAD_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);

			stateResults.Include(stateMethods?.DAD_LaborLOSHours(
				Module.ModuleElement.RecordElement[eRecordSettingKey.ALLOW_REPROD_EDITS],
				Module.Fields["FK11908"].FieldEdit(1),
				Module.Fields["FK11909"].FieldEdit(1),
				Module.Fields["FK12017"].FieldEdit(1),
				Module.Fields["FK12018"].FieldEdit(1)
			));
		}
	}
}
