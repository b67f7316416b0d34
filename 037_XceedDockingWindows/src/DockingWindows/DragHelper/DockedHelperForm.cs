/*
 * A borderless, half-transparent top-level form used as a dock preview. SetDockBounds moves it and
 * clips its window region to the dock shape: a plain rectangle, or a rectangle with a tab hanging
 * below its lower-left edge. OnPaint fills the same shape, shrunk by the border width, in blue
 * over the silver background, which leaves a silver outline.
 */
using System.Windows.Forms;
using System.Drawing;

namespace Xceed.DockingWindows.DragHelper
{
  internal class DockedHelperForm : Form
  {
    public DockedHelperForm()
      : base()
    {
      InitializeComponent();
      
      // Double-buffered user painting with redraw on resize avoids flicker as the bounds change.
      SetStyle( ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true );

      this.MinimumSize = new Size( 1, 1 );
      this.StartPosition = FormStartPosition.Manual;
      this.ShowInTaskbar = false;
      this.FormBorderStyle = FormBorderStyle.None;
      this.Opacity = .5;
      this.BackColor = Color.Silver;
      this.TopLevel = true;
    }

    public void SetDockBounds( Rectangle bounds, bool isTabbedShaped )
    {
      m_bIsTabbedShaped = isTabbedShaped;

      this.Bounds = bounds;

      // The region is built from ClientRectangle, so it must come after Bounds is set.
      this.Region = this.GetRegion( this.ClientRectangle, 0 );
    }

    protected virtual Region GetRegion( Rectangle bounds, int inflate )
    {
      Region region = null;
      
      if( m_bIsTabbedShaped )
      {
        // With inflate 2 on a 200x100 client, the body becomes (2,2,196,74) and the tab becomes
        // (8,76,44,22).
        bounds.Inflate( -inflate, -inflate );
        bounds.Height -= c_tabHeight;
        region = new Region( bounds );

        bounds.Offset( c_tabLeftOffset, bounds.Height );
        bounds.Size = new Size( c_tabWidth - inflate * 2, c_tabHeight );
        region.Union( bounds );
      }
      else
      {
        bounds.Inflate( -inflate, -inflate );
        region = new Region( bounds );
      }
      
      return region;
    }
    
    protected override void OnPaint(PaintEventArgs e)
    {
      // Calling the base class OnPaint
      base.OnPaint(e);

      Graphics g = e.Graphics;
      
      // Shrinking by c_borderWidth keeps the outer two pixels silver as a border.
      using( Region region = this.GetRegion( this.ClientRectangle, c_borderWidth ) )
      {
        using( Brush interiorBrush = new SolidBrush( c_imteriorColor ) )
        {
          g.FillRegion( interiorBrush, region );
        }
      }
    }

    protected override void Dispose( bool disposing )
    {
      if( disposing )
      {
        if( components != null )
        {
          components.Dispose();
        }
      }

      base.Dispose( disposing );
    }

    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Text = "DockedHelperForm";
    }

    private static readonly Color c_imteriorColor = Color.FromArgb( 65, 112, 202 );

    private const int c_tabLeftOffset = 6;
    private const int c_tabWidth = 48;
    private const int c_tabHeight = 22;
    private const int c_borderWidth = 2;

    /// <summary>
    /// Until SetDockBounds runs, GetRegion uses the plain rectangle shape.
    /// </summary>
    private bool m_bIsTabbedShaped = false;

    private System.ComponentModel.IContainer components;
  }
}
