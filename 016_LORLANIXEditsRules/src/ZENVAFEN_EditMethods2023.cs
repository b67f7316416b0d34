/*
 * Overrides the six T and M value checks so that each one tests its field against a fixed list of
 * allowed codes and reports through the shared messages sink. Each public check calls one of two
 * private validators. A true result means the value is a problem, and a message is created under
 * that check's key. Otherwise the key is only recorded as not applicable.
 */
namespace LORLANIX.EditsRules
{
    /// <summary>
    /// Rule set that replaces only the six T and M value checks for clinical, pathological and
    /// post-therapy staging. Every other check comes from ZENVAFEN_EditMethods2014 unchanged.
    /// </summary>
    internal class ZENVAFEN_EditMethods2023: ZENVAFEN_EditMethods2014
    {
        /// <summary>
        /// Passes the cached lookups straight to the 2014 rules; this class keeps no state of its
        /// own.
        /// </summary>
        internal ZENVAFEN_EditMethods2023(DataAccess.Cache.LookUps.CachedLookUps cachedLookUps) : base(cachedLookUps) { }

        /// <summary>
        /// A blank value never raises the message: Check_Valid_Code_T returns false for it, so the
        /// key is marked not applicable instead.
        /// </summary>
        public override void ClinicalStageAtDiagnosis_T_Check_Value(ClassInterfaces.IMessages messages, ClassInterfaces.IFieldEdit clinicalStageDiagnosisT)
        {
            if (Check_Valid_Code_T(clinicalStageDiagnosisT))
                messages.Create("ClinicalStageDiagnosisT_Value", new ClassInterfaces.IFieldEdit[] { clinicalStageDiagnosisT });
            else
                messages.AddNotApplicableMessageKey("ClinicalStageDiagnosisT_Value");
        }

        /// <summary>
        /// Follows the same pattern as the T check, but Check_Valid_Code_M also clears any value
        /// whose Common.cCommonMethods.Left(value, 2) result is M0, even when that value is not in
        /// the list.
        /// </summary>
        public override void ClinicalStageAtDiagnosis_M_Check_Value(ClassInterfaces.IMessages messages, ClassInterfaces.IFieldEdit clinicalStageDiagnosisM)
        {
            if (Check_Valid_Code_M(clinicalStageDiagnosisM))
                messages.Create("ClinicalStageDiagnosisM_Value", new ClassInterfaces.IFieldEdit[] { clinicalStageDiagnosisM });
            else
                messages.AddNotApplicableMessageKey("ClinicalStageDiagnosisM_Value");
        }

        public override void PathStageAtDiagnosis_T_Check_Value(ClassInterfaces.IMessages messages, ClassInterfaces.IFieldEdit pathStageDiagnosisT)
        {
            if (Check_Valid_Code_T(pathStageDiagnosisT))
                messages.Create("PathStageDiagnosisT_Value", new ClassInterfaces.IFieldEdit[] { pathStageDiagnosisT });
            else
                messages.AddNotApplicableMessageKey("PathStageDiagnosisT_Value");
        }

        public override void PathStageAtDiagnosis_M_Check_Value(ClassInterfaces.IMessages messages, ClassInterfaces.IFieldEdit pathStageDiagnosisM)
        {
            if (Check_Valid_Code_M(pathStageDiagnosisM))
                messages.Create("PathStageDiagnosisM_Value", new ClassInterfaces.IFieldEdit[] { pathStageDiagnosisM });
            else
                messages.AddNotApplicableMessageKey("PathStageDiagnosisM_Value");
        }

        /// <summary>
        /// Reuses the T validator, so post-therapy T accepts exactly the same codes as clinical and
        /// pathological T.
        /// </summary>
        public override void PostTherapy_T_Check_Value(ClassInterfaces.IMessages messages, ClassInterfaces.IFieldEdit pathStageDiagnosisT)
        {
            if (Check_Valid_Code_T(pathStageDiagnosisT))
                messages.Create("PostTherapyT_Value", new ClassInterfaces.IFieldEdit[] { pathStageDiagnosisT });
            else
                messages.AddNotApplicableMessageKey("PostTherapyT_Value");
        }

        public override void PostTherapy_M_Check_Value(ClassInterfaces.IMessages messages, ClassInterfaces.IFieldEdit postTherapyM)
        {
            if (Check_Valid_Code_M(postTherapyM))
                messages.Create("PostTherapyM_Value", new ClassInterfaces.IFieldEdit[] { postTherapyM });
            else
                messages.AddNotApplicableMessageKey("PostTherapyM_Value");
        }

        /// <summary>
        /// Returns true when a non-blank value's first character differs from startValue: N1 with
        /// startValue T gives true, and a blank value gives false. The first character comes from
        /// the untrimmed value, so a leading space counts as that character.
        /// </summary>
        private bool Check_Start_Value(ClassInterfaces.IFieldEdit category, string startValue)
        {
            bool isProblem = false;
            if ((category.ValidateValue.Trim().Length > 0) &&
                (category.ValidateValue.Substring(0, 1) != startValue))
                isProblem = true;
            return isProblem;
        }

        /// <summary>
        /// Returns true, meaning a problem, only for a non-blank value that is missing from the
        /// list. ValidateValue must not be null, since it is trimmed without a check.
        /// </summary>
        private bool Check_Valid_Code_T(ClassInterfaces.IFieldEdit category)
        {
            bool isProblem = false;
            if (category.ValidateValue.Trim().Length > 0)
            {
                isProblem = true;
                // Wrapping both the list and the value in commas forces a whole-entry match. T1a
                // becomes ,T1a, and is found, T5 becomes ,T5, and is not, and T1 cannot match
                // inside T1a. The match is case-sensitive and uses the untrimmed value.
                if (",Ta,TX,T0,T1,T1a,T1a1,T1a2,T1b,T1b1,T1b2,T1b3,T1c,T1c1,T1c2,T1c3,T1d,T1mi,T2,T2a,T2a1,T2a2,T2b,T2c,T2d,T3,T3a,T3b,T3c,T3d,T4,T4a,T4b,T4c,T4d,T4e,Tis,Tispu,Tispd,Tis(LAMIN),Tis(LAMN),"
                    .IndexOf("," + category.ValidateValue + ",") >= 0)
                    isProblem = false;
            }
            return isProblem;

        }

        private bool Check_Valid_Code_M(ClassInterfaces.IFieldEdit category)
        {
            bool isProblem = false;
            if (category.ValidateValue.Trim().Length > 0)
            {
                isProblem = true;
                // Either test alone clears the problem: an exact hit in the comma-wrapped list, or
                // a two-character Left result equal to M0.
                if (",M0,M1,M1a,M1b,M1c,M1c1,M1c2,M1d,M1e,M0(i+),"
                    .IndexOf("," + category.ValidateValue + ",") >= 0 || Common.cCommonMethods.Left(category.ValidateValue, 2) == "M0")
                    isProblem = false;
            }
            return isProblem;
        }
    }
}
