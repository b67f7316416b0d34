/*
 * Stamps the current user's ID into FK2080608 for an action occurrence whose FK2080604 value
 * parses above zero. This happens only when that occurrence's FK2080608 does not already exceed 10
 * and the user ID is not 1, 2, 3, 4, 6 or 7.
 */
using LORLANIX.Common;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class ROI_DefaultActionCoder : cFunction
    {

        public ROI_DefaultActionCoder(IModule module)
            :
            base(module, "ROI_ActionCoder")
        {
        }

        public override void Execute(int occurrenceNumber)
        {
            long actionStaffID = 0;

            if (occurrenceNumber > 0)
            {
                actionStaffID = cCommonMethods.ParseLong(Module.Fields["FK2080604"].FieldElements[occurrenceNumber][eFieldValueKey.Original]);

                if (actionStaffID > 0)
                {
                    DefaultActionCoder(occurrenceNumber);
                }
            }
        }

        private void DefaultActionCoder(int occurrenceNumber)
        {
            long userID = Module.CoreController.CoreControlDetail.User.UserID;

            // A stored value of 10 or below is overwritten and anything above 10 is kept; for
            // example, user 25 replaces 5 but not 12.
            if (cCommonMethods.ParseLong(Module.Fields["FK2080608"].FieldElements[occurrenceNumber][eFieldValueKey.Original]) > 10 ||
                userID == 1 || userID == 2 || userID == 3 || userID == 4 || userID == 6 || userID == 7)
            {
                return;
            }
            else
            {
                Module.Fields["FK2080608"].FieldElements[occurrenceNumber][eFieldValueKey.Original] = userID.ToString();
            }
        }
    }
}
