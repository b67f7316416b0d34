namespace LORLANIX.WinRecs
{
    /// <summary>
    /// The window messages the key previews test (Win32 values).
    /// </summary>
    internal enum Msgs
    {
        WM_KEYDOWN = 0x0100,
        WM_CHAR = 0x0102,
        WM_SYSKEYDOWN = 0x0104,
        WM_SYSCHAR = 0x0106,
        WM_IME_CHAR = 0x0286
    }
}
