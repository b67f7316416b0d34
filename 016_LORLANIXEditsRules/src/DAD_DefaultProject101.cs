/*
 * Runs when the profile's SubmissionMode is "9" and FK10306 occurrence 1 is "E". It makes sure
 * FK11703 has an occurrence holding code "101", then spreads the digits of the FK10604 date and
 * FK10605 time over FK11717 to FK11720 and FK11723 to FK11729 of that occurrence. Execute runs a
 * chain of early returns, then finds or creates the occurrence, then writes the digits.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess.Cache.LookUps;

namespace LORLANIX.EditsRules
{
    public class DAD_DefaultProject101 : cFunction
    {
        public DAD_DefaultProject101(IModule module) : base(module, "DAD_DefProject101") { }

        public override void Execute(int occurrenceNumber)
        {
            bool blnAddOcc = true;
            int intOcc101 = 0;

            // The profile check comes first, so no field is read unless SubmissionMode is "9".
            if (this.Module.CoreController.CoreControlDetail.Profile.GetProfileElement(eProfileElement.SubmissionMode) != "9")
            {
                return;
            }

            //If FK10306 is empty
            IFieldElements elem10306 = this.Module.Fields["FK10306"].FieldElements;
            // The checks below run in order and any failure returns with nothing changed. Each
            // field's count is tested before its element 1 is read.
            if (elem10306.Count == 0)
            {
                return;
            }

            //If FK10306 is not E 
            if (elem10306[1][eFieldValueKey.System] != "E")
            {
                return;
            }

            //If FK10604 or FK10605 are empty
            if (this.Module.Fields["FK10604"].FieldElements.Count == 0 || this.Module.Fields["FK10605"].FieldElements.Count == 0)
            {
                return;
            }

            //If FK10604 or FK10605 have any invalid dates/times
            if (!cCommonMethods.IsDate(this.Module.Fields["FK10604"].FieldElements[1][eFieldValueKey.System]) || !cCommonMethods.IsTime(this.Module.Fields["FK10605"].FieldElements[1][eFieldValueKey.System]))
            {
                return;
            }

            //If field FK11703 is empty
            if (this.Module.Fields["FK11703"].FieldElements.Count == 0)
            {
                return;
            }

            //Find the occurrence that is source code 101
            for (int i = 1; i <= this.Module.Fields["FK11703"].FieldElements.Count; i++)
            {
                if (this.Module.Fields["FK11703"].FieldElements[i][eFieldValueKey.System] == "101")
                {
                    blnAddOcc = false;
                    intOcc101 = i;
                    break;
                }
            }

            //If occurrence 101 doesn't exist, add it
            if (blnAddOcc)
            {
                // If FK11703 resolves to null, the null-conditional chain yields null, the group
                // id falls back to -1, and the rule stops without adding anything.
                int intGroup73ID = this.Module.Fields["FK11703"]?.FieldDetail.GroupID ?? -1;
                if (intGroup73ID == -1)
                {
                    return;
                }

                IFieldGroup group73 = this.Module.Fields.GetFieldGroup(intGroup73ID);

                //first time to save form
                if (group73.GetOccurrenceCount() == 1 && group73.OccurrenceIsEmpty(1))
                {
                    intOcc101 = 1;
                }
                else
                {
                    intOcc101 = group73.CreateOccurrence();
                }

                IFieldElement fldProject = this.Module.Fields["FK11703"].FieldElements[intOcc101];
                string strProjectCode = "101";
                CachedQuery ChildQuery = new CachedQueryFactory().CreateQuery(fldProject, strProjectCode);
                ICachedLookUpRow childRec = CachedLookUps.GetInstance().FindByValidationCode(ChildQuery);
                if (childRec != null)
                {
                    string strRecID = childRec.RecordId.ToString();
                    fldProject[eFieldValueKey.System] = strRecID;
                }
                else
                {
                    // When the lookup fails, occurrence 0 is used so that no digits are
                    // written.
                    intOcc101 = 0;
                }
            }

            // This test fails only when the lookup above found no row.
            if (intOcc101 > 0)
            {
                // For a date stored as 2023/04/15, strWeek becomes 20230415. For a time of 14:30,
                // strTime becomes 1430.
                string strWeek = this.Module.Fields["FK10604"].FieldElements[1][eFieldValueKey.System].Replace("/", "");
                string strTime = this.Module.Fields["FK10605"].FieldElements[1][eFieldValueKey.System].Replace(":", "");

                // Taking SubString as a start index then a length, FK11717 to FK11720 get
                // characters 2 to 5 of strWeek (2, 3, 0, 4 in the example). FK11724 and FK11725
                // get characters 6 and 7 (1, 5), and FK11726 to FK11729 get the four time digits
                // (1, 4, 3, 0). A newly added occurrence has every field written; a found one only
                // has fields whose value differs.
                if (blnAddOcc || this.Module.Fields["FK11717"].FieldElements[intOcc101][eFieldValueKey.System] != cCommonMethods.SubString(strWeek, 2, 1))
                {
                    this.Module.Fields["FK11717"].FieldElements[intOcc101][eFieldValueKey.System] = cCommonMethods.SubString(strWeek, 2, 1);
                }
                if (blnAddOcc || this.Module.Fields["FK11718"].FieldElements[intOcc101][eFieldValueKey.System] != cCommonMethods.SubString(strWeek, 3, 1))
                {
                    this.Module.Fields["FK11718"].FieldElements[intOcc101][eFieldValueKey.System] = cCommonMethods.SubString(strWeek, 3, 1);
                }
                if (blnAddOcc || this.Module.Fields["FK11719"].FieldElements[intOcc101][eFieldValueKey.System] != cCommonMethods.SubString(strWeek, 4, 1))
                {
                    this.Module.Fields["FK11719"].FieldElements[intOcc101][eFieldValueKey.System] = cCommonMethods.SubString(strWeek, 4, 1);
                }
                if (blnAddOcc || this.Module.Fields["FK11720"].FieldElements[intOcc101][eFieldValueKey.System] != cCommonMethods.SubString(strWeek, 5, 1))
                {
                    this.Module.Fields["FK11720"].FieldElements[intOcc101][eFieldValueKey.System] = cCommonMethods.SubString(strWeek, 5, 1);
                }
                // FK11723 always receives the fixed "0", not a digit from the date or time.
                if (blnAddOcc || this.Module.Fields["FK11723"].FieldElements[intOcc101][eFieldValueKey.System] != "0")
                {
                    this.Module.Fields["FK11723"].FieldElements[intOcc101][eFieldValueKey.System] = "0";
                }
                if (blnAddOcc || this.Module.Fields["FK11724"].FieldElements[intOcc101][eFieldValueKey.System] != cCommonMethods.SubString(strWeek, 6, 1))
                {
                    this.Module.Fields["FK11724"].FieldElements[intOcc101][eFieldValueKey.System] = cCommonMethods.SubString(strWeek, 6, 1);
                }
                if (blnAddOcc || this.Module.Fields["FK11725"].FieldElements[intOcc101][eFieldValueKey.System] != cCommonMethods.SubString(strWeek, 7, 1))
                {
                    this.Module.Fields["FK11725"].FieldElements[intOcc101][eFieldValueKey.System] = cCommonMethods.SubString(strWeek, 7, 1);
                }
                if (blnAddOcc || this.Module.Fields["FK11726"].FieldElements[intOcc101][eFieldValueKey.System] != cCommonMethods.SubString(strTime, 0, 1))
                {
                    this.Module.Fields["FK11726"].FieldElements[intOcc101][eFieldValueKey.System] = cCommonMethods.SubString(strTime, 0, 1);
                }
                if (blnAddOcc || this.Module.Fields["FK11727"].FieldElements[intOcc101][eFieldValueKey.System] != cCommonMethods.SubString(strTime, 1, 1))
                {
                    this.Module.Fields["FK11727"].FieldElements[intOcc101][eFieldValueKey.System] = cCommonMethods.SubString(strTime, 1, 1);
                }
                if (blnAddOcc || this.Module.Fields["FK11728"].FieldElements[intOcc101][eFieldValueKey.System] != cCommonMethods.SubString(strTime, 2, 1))
                {
                    this.Module.Fields["FK11728"].FieldElements[intOcc101][eFieldValueKey.System] = cCommonMethods.SubString(strTime, 2, 1);
                }
                if (blnAddOcc || this.Module.Fields["FK11729"].FieldElements[intOcc101][eFieldValueKey.System] != cCommonMethods.SubString(strTime, 3, 1))
                {
                    this.Module.Fields["FK11729"].FieldElements[intOcc101][eFieldValueKey.System] = cCommonMethods.SubString(strTime, 3, 1);
                }
            }
        }
    }
}
