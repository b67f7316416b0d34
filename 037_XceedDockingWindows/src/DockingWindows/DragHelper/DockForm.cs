/*
 * A borderless, manually positioned top-level form kept out of the taskbar, which adds only one
 * thing to the base painting: it fills its Region with a pattern brush. The brush is made once in
 * the constructor and released when the form is disposed.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Xceed.Utils.Win32;

namespace Xceed.DockingWindows.DragHelper
{
  internal class DockForm : Form
  {
    private Brush m_backgroundBrush = null;

    public DockForm()
    {
      // User painting with redraw on resize and double buffering means OnPaint redraws the whole
      // area after every size change, drawn off screen first.
      SetStyle( ControlStyles.UserPaint | ControlStyles.ResizeRedraw, true );
      SetStyle( ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true );

      this.MinimumSize = new Size( 1, 1 );
      this.StartPosition = FormStartPosition.Manual;
      this.ShowInTaskbar = false;
      this.FormBorderStyle = FormBorderStyle.None;
      this.TopLevel = true;

      m_backgroundBrush = CreateWindowMoveFrameBrush();
    }

    protected override void Dispose( bool disposing )
    {
      base.Dispose( disposing );

      if( disposing && m_backgroundBrush != null )
      {
        m_backgroundBrush.Dispose();
        m_backgroundBrush = null;
      }
    }

    protected override void OnPaint( PaintEventArgs e )
    {
      base.OnPaint( e );

      Graphics g = e.Graphics;
      // With no Region set, nothing beyond the base painting is drawn; when one is set, the fill
      // covers only its shape.
      if( this.Region != null )
      {
        g.FillRegion( m_backgroundBrush, this.Region );
      }
    }

    private static TextureBrush CreateWindowMoveFrameBrush()
    {
      // Builds an 8 by 8 one-bit bitmap from the eight given row values and wraps it in a
      // TextureBrush, which tiles it across whatever it fills.
      Bitmap patternBitmap = Bitmap.FromHbitmap( Gdi32.CreateBitmap( 8, 8, 1, 1, new Int16[] { 0x55, 0xAA, 0x55, 0xAA, 0x55, 0xAA, 0x55, 0xAA } ), IntPtr.Zero );
      TextureBrush patternBrush = null;

      patternBrush = new TextureBrush( patternBitmap );

      return patternBrush;
    }
  }
}
