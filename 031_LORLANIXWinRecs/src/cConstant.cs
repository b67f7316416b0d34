namespace LORLANIX.WinRecs
{
    /// <summary>
    /// Named zero values FileCorrectDeleteCIHI_NACRS3's settings check compares against. Declared
    /// nowhere; written from that caller (only the members it reads).
    /// </summary>
    internal static class cConstant
    {
        public const long ZeroLong = 0L;
        public const int ZeroInteger = 0;
    }
}
