/*
 * Groups only DAD_CalculatePatientServiceLOS, as the patient-service date groups do.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.EditsRules
{
	public class DAD_PatientServiceTimeOut_Functions : cFunctions
	{
		public DAD_PatientServiceTimeOut_Functions(IModule module)
		{
			Include(new DAD_CalculatePatientServiceLOS(module));
		}
	}
}
