/*
 * Checks the field keyed "FK10023" by including the DAD_SecondChartRegisterNumber result from the
 * rule set for the record's fiscal year.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
	public class DAD_SecondChartRegisterNumber : cState
	{
		//CONSTRUCTOR    
		public DAD_SecondChartRegisterNumber(IModule module, bool externalOccurrence) : base(module, "FK10023", externalOccurrence)
		{
		}

		public override void Validate(int occurrenceNumber, IStateResults stateResults)
		{
			DAD_StateMethodsBase stateMethodsBase = DAD_StateMethodFactory.Create(this.Module.ModuleElement.RecordElement.FiscalYear);
			// No arguments are needed; with no rule set for the year, ?. passes null to Include.
			stateResults.Include(stateMethodsBase?.DAD_SecondChartRegisterNumber());
		}
	}
}
