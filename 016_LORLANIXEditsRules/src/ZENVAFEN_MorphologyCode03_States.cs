namespace LORLANIX.EditsRules
{
    using LORLANIX.ClassInterfaces;
    using LORLANIX.DataAccess.Cache.LookUps;

    /// <summary>
    /// Runs when FK400222 changes; morphology affects every staging group, so the whole staging
    /// chain is re-run but the morphology check itself is not.
    /// </summary>
    public class ZENVAFEN_MorphologyCode03_States : cStates
	{
		public ZENVAFEN_MorphologyCode03_States(IModule module)
		{
			// ClincalStage Chapter
			Include(new ZENVAFEN_ClincalStageChapter(module, false));

			// Clincal Stage Diagnosis
			Include(new ZENVAFEN_ClincalStageDiagnosis(module, false));

			// Clincal Stage Diagnosis T/S
			Include(new ZENVAFEN_ClincalStageDiagnosis_T(module, false));
			// The T/S and N/S checks stay next to their T and N checks, so the order matches the
			// other full-chain sets.
			Include(new ZENVAFEN_ClincalStageDiagnosis_T_S(module, false));

			// Clincal Stage Diagnosis N/S
			Include(new ZENVAFEN_ClincalStageDiagnosis_N(module, false));
			Include(new ZENVAFEN_ClincalStageDiagnosis_N_S(module, false));

			// Clincal Stage Diagnosis M
			Include(new ZENVAFEN_ClincalStageDiagnosis_M(module, false));

			// PathologicalStageChapter Chapter
			Include(new ZENVAFEN_PathologicalStageChapter(module, false));

			// Pathological Stage Diagnosis
			Include(new ZENVAFEN_PathologicalStageDiagnosis(module, false));

			// Pathological Stage Diagnosis T/S
			Include(new ZENVAFEN_PathologicalStageDiagnosis_T(module, false));
			Include(new ZENVAFEN_PathologicalStageDiagnosis_T_S(module, false));

			// Pathological Stage Diagnosis N/S
			Include(new ZENVAFEN_PathologicalStageDiagnosis_N(module, false));
			Include(new ZENVAFEN_PathologicalStageDiagnosis_N_S(module, false));

			// Pathological Stage Diagnosis M
			Include(new ZENVAFEN_PathologicalStageDiagnosis_M(module, false));

			// PostTherapyStageChapter
			Include(new ZENVAFEN_PostTherapyStageChapter(module, false));

			// Post Therapy Stage 
			Include(new ZENVAFEN_PostTherapyStage(module, false));

			// Post Therapy Stage T/S
			Include(new ZENVAFEN_PostTherapyStage_T(module, false));
			Include(new ZENVAFEN_PostTherapyStage_T_S(module, false));

			// Post Therapy N/S
			Include(new ZENVAFEN_PostTherapyStage_N(module, false));
			Include(new ZENVAFEN_PostTherapyStage_N_S(module, false));

			// Post Therapy M
			Include(new ZENVAFEN_PostTherapyStage_M(module, false));

			// Extent of Disease CTNM
			Include(new ZENVAFEN_ExtentDisease_cTNM(module, false));
			Include(new ZENVAFEN_ExtentDisease_cT(module, false));
			Include(new ZENVAFEN_ExtentDisease_cN(module, false));
			Include(new ZENVAFEN_ExtentDisease_cM(module, false));

			// Extent of Disease PTNM
			Include(new ZENVAFEN_ExtentDisease_pTNM(module, false));
			Include(new ZENVAFEN_ExtentDisease_pT(module, false));
			Include(new ZENVAFEN_ExtentDisease_pN(module, false));
			Include(new ZENVAFEN_ExtentDisease_pM(module, false));
		}
	}
}
