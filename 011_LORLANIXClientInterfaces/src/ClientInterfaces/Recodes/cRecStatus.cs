namespace LORLANIX.ClientInterfaces.Recodes
{
    /// <summary>
    /// What a value recode of RecodeMethodsOther returns when it gives no value: Failure = the recode does not apply
    /// (AppendValueRecode hands the value on unchanged, so the next mapping can try it); Error = the value cannot be recoded (blank).
    /// </summary>
    public static class cRecStatus
    {
        public const string Failure = null;
        public const string Error = "";
    }
}
