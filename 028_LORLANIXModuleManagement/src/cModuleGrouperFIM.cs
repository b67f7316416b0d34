/*
 * Computes rehabilitation grouping values for one record from eighteen item scores held as
 * strings: a status flag, a total score from the _Record items, motor and cognitive subtotals from
 * the _Admit items, a rehab group, a patient group and a stay-adjusted weight. Callers set the
 * properties and then call Calculate, which runs the steps in a fixed order because each later
 * step reads what an earlier one wrote. The rehab group feeds the patient group, and the patient
 * group, together with GrouperYear and LengthStay, picks the weight row. Lookups go through
 * cGetRehabGroup, cGetRehabPatientGroup and cFetchRehabWeight.
 */
using LORLANIX.DataAccess;
using LORLANIX.Common;

namespace LORLANIX.ModuleManagement
{
    internal class cModuleGrouperFIM
    {
        internal cModuleGrouperFIM() { }

        public long RecordID { get; set; }

        public long LinkID { get; set; }

        /// <summary>
        /// Calculate does nothing for years below 2013, and SetRehabWeight passes this year to the
        /// weight lookup.
        /// </summary>
        public int GrouperYear { get; set; }

        public int FIM_Status { get; set; }

        public int FIM_Score { get; set; }

        public int FIM_Motor { get; set; }

        public int FIM_Cognitive { get; set; }

        public string RehabGroup { get; set; }

        public string RehabPatientGroup { get; set; }

        public string Weight { get; set; }

        public string ShortStayOutlier { get; set; }

        public string LongStayOutlier { get; set; }

        public int AgeYears { get; set; }

        /// <summary>
        /// Compared against the ShortTrim and Trim thresholds of the weight row to choose one of
        /// three weight formulas.
        /// </summary>
        public int LengthStay { get; set; }

        /// <summary>
        /// When empty, SetRehabGroup skips the group lookup and leaves its fixed message text in
        /// RehabGroup.
        /// </summary>
        public string RehabClientGroup { get; set; }

        /// <summary>
        /// Admission item scores: the first thirteen feed FIM_Motor and the last five feed
        /// FIM_Cognitive.
        /// </summary>
        public string Eating_Admit { get; set; }
        public string Grooming_Admit { get; set; }
        public string Bathing_Admit { get; set; }
        public string DressUp_Admit { get; set; }
        public string DressLow_Admit { get; set; }
        public string Toileting_Admit { get; set; }
        public string Bladder_Admit { get; set; }
        public string Bowel_Admit { get; set; }
        public string BedTrans_Admit { get; set; }
        public string ToiletTrans_Admit { get; set; }
        public string ShowerTrans_Admit { get; set; }
        public string Walk_Admit { get; set; }
        public string Stairs_Admit { get; set; }
        public string Comprehension_Admit { get; set; }
        public string Expression_Admit { get; set; }
        public string SocialInteract_Admit { get; set; }
        public string ProblemSolve_Admit { get; set; }
        public string Memory_Admit { get; set; }

        /// <summary>
        /// Record item scores: all eighteen must be non-empty for FIM_Status 2, and all eighteen
        /// are summed into FIM_Score. SetStatus reads Length on each one, so none may be null when
        /// Calculate runs.
        /// </summary>
        public string Eating_Record { get; set; }
        public string Grooming_Record { get; set; }
        public string Bathing_Record { get; set; }
        public string DressUp_Record { get; set; }
        public string DressLow_Record { get; set; }
        public string Toileting_Record { get; set; }
        public string Bladder_Record { get; set; }
        public string Bowel_Record { get; set; }
        public string BedTrans_Record { get; set; }
        public string ToiletTrans_Record { get; set; }
        public string ShowerTrans_Record { get; set; }
        public string Walk_Record { get; set; }
        public string Stairs_Record { get; set; }
        public string Comprehension_Record { get; set; }
        public string Expression_Record { get; set; }
        public string SocialInteract_Record { get; set; }
        public string ProblemSolve_Record { get; set; }
        public string Memory_Record { get; set; }


        /// <summary>
        /// Resets the scores, groups and weight but not FIM_Status or the outlier flags, which
        /// SetStatus and SetRehabWeight overwrite whenever Calculate gets past its year check.
        /// </summary>
        public void Clear()
        {
            FIM_Score = 0;
            FIM_Cognitive = 0;
            FIM_Motor = 0;
            RehabGroup = "";
            RehabPatientGroup = "";
            Weight = "";
        }


        public void Calculate()
        {
            // For years before 2013 the method returns before Clear, so every computed property
            // keeps whatever value it held before the call.
            if (GrouperYear < 2013)
            {
                return;
            }

            // Must run before CalculateFIM_Comprehension, which adds onto FIM_Cognitive with +=
            // rather than assigning it. Without this reset, a second Calculate on the same object
            // would double the cognitive score.
            Clear();

            SetStatus();

            CalculateFIM_Total();

            // The motor score adds the thirteen motor _Admit items.
            CalculateFIM_Motor();

            CalculateFIM_Comprehension();

            SetRehabGroup();

            SetRehabPatientGroup();

            SetRehabWeight();
        }


        /// <summary>
        /// Sets 1, then raises it to 2 only when all eighteen _Record strings have at least one
        /// character; the _Admit items play no part here.
        /// </summary>
        private void SetStatus()
        {
            FIM_Status = 1;

            if (Eating_Record.Length > 0 &&
                Grooming_Record.Length > 0 &&
                Bathing_Record.Length > 0 &&
                DressUp_Record.Length > 0 &&
                DressLow_Record.Length > 0 &&
                Toileting_Record.Length > 0 &&
                Bladder_Record.Length > 0 &&
                Bowel_Record.Length > 0 &&
                BedTrans_Record.Length > 0 &&
                ToiletTrans_Record.Length > 0 &&
                ShowerTrans_Record.Length > 0 &&
                Walk_Record.Length > 0 &&
                Stairs_Record.Length > 0 &&
                Comprehension_Record.Length > 0 &&
                Expression_Record.Length > 0 &&
                SocialInteract_Record.Length > 0 &&
                ProblemSolve_Record.Length > 0 &&
                Memory_Record.Length > 0)
            {
                FIM_Status = 2;
            }
        }

        /// <summary>
        /// Sums the eighteen _Record items. The first item is assigned rather than added, so any
        /// earlier total is replaced.
        /// </summary>
        private void CalculateFIM_Total()
        {
            FIM_Score = cCommonMethods.ParseInteger(Eating_Record);
            FIM_Score += cCommonMethods.ParseInteger(Grooming_Record);
            FIM_Score += cCommonMethods.ParseInteger(Bathing_Record);
            FIM_Score += cCommonMethods.ParseInteger(DressUp_Record);
            FIM_Score += cCommonMethods.ParseInteger(DressLow_Record);
            FIM_Score += cCommonMethods.ParseInteger(Toileting_Record);
            FIM_Score += cCommonMethods.ParseInteger(Bladder_Record);
            FIM_Score += cCommonMethods.ParseInteger(Bowel_Record);
            FIM_Score += cCommonMethods.ParseInteger(BedTrans_Record);
            FIM_Score += cCommonMethods.ParseInteger(ToiletTrans_Record);
            FIM_Score += cCommonMethods.ParseInteger(ShowerTrans_Record);
            FIM_Score += cCommonMethods.ParseInteger(Walk_Record);
            FIM_Score += cCommonMethods.ParseInteger(Stairs_Record);
            FIM_Score += cCommonMethods.ParseInteger(Comprehension_Record);
            FIM_Score += cCommonMethods.ParseInteger(Expression_Record);
            FIM_Score += cCommonMethods.ParseInteger(SocialInteract_Record);
            FIM_Score += cCommonMethods.ParseInteger(ProblemSolve_Record);
            FIM_Score += cCommonMethods.ParseInteger(Memory_Record);
        }

        private void CalculateFIM_Motor()
        {
            FIM_Motor = cCommonMethods.ParseInteger(Eating_Admit);
            FIM_Motor += cCommonMethods.ParseInteger(Grooming_Admit);
            FIM_Motor += cCommonMethods.ParseInteger(Bathing_Admit);
            FIM_Motor += cCommonMethods.ParseInteger(DressUp_Admit);
            FIM_Motor += cCommonMethods.ParseInteger(DressLow_Admit);
            FIM_Motor += cCommonMethods.ParseInteger(Toileting_Admit);
            FIM_Motor += cCommonMethods.ParseInteger(Bladder_Admit);
            FIM_Motor += cCommonMethods.ParseInteger(Bowel_Admit);
            FIM_Motor += cCommonMethods.ParseInteger(BedTrans_Admit);
            FIM_Motor += cCommonMethods.ParseInteger(ToiletTrans_Admit);
            FIM_Motor += cCommonMethods.ParseInteger(ShowerTrans_Admit);
            FIM_Motor += cCommonMethods.ParseInteger(Walk_Admit);
            FIM_Motor += cCommonMethods.ParseInteger(Stairs_Admit);
        }

        /// <summary>
        /// Cognitive subtotal over the five cognitive _Admit items; it starts from the zero that
        /// Clear leaves.
        /// </summary>
        private void CalculateFIM_Comprehension()
        {
            FIM_Cognitive += cCommonMethods.ParseInteger(Comprehension_Admit);
            FIM_Cognitive += cCommonMethods.ParseInteger(Expression_Admit);
            FIM_Cognitive += cCommonMethods.ParseInteger(SocialInteract_Admit);
            FIM_Cognitive += cCommonMethods.ParseInteger(ProblemSolve_Admit);
            FIM_Cognitive += cCommonMethods.ParseInteger(Memory_Admit);
        }

        /// <summary>
        /// Starts with a message string, so an empty RehabClientGroup leaves readable text instead
        /// of an empty group; otherwise the result comes entirely from cGetRehabGroup.
        /// </summary>
        private void SetRehabGroup()
        {
            RehabGroup = "No Rehab Group due to invalid RCG";

            if (RehabClientGroup.Length == 0)
            {
                return;
            }

            RehabGroup = cGetRehabGroup.Execute(RehabClientGroup);
        }

        /// <summary>
        /// An empty RehabGroup skips the lookup and leaves RehabPatientGroup empty, which in turn
        /// makes SetRehabWeight keep its defaults. The lookup needs AgeYears and the motor and
        /// cognitive subtotals, so those must already be computed.
        /// </summary>
        private void SetRehabPatientGroup()
        {
            RehabPatientGroup = "";

            if (RehabGroup.Length == 0)
            {
                return;
            }

            RehabPatientGroup = cGetRehabPatientGroup.Execute(AgeYears, RehabGroup, FIM_Motor, FIM_Cognitive);
        }

        /// <summary>
        /// The defaults are Weight "0" and both outlier flags "N". They stay when there is no
        /// patient group, or when the lookup returns no dataset or no rows. Only the first row of
        /// the first table is read.
        /// </summary>
        private void SetRehabWeight()
        {
            Weight = "0";
            ShortStayOutlier = "N";
            LongStayOutlier = "N";

            if (RehabPatientGroup.Length == 0)
            {
                return;
            }

            var dataSet = cFetchRehabWeight.Execute(GrouperYear, RehabPatientGroup);

            // A using statement accepts a null reference, so the null test inside it still gets to
            // run.
            using (dataSet)
            {
                if (dataSet == null || dataSet.Tables[0].Rows.Count == 0)
                {
                    return;
                }

                var mean = cCommonMethods.ParseDouble(dataSet.Tables[0].Rows[0]["Weight"].ToString());
                var trim = cCommonMethods.ParseDouble(dataSet.Tables[0].Rows[0]["Trim"].ToString());
                var pdw = cCommonMethods.ParseDouble(dataSet.Tables[0].Rows[0]["pdw"].ToString());
                var shortPay = cCommonMethods.ParseDouble(dataSet.Tables[0].Rows[0]["ShortStay"].ToString());
                var shortTrim = cCommonMethods.ParseDouble(dataSet.Tables[0].Rows[0]["ShortTrim"].ToString());

                // Three bands by LengthStay: a stay up to ShortTrim is paid per day, a stay up to
                // Trim gets the mean weight, and a stay beyond Trim adds a per-day amount for each
                // day over. With ShortTrim 5 and ShortStay 0.25, a 4-day stay gives Weight "1" and
                // ShortStayOutlier "Y".
                if (LengthStay <= shortTrim)
                {
                    Weight = (shortPay * LengthStay).ToString();
                    ShortStayOutlier = "Y";
                }
                else if (LengthStay <= trim)
                {
                    Weight = (mean).ToString();
                }
                else
                {
                    // With Weight 1.5, Trim 30 and pdw 0.25, a 40-day stay gives 1.5 + 0.25 × 10 =
                    // 4, stored as "4" with LongStayOutlier "Y". The double is turned into text in
                    // the current culture's number format.
                    Weight = (mean + pdw * (LengthStay - trim)).ToString();
                    LongStayOutlier = "Y";
                }
            }
        }
    }
}
