namespace LORLANIX.EditsRules
{
    /// <summary>
    /// IRRS LTC rule views: the states use the member names as field keys (RuleViewType.FKnnnnnn.ToString()).
    /// </summary>
    public static class IRRS_LTC_RuleView
    {
        public enum RuleViewType
        {
            FK700804,
            FK700805,
            FK700806,
            FK700807,
            FK700852,
            FK700853,
            FK700862,
            FK700863,
            FK700864,
            FK700865,
            FK700866,
            FK700867,
            FK700868,
            FK700869,
            FK700870,
            FK700871,
            FK700872,
            FK700873,
            FK700902,
            FK700952,
            FK700953,
            FK700954,
            FK700955,
            FK701002,
            FK701003,
            FK701004,
            FK701052,
            FK701053,
            FK701102,
            FK701103,
            FK701152,
            FK701153,
            FK701202,
            FK701203,
            FK701302,
            FK701303,
            FK701304,
            FK701305,
            FK701306,
            FK701307,
            FK701308,
            FK701309,
            FK701310,
            FK701311,
            FK701312,
            FK701352,
            FK701353,
            FK701354,
            FK701404
        }
    }
}
