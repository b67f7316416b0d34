/*
 * State rules for the VOL fields. Each method returns a cStateResult that names the field key and
 * occurrence 1, says whether the field is enabled, and carries no status.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.EditsRules
{
    public class VOL_StateMethods2014 : VOL_StateMethodsBase
    {
        internal VOL_StateMethods2014()
            : base()
        {
        }

        public override IStateResult VOL_ChartNumber(IFieldEdit PatientID)
        {
            // A parsed value above 0, such as 42, disables FK2040104, while 0 or less enables it.
            if (cCommonMethods.ParseLong(PatientID.SystemValue) > 0)
                return new cStateResult("FK2040104", 1, eFieldEnabled.Disable, eFieldStatus.None);
            else
                return new cStateResult("FK2040104", 1, eFieldEnabled.Enable, eFieldStatus.None);

        }

        public override IStateResult VOL_Volume()
        {
            return new cStateResult("FK2040108", 1, eFieldEnabled.Enable, eFieldStatus.None);
        }

        public override IStateResult VOL_PermanentLocation()
        {
            return new cStateResult("FK2040303", 1, eFieldEnabled.Enable, eFieldStatus.None);
        }

        public override IStateResult VOL_CurrentLocation(eFieldEnabled enable)
        {
            return new cStateResult("FK2040305", 1, enable, eFieldStatus.None);
        }

        public override IStateResult VOL_CurrentTransactionType()
        {
            return new cStateResult("FK2040306", 1, eFieldEnabled.Disable, eFieldStatus.None);
        }

        public override IStateResult VOL_MircoFilmNumber(IFieldEdit containsMicrofilm)
        {
            // Only exactly 'Y' enables FK2040204. Any other value, including 'y' or an empty
            // value, disables it and passes the extra true flag to cStateResult.
            if (containsMicrofilm.ValidateValue != "Y")
            {
                return new cStateResult("FK2040204", 1, eFieldEnabled.Disable, eFieldStatus.None, true);
            }
            else
            {
                return new cStateResult("FK2040204", 1, eFieldEnabled.Enable, eFieldStatus.None);
            }
        }

    }
}
