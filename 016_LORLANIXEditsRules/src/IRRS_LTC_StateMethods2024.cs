using LORLANIX.Common;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// Version-2024 state methods, the root of the fiscal-year chain under IRRS_LTC_StateMethodsBase.
    /// </summary>
    public class IRRS_LTC_StateMethods2024 : IRRS_LTC_StateMethodsBase
    {
        internal IRRS_LTC_StateMethods2024(IFieldStateHelper fieldStateHelper) : base(fieldStateHelper)
        {
        }
    }
}
