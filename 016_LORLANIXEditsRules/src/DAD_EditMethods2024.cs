/*
 * Replaces two inherited project-data edits with a check against the institutions lookup, one for
 * institution numbers starting with 7 and one for those starting with 9. Each public method takes
 * either the single 1-based occurrence named by occurrenceNumber or, when that is zero, every
 * occurrence in turn. It hands one aligned set of fields to a private check. The check builds a
 * five-character code from project data fields 16 to 20 and looks it up in the cached institutions
 * table. The walk stops at the first occurrence that raises a message.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess.Cache.LookUps;
using LORLANIX.Common;

namespace LORLANIX.EditsRules
{
    public class DAD_EditMethods2024 : DAD_EditMethods2023
    {
        #region Constructor
        internal DAD_EditMethods2024(CachedLookUps cachedLookUps) : base(cachedLookUps)
        {
        }
        #endregion

        #region Edits

        #region SK16 16 21
        public override void SK_ProjectField16_16_21(IMessages messages, int occurrenceNumber, IFieldEdit institutionNumber, string institutionType, List<IFieldEdit> projectNumber, List<IFieldEdit> projectDataField16, List<IFieldEdit> projectDataField17, List<IFieldEdit> projectDataField18, List<IFieldEdit> projectDataField19, List<IFieldEdit> projectDataField20)
        {
            // A positive occurrenceNumber is 1-based, so occurrence 3 reads index 2 of every list;
            // a negative value matches neither branch and nothing is checked or recorded.
            if (occurrenceNumber > 0) CheckSK_ProjectField16_16_21(messages, institutionNumber, institutionType, projectNumber[occurrenceNumber - 1], projectDataField16[occurrenceNumber - 1], projectDataField17[occurrenceNumber - 1], projectDataField18[occurrenceNumber - 1], projectDataField19[occurrenceNumber - 1], projectDataField20[occurrenceNumber - 1]);
            else if (occurrenceNumber == 0)
            {
                foreach (var sp in projectDataField16)
                {
                    // The lists must be aligned by occurrence: the field 16 entry with
                    // OccurrenceNumber n supplies index n - 1 into the others. A true result means
                    // a message was created, which ends the walk, so a record reports this edit at
                    // most once.
                    if (CheckSK_ProjectField16_16_21(messages, institutionNumber, institutionType, projectNumber[sp.OccurrenceNumber - 1], sp, projectDataField17[sp.OccurrenceNumber - 1], projectDataField18[sp.OccurrenceNumber - 1], projectDataField19[sp.OccurrenceNumber - 1], projectDataField20[sp.OccurrenceNumber - 1])) return;
                }
            }
        }

        /// <summary>
        /// Returns true only when it creates a message; every other path, including a code that
        /// passes, records the edit key as not applicable and returns false.
        /// </summary>
        private bool CheckSK_ProjectField16_16_21(IMessages messages, IFieldEdit institutionNumber, string institutionType, IFieldEdit projectNumber, IFieldEdit projectDataField16, IFieldEdit projectDataField17, IFieldEdit projectDataField18, IFieldEdit projectDataField19, IFieldEdit projectDataField20)
        {
            // The rule covers only institution numbers starting with 7, of type A, with project
            // number 225; anything else falls through to the not-applicable step.
            if (institutionNumber.Left(1) == "7" && institutionType == "A" && projectNumber.ValidateValue == "225") // check institution
            {
                // Each field contributes at most its first character after trimming, so fields 7,
                // 1, 2, 3, 4 give "71234" while a blank field 18 gives "7124".
                var projectDataFields = projectDataField16.Left(1).Trim() + projectDataField17.Left(1).Trim() + projectDataField18.Left(1).Trim() + projectDataField19.Left(1).Trim() + projectDataField20.Left(1).Trim();

                var pass = false; //assume initially it is wrong

                // A code shorter than five characters, not starting with 7 or not numeric skips
                // the lookup and fails; for "7124" the length test alone stops it.
                if (projectDataFields.Length == 5 && projectDataField16.Left(1) == "7" && cCommonMethods.IsNumber(projectDataFields))
                {
                    // Among rows with this ValidateCode, a non-blank InstitutionType and a ValidTo
                    // not before the fixed cutoff, the first row's type must be "0"; when no row
                    // matches, the result is null and the code fails.
                    if (CachedLookUps.GetInstance().LookUpInstitutionsTable.Rows
                    .WhereEquals(r => r.ValidateCode, projectDataFields)
                    .Where(r => !string.IsNullOrWhiteSpace(r.InstitutionType) && r.ValidTo >= new DateTime(2024, 4, 1))
                    .Select(r => r.InstitutionType)
                    .FirstOrDefault() == "0")
                        pass = true;
                }
                if (!pass)

                {
                    // The message points at the institution, the project number and all five data
                    // fields.
                    messages.Create("SK16 16 21", [institutionNumber, projectNumber, projectDataField16, projectDataField17, projectDataField18, projectDataField19, projectDataField20]);
                    return true;
                }
            }
            messages.AddNotApplicableMessageKey("SK16 16 21");
            return false;
        }
        #endregion
        #region BC16 16 21_2018
        public override void BC_ProjectField16_16_21(IMessages messages, int occurrenceNumber, IFieldEdit institutionNumber, string institutionType, List<IFieldEdit> projectNumbers, List<IFieldEdit> projectDataField16, List<IFieldEdit> projectDataField17, List<IFieldEdit> projectDataField18, List<IFieldEdit> projectDataField19, List<IFieldEdit> projectDataField20)
        {
            if (occurrenceNumber > 0) CheckBC_ProjectField16_16_21(messages, institutionNumber, institutionType, projectNumbers[occurrenceNumber - 1], projectDataField16[occurrenceNumber - 1], projectDataField17[occurrenceNumber - 1], projectDataField18[occurrenceNumber - 1], projectDataField19[occurrenceNumber - 1], projectDataField20[occurrenceNumber - 1]);
            else if (occurrenceNumber == 0)
            {
                foreach (var sp in projectDataField16)
                {
                    if (CheckBC_ProjectField16_16_21(messages, institutionNumber, institutionType, projectNumbers[sp.OccurrenceNumber - 1], sp, projectDataField17[sp.OccurrenceNumber - 1], projectDataField18[sp.OccurrenceNumber - 1], projectDataField19[sp.OccurrenceNumber - 1], projectDataField20[sp.OccurrenceNumber - 1])) return;
                }
            }
        }

        /// <summary>
        /// Same steps as the SK check, with 9 in place of 7 for both the institution number and
        /// field 16, reporting under its own key.
        /// </summary>
        private bool CheckBC_ProjectField16_16_21(IMessages messages, IFieldEdit institutionNumber, string institutionType, IFieldEdit projectNumber, IFieldEdit projectDataField16, IFieldEdit projectDataField17, IFieldEdit projectDataField18, IFieldEdit projectDataField19, IFieldEdit projectDataField20)
        {
            if (institutionNumber.Left(1) == "9" && institutionType == "A" && projectNumber.ValidateValue == "225") // check institution
            {
                var projectDataFields = projectDataField16.Left(1).Trim() + projectDataField17.Left(1).Trim() + projectDataField18.Left(1).Trim() + projectDataField19.Left(1).Trim() + projectDataField20.Left(1).Trim();

                var pass = false; //assume initially it is wrong

                if (projectDataFields.Length == 5 && projectDataField16.Left(1) == "9" && cCommonMethods.IsNumber(projectDataFields))
                {
                    if (CachedLookUps.GetInstance().LookUpInstitutionsTable.Rows
                    .WhereEquals(r => r.ValidateCode, projectDataFields)
                    .Where(r => !string.IsNullOrWhiteSpace(r.InstitutionType) && r.ValidTo >= new DateTime(2024, 4, 1))
                    .Select(r => r.InstitutionType)
                    .FirstOrDefault() == "0")
                        pass = true;
                }
                if (!pass)

                {
                    messages.Create("BC16 16 21_2018", [institutionNumber, projectNumber, projectDataField16, projectDataField17, projectDataField18, projectDataField19, projectDataField20]);
                    return true;
                }
            }
            messages.AddNotApplicableMessageKey("BC16 16 21_2018");
            return false;
        }
        #endregion
        #endregion
    }
}
