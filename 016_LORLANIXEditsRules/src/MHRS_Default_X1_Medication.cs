/*
 * Gives each medication occurrence that has a value in FK302353 and an empty FK302359 a new record
 * key from the data access layer. A positive occurrence number handles just that occurrence;
 * otherwise every FK302359 element is visited. Order is set to 89.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;

namespace LORLANIX.EditsRules
{
    public class MHRS_Default_X1_Medication : cFunction
	{
		public MHRS_Default_X1_Medication(IModule module) : base(module, "MHRS_Default_X1_Medication")
		{
			Order = 89;
		}

        public override void Execute(int occurrenceNumber)
        {
			if (occurrenceNumber > 0)
			{
				AssignX1(occurrenceNumber);
			}
			else
			{
				foreach (IFieldElement fieldElement in Module.Fields["FK302359"].FieldElements)
				{
					AssignX1(fieldElement.OccurrenceNumber);
				}
			}
		}

		private void AssignX1(int occurrenceNumber)
		{
			if (Module.Fields["FK302353"].FieldElements[occurrenceNumber][eFieldValueKey.System].Length > 0)
			{
				if (Module.Fields["FK302359"].FieldElements[occurrenceNumber][eFieldValueKey.System].Length == 0)
				{
					// A key is fetched on each call, so each empty occurrence gets its own key,
					// and an existing key is never replaced.
					Module.Fields["FK302359"].FieldElements[occurrenceNumber][eFieldValueKey.System] = cDataAccess.GetInstance().GetNextRecordKey().ToString();
				}
			}
		}


	}

}
