/*
 * Hands edit 18 04 53b to the rule object chosen for the record's fiscal year, passing the
 * record's MSIS_ID and field FK11905.
 */
using System.Runtime.CompilerServices;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using LORLANIX.Utility;

namespace LORLANIX.EditsRules
{
	public class DAD_PreviousTherapeuticAbortions_18_04_53_B : cEdit
	{
		public DAD_PreviousTherapeuticAbortions_18_04_53_B(IModule module, bool externalOccurrence)
			: base(module, "18 04 53b", externalOccurrence)
		{
		}

		public override void Validate(int occurrenceNumber, IMessages messages)
		{
			// A null rule object from Create short-circuits the ?. call, so no field is looked up
			// and messages stay unchanged.
			DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement
				.FiscalYear)?.PreviousTherapeuticAbortions_18_04_53_B(messages, Module.ModuleElement.RecordElement[eRecordSettingKey.MSIS_ID],
				Module.Fields["FK11905"].FieldEdit());
		}
	}
}
