/*
 * Checks the field keyed "FK10019" by including the DAD_CoderNumber result from the rule set for
 * the record's fiscal year.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
	public class DAD_CoderNumber : cState
	{
		//CONSTRUCTOR    
		public DAD_CoderNumber(IModule module, bool externalOccurrence) : base(module, "FK10019", externalOccurrence)
		{
		}

		public override void Validate(int occurrenceNumber, IStateResults stateResults)
		{
			DAD_StateMethodsBase stateMethodsBase = DAD_StateMethodFactory.Create(this.Module.ModuleElement.RecordElement.FiscalYear);
			// A null rule set makes ?. skip the rule and pass null to Include.
			stateResults.Include(stateMethodsBase?.DAD_CoderNumber());
		}
	}
}
