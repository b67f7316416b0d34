/*
 * Copies FK300601 into FK300007 only when FK300601 passes IsDate; otherwise FK300007 keeps its
 * earlier value. Order is set to 93.
 */
using LORLANIX.ClassInterfaces;

using LORLANIX.Common;

namespace LORLANIX.EditsRules
{
	public class MHRS_SetVisitDateTime : cFunction
	{

		public MHRS_SetVisitDateTime(IModule module)
			: base(module, "MHRS_DischDateTime_SetVisit")
		{
			Order = 93;
		}

		public override void Execute(int occurrenceNumber)
		{
			if (cCommonMethods.IsDate(Module.Fields["FK300601"].FieldElements[1][eFieldValueKey.System]))
			{
				Module.Fields["FK300007"].FieldElements[1][eFieldValueKey.System] = Module.Fields["FK300601"].FieldElements[1][eFieldValueKey.System];
			}

		}

	}

}
