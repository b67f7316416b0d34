namespace LORLANIX.EditsRules
{
    using LORLANIX.ClassInterfaces;

    /// <summary>
    /// Runs when FK400002 changes and re-checks the patient and diagnosis fields listed below, in
    /// the order they are included.
    /// </summary>
    public class ZENVAFEN_ModuleType_States : cStates
    {
		public ZENVAFEN_ModuleType_States(IModule module)
		{
			Include(new ZENVAFEN_ChartNumber(module, false));
			Include(new ZENVAFEN_InstitutionNumber(module, false));
			Include(new ZENVAFEN_RegistrationDate(module, false));
			Include(new ZENVAFEN_DiseaseSequence(module, false));
			Include(new ZENVAFEN_HealthCareNumber(module, false));
			Include(new ZENVAFEN_HCNProvince(module, false));
			Include(new ZENVAFEN_Gender(module, false));
			Include(new ZENVAFEN_BirthDate(module, false));
			// ZENVAFEN_Gender is included a second time here, so it is evaluated twice in this set.
			Include(new ZENVAFEN_Gender(module, false));
			Include(new ZENVAFEN_PostalCode(module, false));
			Include(new ZENVAFEN_ResponsiblePayment(module, false));
			Include(new ZENVAFEN_InitialDiagnosisDate(module, false));
			// ZENVAFEN_InitialDiagnosisDate is included a second time here, so it is evaluated twice in
			// this set.
			Include(new ZENVAFEN_InitialDiagnosisDate(module, false));
			Include(new ZENVAFEN_FirstSurgTreatFlag(module, false));
			Include(new ZENVAFEN_DiagnosisCode(module, false));
		}
	}
}
