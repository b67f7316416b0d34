using System;
using System.Drawing;
using System.Drawing.Text;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Xceed.Utils.Win32;

namespace Xceed.Utils.Environment
{
  /// <summary>
  /// Retrieves information about the current system.
  /// </summary>
  /// 

  internal sealed class XceedSystemInformation
  {
    private XceedSystemInformation()
    {
    }


    private static bool? s_isVista = null;

    /// <summary>
    /// Specifies whether or not the current Vista.
    /// </summary>
    public static bool IsVista
    {
      get
      {
        // The check runs once and the result is cached. Only major version 6 counts, so any other
        // major version gives false.
        if( s_isVista == null )
        {
          Version currentVersion = System.Environment.OSVersion.Version;
          s_isVista = ( currentVersion.Major == 6 );
        }

        return s_isVista.Value;
      }
    }

    /// <summary>
    /// Retrieves the font used by default in tool windows for mini-titles.
    /// For instance, it can be used as the font for the caption text of a tool Window.
    /// </summary>
    public static Font ToolWindowFont
    {
      get
      {
        try
        {
          User32.NONCLIENTMETRICS unmNonClientMetrics = new User32.NONCLIENTMETRICS();
          // SystemParametersInfo requires cbSize to hold the structure size before the call.
          unmNonClientMetrics.cbSize = Marshal.SizeOf( typeof( User32.NONCLIENTMETRICS ) );

          bool isResultOk = User32.SystemParametersInfo( User32.SPI_GETNONCLIENTMETRICS,
             unmNonClientMetrics.cbSize, ref unmNonClientMetrics, 0 );

          if( !isResultOk )
          {
            return ( Font )Control.DefaultFont.Clone();
          }

          // On any failure, or if the call itself throws, a copy of Control.DefaultFont is
          // returned, since callers dispose the font they get.
          return Font.FromLogFont( unmNonClientMetrics.lfSmCaptionFont );
        }
        catch( Exception )
        {
          return ( Font )Control.DefaultFont.Clone();
        }
      }
    }
  }
}
