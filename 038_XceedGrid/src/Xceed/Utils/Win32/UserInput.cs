/*
 * Declares the Win32 input records, flag constants and user32 entry points used to synthesize
 * keyboard and mouse input. The SendInput wrapper marshals the managed INPUT array into an
 * unmanaged buffer laid out for the process's pointer size, since the managed INPUT struct places
 * its union at a fixed offset of 4. ScreenPointToMouseInput converts primary-screen pixel
 * coordinates into the 0–65535 range used for absolute mouse positions.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Marshal = System.Runtime.InteropServices.Marshal;
using System.Security;
using System.Security.Principal;
using Microsoft.Win32;

namespace Xceed.Utils.Win32
{
  internal class UserInput
  {
    internal struct KEYBDINPUT    
    {
      public short wVk;
      public short wScan;
      public int dwFlags;
      public int time;
      public IntPtr dwExtraInfo;
    }

    internal struct HARDWAREINPUT
    {
      public int uMsg;
      public short wParamL;
      public short wParamH;
    }

    /// <summary>
    /// The largest of the three records; its marshaled size sets the size of each buffer slot in
    /// SendInput.
    /// </summary>
    internal struct MOUSEINPUT
    {
      public int dx;
      public int dy ;
      public int mouseData ;
      public int dwFlags;
      public int time;
      public IntPtr dwExtraInfo;
    }

    /// <summary>
    /// The three input records overlap at offset 4 here. The type field, set to one of the INPUT_
    /// constants, says which of them SendInput copies to the native offset.
    /// </summary>
    [StructLayout( LayoutKind.Explicit )]
    internal struct INPUT
    {
      [FieldOffset( 0)] public int        type;
      [FieldOffset( 4)] public MOUSEINPUT mi;
      [FieldOffset( 4)] public KEYBDINPUT ki;
      [FieldOffset( 4)] public HARDWAREINPUT hi;
    }

    /// <summary>
    /// cbSize is kept for callers; the native size of one INPUT for this process is passed instead.
    /// </summary>
    internal static uint SendInput( uint nInputs, INPUT[] pInputs, int cbSize )
    {
      // The native union follows the 4-byte type field, padded to pointer alignment: offset 4 in a
      // 32-bit process and 8 in a 64-bit one.
      int offset = IntPtr.Size;
      // Example: in 64-bit, MOUSEINPUT marshals to 32 bytes (five ints padded to 24, then an
      // 8-byte pointer), so each slot is 40 bytes; in 32-bit it is 24 + 4 = 28.
      int size = offset + Marshal.SizeOf( typeof( MOUSEINPUT ) );
      int total = size * pInputs.Length;
      // The minimum of one byte keeps the allocation non-empty when the array is empty.
      IntPtr buffer = Marshal.AllocHGlobal( Math.Max( total, 1 ) );
      try
      {
        // Zeroes the whole buffer so padding, and the bytes that the shorter keyboard and hardware
        // records leave unused, are zero.
        Marshal.Copy( new byte[ total ], 0, buffer, total );
        for( int i = 0; i < pInputs.Length; i++ )
        {
          IntPtr item = new IntPtr( buffer.ToInt64() + ( long )i * size );
          IntPtr union = new IntPtr( item.ToInt64() + offset );
          Marshal.WriteInt32( item, pInputs[ i ].type );
          // Any type value other than mouse or keyboard is written as a hardware record.
          if( pInputs[ i ].type == INPUT_MOUSE )
            Marshal.StructureToPtr( pInputs[ i ].mi, union, false );
          else if( pInputs[ i ].type == INPUT_KEYBOARD )
            Marshal.StructureToPtr( pInputs[ i ].ki, union, false );
          else
            Marshal.StructureToPtr( pInputs[ i ].hi, union, false );
        }
        // nInputs is passed as given, not taken from the array length; the native result is the
        // number of events inserted.
        return SendInputNative( nInputs, buffer, size );
      }
      finally
      {
        Marshal.FreeHGlobal( buffer );
      }
    }

    [DllImport("user32.dll", EntryPoint = "SendInput")]
    private static extern uint SendInputNative( uint nInputs, IntPtr pInputs, int cbSize );

    [DllImport("user32.dll")]
    internal static extern void keybd_event( byte bVk, byte bScan, int dwFlags, IntPtr dwExtraInfo );

    [DllImport("user32.dll")]
    internal static extern void mouse_event( int dwFlags, int dx, int dy, int dwData, IntPtr dwExtraInfo );

    [DllImport("user32.dll")]
    internal static extern uint MapVirtualKey( uint uCode, uint uMapType );

    internal const ushort KF_EXTENDED = 0x0100;
    internal const ushort KF_DLGMODE  = 0x0800;
    internal const ushort KF_MENUMODE = 0x1000;
    internal const ushort KF_ALTDOWN  = 0x2000;
    internal const ushort KF_REPEAT   = 0x4000;
    internal const ushort KF_UP   = 0x8000;

    internal const ushort MOUSEEVENTF_MOVE       = 0x0001;
    internal const ushort MOUSEEVENTF_LEFTDOWN   = 0x0002;
    internal const ushort MOUSEEVENTF_LEFTUP     = 0x0004;
    internal const ushort MOUSEEVENTF_RIGHTDOWN  = 0x0008;
    internal const ushort MOUSEEVENTF_RIGHTUP    = 0x0010;
    internal const ushort MOUSEEVENTF_MIDDLEDOWN = 0x0020;
    internal const ushort MOUSEEVENTF_MIDDLEUP   = 0x0040;
    internal const ushort MOUSEEVENTF_XDOWN      = 0x0080;
    internal const ushort MOUSEEVENTF_XUP        = 0x0100;
    internal const ushort MOUSEEVENTF_WHEEL      = 0x0800;
    internal const ushort MOUSEEVENTF_VIRTUALDESK = (0x4000);
    internal const ushort MOUSEEVENTF_ABSOLUTE   = (0x8000);

    /// <summary>
    /// Values for INPUT.type, which select both the record SendInput copies and how Windows reads
    /// it.
    /// </summary>
    internal const int INPUT_MOUSE    = 0;
    internal const int INPUT_KEYBOARD = 1;
    internal const int INPUT_HARDWARE = 2;

    /// <summary>
    /// Example: on a 1920-pixel-wide primary screen, screenX 960 gives 65535 * 960 / 1920 = 32767
    /// after integer truncation.
    /// </summary>
    internal static void ScreenPointToMouseInput(
      int screenX, int screenY,
      out int mouseInputX, out int mouseInputY )
    {
      Rectangle screenRect = Screen.PrimaryScreen.Bounds;

      mouseInputX = (65535 * screenX) / screenRect.Width;
      mouseInputY = (65535 * screenY) / screenRect.Height;
    }

  }
}
