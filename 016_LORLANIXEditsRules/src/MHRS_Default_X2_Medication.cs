/*
 * Sets FK302360 to "300052" for medication occurrences whose FK302353 has a value and whose
 * FK302360 parses to 0. A positive occurrence number handles only that occurrence; otherwise every
 * FK302360 element is visited. Order is set to 88.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.EditsRules
{
    public class MHRS_Default_X2_Medication : cFunction
	{
		public MHRS_Default_X2_Medication(IModule module)
			: base(module, "MHRS_Default_X2_Medication")
		{
			Order = 88;
		}

        public override void Execute(int occurrenceNumber)
        {
			if (occurrenceNumber > 0)
			{
				AssignX2(occurrenceNumber);
			}
			else
			{
				foreach (IFieldElement fieldElement in Module.Fields["FK302360"].FieldElements)
				{
					AssignX2(fieldElement.OccurrenceNumber);
				}
			}
		}

		private void AssignX2(int occurrenceNumber)
		{
			if (Module.Fields["FK302353"].FieldElements[occurrenceNumber][eFieldValueKey.System].Length > 0)
			{
				// Any value that ParseInteger turns into 0 counts as unset, while a non-zero code
				// already there is kept.
				if (cCommonMethods.ParseInteger(Module.Fields["FK302360"].FieldElements[occurrenceNumber][eFieldValueKey.System]) == 0)
				{
					Module.Fields["FK302360"].FieldElements[occurrenceNumber][eFieldValueKey.System] = "300052"; //True
				}
			}
		}


	}

}
