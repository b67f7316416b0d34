/*
 * Checks field FK29996 by passing only the record's profile flag to the fiscal-year rule from
 * SDS_StateMethodFactory and including the result.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
	public class SDS_AbstractProfileName : cState
	{
		public SDS_AbstractProfileName(IModule module, bool externalOccurrence) : base(module, "FK29996", externalOccurrence) { }

		public override void Validate(int occurrenceNumber, IStateResults stateResults)
		{
			stateResults.Include(SDS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.SDS_AbstractProfileName(Module.ModuleElement.IsProfile));
		}
	}
}
