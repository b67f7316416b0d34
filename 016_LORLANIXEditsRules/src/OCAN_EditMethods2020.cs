namespace LORLANIX.EditsRules
{
    /// <summary>
    /// OCAN edit rule set from fiscal year 2020 (named by OCAN_EditMethodFactory). Its rules exist nowhere
    /// in the repository, so it adds no override: every rule is the base class's no-op.
    /// </summary>
    public class OCAN_EditMethods2020 : OCAN_EditMethodsBase
    {
        internal OCAN_EditMethods2020(IOcanEditsLookUps lookups, IOcanRecord record) : base(null)
        {
        }
    }
}
