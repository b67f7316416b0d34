namespace LORLANIX.WinRecs
{
    /// <summary>
    /// The window messages the key previews test (Win32 values).
    /// </summary>
    internal enum Msgs
    {
        WM_KEYDOWN = 0x0100,
        WM_KEYUP = 0x0101,
        WM_CHAR = 0x0102,
        WM_SYSKEYDOWN = 0x0104,
        WM_SYSKEYUP = 0x0105,
        WM_SYSCHAR = 0x0106,
        WM_IME_CHAR = 0x0286
    }
}
