// Stand-in (stubs/Xceed): Xceed.Utils.Win32 wrappers (User32, Gdi32, Messages, Constants, WindowMessages):
// the user32/gdi32 entry points and constants the controls call. Mono has no user32: what a window, a click or a key of the client
// reaches answers from WinForms (parent, window under a point, point mapping, place and order, show, messages to a control's window
// procedure, extended style, caption fonts; no window device context, no window animation, no change of a live window's extended
// style); GetWindow, IsWindowVisible, GetWindowRect, RedrawWindow and the gdi32 calls stay plain P/Invokes. Called members only.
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

    public static bool SetWindowPos( IntPtr hWnd, IntPtr hWndInsertAfter, int x, int y, int cx, int cy, SetWindowPosFlags flags )
    {
      return SetWindowPos( hWnd, hWndInsertAfter, x, y, cx, cy, ( uint )flags );
    }

    // The window's place, size and order from WinForms: HWND_TOPMOST (-1) makes a form topmost, HWND_TOP (0) brings the window
    // to the front, another window's handle puts it just below that one.
    public static bool SetWindowPos( IntPtr hWnd, IntPtr hWndInsertAfter, int x, int y, int cx, int cy, uint flags )
    {
      System.Windows.Forms.Control control = System.Windows.Forms.Control.FromHandle( hWnd );
      if( control == null )
        return false;

      if( ( flags & SWP_NOMOVE ) == 0 )
        control.Location = new Point( x, y );
      if( ( flags & SWP_NOSIZE ) == 0 )
        control.Size = new Size( cx, cy );
      if( ( flags & SWP_NOZORDER ) == 0 )
      {
        System.Windows.Forms.Control above = System.Windows.Forms.Control.FromHandle( hWndInsertAfter );
        if( hWndInsertAfter == new IntPtr( -1 ) && control is System.Windows.Forms.Form )
          ( ( System.Windows.Forms.Form )control ).TopMost = true;
        control.BringToFront();
        if( above != null )
          above.BringToFront();
      }
      return true;
    }

    // Shows (any command but SW_HIDE, 0) or hides the window through WinForms; the answer is whether it was visible.
    public static bool ShowWindow( IntPtr hWnd, int nCmdShow )
    {
      System.Windows.Forms.Control control = System.Windows.Forms.Control.FromHandle( hWnd );
      if( control == null )
        return false;

      bool wasVisible = control.Visible;
      control.Visible = ( nCmdShow != 0 );
      return wasVisible;
    }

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

    // SPI_GETNONCLIENTMETRICS from WinForms' system fonts (the caption, small caption, menu, status and message fonts).
    public static bool SystemParametersInfo( int uiAction, int uiParam, ref NONCLIENTMETRICS pvParam, int fWinIni )
    {
      if( uiAction != SPI_GETNONCLIENTMETRICS )
        return false;

      pvParam.lfCaptionFont = ToLogFont( System.Drawing.SystemFonts.CaptionFont );
      pvParam.lfSmCaptionFont = ToLogFont( System.Drawing.SystemFonts.SmallCaptionFont );
      pvParam.lfMenuFont = ToLogFont( System.Drawing.SystemFonts.MenuFont );
      pvParam.lfStatusFont = ToLogFont( System.Drawing.SystemFonts.StatusFont );
      pvParam.lfMessageFont = ToLogFont( System.Drawing.SystemFonts.MessageBoxFont );
      return true;
    }

    private static LOGFONT ToLogFont( Font font )
    {
      LOGFONT logFont = new LOGFONT();
      font.ToLogFont( logFont );
      return logFont;
    }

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

    // Mono's WinForms slides no window: the window shows or hides unanimated when its caller sets its visibility.
    public static bool AnimateWindow( IntPtr hWnd, int time, int flags )
    {
      return System.Windows.Forms.Control.FromHandle( hWnd ) != null;
    }

    // GWL_EXSTYLE: the extended style the WinForms control creates its window with.
    public static uint GetWindowLong( IntPtr hWnd, int index )
    {
      System.Windows.Forms.Control control = System.Windows.Forms.Control.FromHandle( hWnd );
      if( control == null || index != GWL_EXSTYLE )
        return 0;

      System.Reflection.PropertyInfo createParams = typeof( System.Windows.Forms.Control ).GetProperty( "CreateParams", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic );
      return ( uint )( ( System.Windows.Forms.CreateParams )createParams.GetValue( control, null ) ).ExStyle;
    }

    // Mono's WinForms changes no extended style of a live window: the window keeps its style, the answer is that previous style.
    public static int SetWindowLong( IntPtr hWnd, int index, uint newLong )
    {
      return ( int )GetWindowLong( hWnd, index );
    }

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

    // The message goes to the WinForms control's own window procedure (its WindowTarget), at once; its result is the answer.
    public static int SendMessage( IntPtr hWnd, uint msg, int wParam, int lParam )
    {
      System.Windows.Forms.Control control = System.Windows.Forms.Control.FromHandle( hWnd );
      if( control == null )
        return 0;

      System.Windows.Forms.Message message = System.Windows.Forms.Message.Create( hWnd, ( int )msg, new IntPtr( wParam ), new IntPtr( lParam ) );
      control.WindowTarget.OnMessage( ref message );
      return ( int )( long )message.Result;
    }

    // The same, queued: the control handles it after the caller's message is done.
    public static bool PostMessage( IntPtr hWnd, uint msg, int wParam, int lParam )
    {
      System.Windows.Forms.Control control = System.Windows.Forms.Control.FromHandle( hWnd );
      if( control == null )
        return false;

      control.BeginInvoke( new Action( () => SendMessage( hWnd, msg, wParam, lParam ) ) );
      return true;
    }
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
