/*
 * Flags project 225 entries whose combined data fields 16 to 20 are not in a small set of allowed
 * codes. One rule covers institution numbers starting with 7 and another those starting with 9.
 * Each public method checks one 1-based occurrence or, when occurrenceNumber is zero, walks
 * projectNumbers and stops at the first occurrence that raises a message. The private checks use
 * the module to fetch the project number's field element, whose display value prefixes the message
 * text.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess.Cache.LookUps;
using LORLANIX.Common;

namespace LORLANIX.EditsRules
{
    public class DAD_EditMethods2026 : DAD_EditMethods2025
    {
        #region Constructor
        internal DAD_EditMethods2026(CachedLookUps cachedLookUps) : base(cachedLookUps)
        {
        }
        #endregion
        #region Edits
        #region TE16150001_SK 7XXXXX
        public override void SK_Project225_TE16150001(IModule module,IMessages messages, int occurrenceNumber, IFieldEdit institutionNumber, List<IFieldEdit> projectNumbers,
            List<IFieldEdit> projectField16s, List<IFieldEdit> projectField17s, List<IFieldEdit> projectField18s,
            List<IFieldEdit> projectField19s, List<IFieldEdit> projectField20s)
        {
            // Every index is occurrenceNumber - 1, so all six lists must be aligned by occurrence.
            if (occurrenceNumber > 0) CheckSK_Project225_TE16150001(module,messages, institutionNumber, projectNumbers[occurrenceNumber - 1], projectField16s[occurrenceNumber - 1], projectField17s[occurrenceNumber - 1], projectField18s[occurrenceNumber - 1], projectField19s[occurrenceNumber - 1], projectField20s[occurrenceNumber - 1]);
            else if (occurrenceNumber == 0)
            {
                foreach (var sp in projectNumbers)
                {
                    // When the list is in occurrence order, projectNumbers[sp.OccurrenceNumber -
                    // 1] is sp itself; the same index picks the matching data fields.
                    if (CheckSK_Project225_TE16150001(module, messages, institutionNumber, projectNumbers[sp.OccurrenceNumber - 1], projectField16s[sp.OccurrenceNumber - 1], projectField17s[sp.OccurrenceNumber - 1], projectField18s[sp.OccurrenceNumber - 1], projectField19s[sp.OccurrenceNumber - 1], projectField20s[sp.OccurrenceNumber - 1])) return;
                }
            }
        }

        private bool CheckSK_Project225_TE16150001(IModule module,IMessages messages, IFieldEdit institutionNumber, IFieldEdit projectNumber, IFieldEdit projectField16, IFieldEdit projectField17, IFieldEdit projectField18, IFieldEdit projectField19, IFieldEdit projectField20)
        {
            var inst1char = institutionNumber.Left(1);
            // Appending the occurrence number gives each occurrence its own key, for example
            // TE16150001_SK2 for occurrence 2.
            var errorKey = "TE16150001_SK" + projectNumber.OccurrenceNumber.ToString();
            // Fetched before the institution test, so this lookup runs even when the rule does not
            // apply.
            var projectNumberElement = module.GetFieldElement(projectNumber.FieldKey, 1);

            if (inst1char == "7")
            { //Check institution
                // Whole ValidateValues are joined here, not first characters, so values 7, 8, 4,
                // 0, 3 make "78403", which is allowed. A field holding two characters lengthens
                // the code past five, so it can never match the set.
                var projectData16to20 = projectField16.ValidateValue + projectField17.ValidateValue + projectField18.ValidateValue + projectField19.ValidateValue + projectField20.ValidateValue;
                var projectData16to20Set = new HashSet<string>() { "78403", "78404", "78407", "78408" };
                if (projectNumber.ValidateValue == "225" && !projectData16to20Set.Contains(projectData16to20)) //check project
                {
                    var fieldEdits = new IFieldEdit[] { projectField16, projectField17, projectField18, projectField19, projectField20 };

                    // The message carries the rule key, the per-occurrence key, the project's
                    // display value followed by ": ", and the five data fields as its attached
                    // fields.
                    messages.Create("TE16150001_SK", errorKey, projectNumberElement.DisplayValue + ": ", 0, fieldEdits);
                    return true;
                }
            }
            // Reached when the institution does not start with 7, the project is not 225 or the
            // code is allowed.
            messages.AddNotApplicableMessageKey("TE16150001_SK");
            return false;
        }
        #endregion

        #region TE16150001_BC 9XXXXX
        public override void BC_Project225_TE16150001(IModule module, IMessages messages, int occurrenceNumber, IFieldEdit institutionNumber, List<IFieldEdit> projectNumbers,
            List<IFieldEdit> projectField16s, List<IFieldEdit> projectField17s, List<IFieldEdit> projectField18s,
            List<IFieldEdit> projectField19s, List<IFieldEdit> projectField20s)
        {
            if (occurrenceNumber > 0) CheckBC_Project225_TE16150001(module, messages, institutionNumber, projectNumbers[occurrenceNumber - 1], projectField16s[occurrenceNumber - 1], projectField17s[occurrenceNumber - 1], projectField18s[occurrenceNumber - 1], projectField19s[occurrenceNumber - 1], projectField20s[occurrenceNumber - 1]);
            else if (occurrenceNumber == 0)
            {
                foreach (var sp in projectNumbers)
                {
                    if (CheckBC_Project225_TE16150001(module, messages, institutionNumber, projectNumbers[sp.OccurrenceNumber - 1], projectField16s[sp.OccurrenceNumber - 1], projectField17s[sp.OccurrenceNumber - 1], projectField18s[sp.OccurrenceNumber - 1], projectField19s[sp.OccurrenceNumber - 1], projectField20s[sp.OccurrenceNumber - 1])) return;
                }
            }
        }

        private bool CheckBC_Project225_TE16150001(IModule module, IMessages messages, IFieldEdit institutionNumber, IFieldEdit projectNumber, IFieldEdit projectField16, IFieldEdit projectField17, IFieldEdit projectField18, IFieldEdit projectField19, IFieldEdit projectField20)
        {
            var inst1char = institutionNumber.Left(1);
            // Same flow as the SK check, with 9 as the required leading character and a larger
            // allowed set.
            var errorKey = "TE16150001_BC" + projectNumber.OccurrenceNumber.ToString();
            var projectNumberElement = module.GetFieldElement(projectNumber.FieldKey, 1);
            if (inst1char == "9")
            { //Check institution
                var projectData16to20 = projectField16.ValidateValue + projectField17.ValidateValue + projectField18.ValidateValue + projectField19.ValidateValue + projectField20.ValidateValue;
                var projectData16to20Set = new HashSet<string>() { "91025", "91026", "91027", "91028", "91029", "91030", "91034", "91038", "91039", "91040", "91042", "91048", "91049", "91056", "91057", "91058", "91059" };
                if (projectNumber.ValidateValue == "225" && !projectData16to20Set.Contains(projectData16to20)) //check project
                {
                    var fieldEdits = new IFieldEdit[] { projectField16, projectField17, projectField18, projectField19, projectField20 };

                    messages.Create("TE16150001_BC", errorKey, projectNumberElement.DisplayValue + ": ", 0, fieldEdits);
                    return true;
                }
            }
            // Unlike the SK check, the not-applicable entry uses the per-occurrence key, such as
            // TE16150001_BC1.
            messages.AddNotApplicableMessageKey(errorKey);
            return false;
        }
        #endregion
        #endregion
    }
}
