/*
 * Flags institution-code combinations on transfer records for the 2019 rule set by adding
 * overrides to MADE_EditMethods2018. Each public rule passes the institution field first and the
 * transfer field second to a protected check. It then either creates a message under a
 * year-suffixed key or records that key as not applicable on the same IMessages object. The checks
 * are overridable, so a subclass that replaces CheckInstitutions_61999 also changes what the
 * inherited 60D rules here test.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class MADE_EditMethods2019 : MADE_EditMethods2018
    {

        internal MADE_EditMethods2019() : base()
        {
        }

        /// <summary>
        /// Returns true, which the callers turn into a message, only when the first field is
        /// exactly "60999" and the second is neither "9999" nor "8002". For example, 60999 with
        /// 1234 gives true and 60999 with 8002 gives false.
        /// </summary>
        protected override bool CheckInstitutions_60999(IFieldEdit renvavanInst, IFieldEdit mbInst)
        {
            // Check if correct combination of RENVAVAN Institution and MB Institution exist
            if (renvavanInst.ValidateValue == "60999" && mbInst.ValidateValue != "9999" && mbInst.ValidateValue != "8002")
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Returns true when the first field is one of the listed codes and the second is anything
        /// but "9999". Any first field outside the list returns false whatever the second field
        /// holds.
        /// </summary>
        protected override bool CheckInstitutions_61999(IFieldEdit renvavanInst, IFieldEdit mbInst)
        {
            // Check if correct combination of RENVAVAN Institution and MB Institution exist
            if (renvavanInst.ValidateValue == "61999" ||
                renvavanInst.ValidateValue == "62996" ||
                renvavanInst.ValidateValue == "69399" ||
                renvavanInst.ValidateValue == "69399" ||
                renvavanInst.ValidateValue == "69496" ||
                renvavanInst.ValidateValue == "69497" ||
                renvavanInst.ValidateValue == "69498" ||
                renvavanInst.ValidateValue == "69599" ||
                renvavanInst.ValidateValue == "69699" ||
                renvavanInst.ValidateValue == "69798" ||
                renvavanInst.ValidateValue == "69799" ||
                renvavanInst.ValidateValue == "69898" ||
                renvavanInst.ValidateValue == "69899" ||
                renvavanInst.ValidateValue == "69999"
                )
            {
                if (mbInst.ValidateValue != "9999")
                {
                    return true;
                }
            }
            return false;
        }

        #region "2019"

        /// <summary>
        /// The institution field goes first and the transfer field second, matching the check's
        /// parameter order; swapping them would test the transfer value against 60999 instead.
        /// </summary>
        public override void TransferFrom_M04_60_C(IMessages messages, IFieldEdit transferFrom, IFieldEdit institutionFrom)
        {
            if (CheckInstitutions_60999(institutionFrom, transferFrom))
            {
                messages.Create(
                    "M-04-60C_2019",
                    transferFrom, institutionFrom);
            }
            else
            {
                messages.AddNotApplicableMessageKey("M-04-60C_2019");
            }
        }

        /// <summary>
        /// A true result from the virtual 61999 check creates M-04-60D_2019; otherwise that key is
        /// recorded as not applicable.
        /// </summary>
        public override void TransferFrom_M04_60_D(IMessages messages, IFieldEdit transferFrom, IFieldEdit institutionFrom)
        {
            if (CheckInstitutions_61999(institutionFrom, transferFrom))
            {
                messages.Create(
                    "M-04-60D_2019",
                    transferFrom, institutionFrom);
            }
            else
            {
                messages.AddNotApplicableMessageKey("M-04-60D_2019");
            }
        }

        public override void TransferTo_M05_60_C(IMessages messages, IFieldEdit transferTo, IFieldEdit institutionTo)
        {
            if (CheckInstitutions_60999(institutionTo, transferTo))
            {
                messages.Create(
                    "M-05-60C_2019",
                    transferTo, institutionTo);
            }
            else
            {
                messages.AddNotApplicableMessageKey("M-05-60C_2019");
            }
        }

        public override void TransferTo_M05_60_D(IMessages messages, IFieldEdit transferTo, IFieldEdit institutionTo)
        {
            if (CheckInstitutions_61999(institutionTo, transferTo))
            {
                messages.Create(
                    "M-05-60D_2019",
                    transferTo, institutionTo);
            }
            else
            {
                messages.AddNotApplicableMessageKey("M-05-60D_2019");
            }
        }
        #endregion "2019"

    }
}
