// Stand-in (stubs/Xceed): Xceed.Utils.Win32 wrappers (User32, Gdi32, Messages, Constants, WindowMessages):
// the user32/gdi32 entry points and constants the controls call, declared as plain P/Invokes (GetParent, WindowFromPoint: from WinForms; no window device context under Mono). Called members only.
using System;
using System.Drawing;
using System.Runtime.InteropServices;

namespace Xceed.Utils.Win32
{
  internal static class User32
  {
    [StructLayout( LayoutKind.Sequential )]
    public struct POINT
    {
      public int X;
      public int Y;

      public POINT( int x, int y )
      {
        this.X = x;
        this.Y = y;
      }

      public static POINT FromPoint( Point point )
      {
        return new POINT( point.X, point.Y );
      }

      public Point ToPoint()
      {
        return new Point( X, Y );
      }
    }

    [StructLayout( LayoutKind.Sequential )]
    public struct RECT
    {
      public int left;
      public int top;
      public int right;
      public int bottom;

      public static RECT FromRectangle( Rectangle rectangle )
      {
        RECT rect = new RECT();
        rect.left = rectangle.Left;
        rect.top = rectangle.Top;
        rect.right = rectangle.Right;
        rect.bottom = rectangle.Bottom;
        return rect;
      }

      public Rectangle ToRectangle()
      {
        return Rectangle.FromLTRB( left, top, right, bottom );
      }
    }

    [StructLayout( LayoutKind.Sequential, CharSet = CharSet.Auto )]
    public struct NONCLIENTMETRICS
    {
      public int cbSize;
      public int iBorderWidth;
      public int iScrollWidth;
      public int iScrollHeight;
      public int iCaptionWidth;
      public int iCaptionHeight;
      [MarshalAs( UnmanagedType.Struct )]
      public LOGFONT lfCaptionFont;
      public int iSmCaptionWidth;
      public int iSmCaptionHeight;
      [MarshalAs( UnmanagedType.Struct )]
      public LOGFONT lfSmCaptionFont;
      public int iMenuWidth;
      public int iMenuHeight;
      [MarshalAs( UnmanagedType.Struct )]
      public LOGFONT lfMenuFont;
      [MarshalAs( UnmanagedType.Struct )]
      public LOGFONT lfStatusFont;
      [MarshalAs( UnmanagedType.Struct )]
      public LOGFONT lfMessageFont;
    }

    [StructLayout( LayoutKind.Sequential, CharSet = CharSet.Auto )]
    public class LOGFONT
    {
      public int lfHeight;
      public int lfWidth;
      public int lfEscapement;
      public int lfOrientation;
      public int lfWeight;
      public byte lfItalic;
      public byte lfUnderline;
      public byte lfStrikeOut;
      public byte lfCharSet;
      public byte lfOutPrecision;
      public byte lfClipPrecision;
      public byte lfQuality;
      public byte lfPitchAndFamily;
      [MarshalAs( UnmanagedType.ByValTStr, SizeConst = 32 )]
      public string lfFaceName;
    }

    [Flags]
    public enum SetWindowPosFlags : uint
    {
      SWP_NOSIZE = 0x0001,
      SWP_NOMOVE = 0x0002,
      SWP_NOZORDER = 0x0004,
      SWP_NOACTIVATE = 0x0010,
      SWP_FRAMECHANGED = 0x0020
    }

    public const uint SWP_NOSIZE = 0x0001;
    public const uint SWP_NOMOVE = 0x0002;
    public const uint SWP_NOZORDER = 0x0004;
    public const uint SWP_FRAMECHANGED = 0x0020;

    public const int GWL_EXSTYLE = -20;
    public const uint WS_EX_CLIENTEDGE = 0x00000200;
    public const int SPI_GETNONCLIENTMETRICS = 0x0029;

    public const int DCX_WINDOW = 0x00000001;
    public const int DCX_CACHE = 0x00000002;
    public const int DCX_LOCKWINDOWUPDATE = 0x00000400;

    [DllImport( "user32.dll" )]
    public static extern bool SetWindowPos( IntPtr hWnd, IntPtr hWndInsertAfter, int x, int y, int cx, int cy, SetWindowPosFlags flags );

    [DllImport( "user32.dll" )]
    public static extern bool SetWindowPos( IntPtr hWnd, IntPtr hWndInsertAfter, int x, int y, int cx, int cy, uint flags );

    [DllImport( "user32.dll" )]
    public static extern bool ShowWindow( IntPtr hWnd, int nCmdShow );

    // The window under a screen point, from WinForms (no user32 under Mono): the innermost visible control of an open form that holds it.
    public static IntPtr WindowFromPoint( POINT point )
    {
      Point screenPoint = new Point( point.X, point.Y );
      foreach( System.Windows.Forms.Form form in System.Windows.Forms.Application.OpenForms )
      {
        if( !form.Visible || !form.Bounds.Contains( screenPoint ) )
          continue;

        System.Windows.Forms.Control control = form;
        System.Windows.Forms.Control child;
        while( ( child = control.GetChildAtPoint( control.PointToClient( screenPoint ), System.Windows.Forms.GetChildAtPointSkip.Invisible ) ) != null )
          control = child;
        return control.Handle;
      }
      return IntPtr.Zero;
    }

    [DllImport( "user32.dll", CharSet = CharSet.Auto )]
    public static extern bool SystemParametersInfo( int uiAction, int uiParam, ref NONCLIENTMETRICS pvParam, int fWinIni );

    // user32.dll is not there under Mono on Linux: the parent comes from the WinForms control of the handle.
    public static IntPtr GetParent( IntPtr hWnd )
    {
      System.Windows.Forms.Control control = System.Windows.Forms.Control.FromHandle( hWnd );
      return ( control == null || control.Parent == null ) ? IntPtr.Zero : control.Parent.Handle;
    }

    [DllImport( "user32.dll" )]
    public static extern IntPtr GetWindow( IntPtr hWnd, int uCmd );

    [DllImport( "user32.dll" )]
    public static extern bool IsWindowVisible( IntPtr hWnd );

    // Mono's WinForms hands out no device context of a window (no user32 under Linux): the callers' "no context" answer.
    public static IntPtr GetWindowDC( IntPtr hWnd )
    {
      return IntPtr.Zero;
    }

    public static IntPtr GetDCEx( IntPtr hWnd, IntPtr hrgnClip, uint flags )
    {
      return IntPtr.Zero;
    }

    public static IntPtr GetDesktopWindow()
    {
      return IntPtr.Zero;
    }

    public static int ReleaseDC( IntPtr hWnd, IntPtr hDC )
    {
      return 0;
    }

    [DllImport( "user32.dll" )]
    public static extern bool GetWindowRect( IntPtr hWnd, out RECT rect );

    [DllImport( "user32.dll" )]
    public static extern bool RedrawWindow( IntPtr hWnd, ref RECT rcUpdate, IntPtr hrgnUpdate, uint flags );

    [DllImport( "user32.dll" )]
    public static extern bool AnimateWindow( IntPtr hWnd, int time, int flags );

    [DllImport( "user32.dll" )]
    public static extern uint GetWindowLong( IntPtr hWnd, int index );

    [DllImport( "user32.dll" )]
    public static extern int SetWindowLong( IntPtr hWnd, int index, uint newLong );

    // A point from one window's client coordinates to another's (a zero handle: the screen), from WinForms; the answer holds
    // the horizontal shift in its low word and the vertical shift in its high word.
    public static int MapWindowPoints( IntPtr hWndFrom, IntPtr hWndTo, ref POINT points, int cPoints )
    {
      System.Windows.Forms.Control from = System.Windows.Forms.Control.FromHandle( hWndFrom );
      System.Windows.Forms.Control to = System.Windows.Forms.Control.FromHandle( hWndTo );
      Point point = points.ToPoint();
      Point screenPoint = ( from == null ) ? point : from.PointToScreen( point );
      Point mapped = ( to == null ) ? screenPoint : to.PointToClient( screenPoint );
      points = POINT.FromPoint( mapped );
      return ( ( mapped.Y - point.Y ) << 16 ) | ( ( mapped.X - point.X ) & 0xFFFF );
    }
  }

  internal static class Gdi32
  {
    public enum TernaryRasterOperations : uint
    {
      PATINVERT = 0x005A0049
    }

    [DllImport( "gdi32.dll" )]
    public static extern IntPtr CreateBitmap( int width, int height, uint planes, uint bitsPerPixel, short[] bits );

    [DllImport( "gdi32.dll" )]
    public static extern IntPtr CreatePatternBrush( IntPtr hBitmap );

    [DllImport( "gdi32.dll" )]
    public static extern bool DeleteObject( IntPtr hObject );

    [DllImport( "gdi32.dll" )]
    public static extern IntPtr SelectObject( IntPtr hdc, IntPtr hObject );

    [DllImport( "gdi32.dll" )]
    public static extern bool PatBlt( IntPtr hdc, int x, int y, int width, int height, TernaryRasterOperations rop );
  }

  internal static class Messages
  {
    public const uint WM_SETREDRAW = 0x000B;
    public const uint WM_KEYDOWN = 0x0100;
    public const uint WM_CHAR = 0x0102;
    public const uint WM_SYSKEYDOWN = 0x0104;
    public const uint WM_PRINT = 0x0317;

    public const int PRF_NONCLIENT = 0x0002;
    public const int PRF_CLIENT = 0x0004;
    public const int PRF_ERASEBKGND = 0x0008;
    public const int PRF_CHILDREN = 0x0010;

    [DllImport( "user32.dll" )]
    public static extern int SendMessage( IntPtr hWnd, uint msg, int wParam, int lParam );

    [DllImport( "user32.dll" )]
    public static extern bool PostMessage( IntPtr hWnd, uint msg, int wParam, int lParam );
  }

  internal static class Constants
  {
    public const int WM_SETREDRAW = 0x000B;
    public const int WM_NCPAINT = 0x0085;
    public const int WM_MOUSEWHEEL = 0x020A;
    public const int GWL_EXSTYLE = -20;

    // AnimateWindow flags
    public const int AW_HOR_POSITIVE = 0x00000001;
    public const int AW_HOR_NEGATIVE = 0x00000002;
    public const int AW_VER_POSITIVE = 0x00000004;
    public const int AW_VER_NEGATIVE = 0x00000008;
    public const int AW_HIDE = 0x00010000;
    public const int AW_SLIDE = 0x00040000;
  }

  internal enum WindowMessages
  {
    WM_PAINT = 0x000F,
    WM_LBUTTONUP = 0x0202,
    WM_PRINT = 0x0317
  }
}
