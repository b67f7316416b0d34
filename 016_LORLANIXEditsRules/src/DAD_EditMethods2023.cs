/*
 * Switches off six edits inherited from DAD_EditMethods2022 by overriding each of them with an
 * empty body. Calls made through this class, or through any subclass that does not override them
 * again, add no message for these edits. They do not even record a not-applicable key. The
 * constructor only passes the lookup cache up the base chain.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess.Cache.LookUps;

namespace LORLANIX.EditsRules
{
    public class DAD_EditMethods2023 : DAD_EditMethods2022
    {
        #region Constructor
        internal DAD_EditMethods2023(CachedLookUps cachedLookUps) : base(cachedLookUps)
        {
        }
        #endregion

        #region Edits
        #region NS03 20 05
        /// <summary>
        /// Empty override: the base check for this edit is never called, so all its parameters are
        /// ignored.
        /// </summary>
        public override void NS_Ancillary_03_20_05(IMessages messages, IFieldEdit institutionNumber, IFieldEdit ancillary20)
        {
        }

        #endregion
        #region NS03 26 16A
        public override void NS_Ancillary_03_26_16A(IMessages messages, IFieldEdit institutionNumber, IFieldEdit ancillary21, IFieldEdit ancillary22, IFieldEdit ancillary26, IFieldEdit ancillary27)
        {
        }
        #endregion

        #region NS03 26 16B
        public override void NS_Ancillary_03_26_16B(IMessages messages, IFieldEdit institutionNumber, IFieldEdit ancillary21, IFieldEdit ancillary22, IFieldEdit ancillary26, IFieldEdit ancillary27)
        {
        }
        #endregion

        #region NS03 21 06
        public override void NS_Ancillary_03_21_06(IMessages messages, IFieldEdit institutionNumber, IFieldEdit ancillary21, IFieldEdit ancillary22)
        {
        }
        #endregion

        #region NS03 26 08
        public override void NS_Ancillary_03_26_08(IMessages messages, IFieldEdit institutionNumber, IFieldEdit ancillary26, IFieldEdit ancillary27)
        {
        }
        #endregion
        #region NS Admin 03-21-51
        /// <summary>
        /// losDays arrives as a plain string rather than a field edit, but like every other
        /// parameter here it is never read.
        /// </summary>
        public override void NS_TotalLengthOfStay_03_21_51(IMessages messages, IFieldEdit institutionNumber, string losDays, IFieldEdit admissionDate, IFieldEdit dischargeDate, IFieldEdit ancillary21, IFieldEdit ancillary22)
        {
        }
        #endregion
        #endregion
    }
}
