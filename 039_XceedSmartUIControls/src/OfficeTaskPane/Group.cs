/*
 * A header item for the Office task pane. It fills the layout width, draws its text in bold above
 * a bottom rule, and lays out its children with GroupLayout, indented 12 pixels and preferring
 * Task items. The image-related events and properties inherited from SmartItem are redeclared with
 * browsing and serialization attributes that hide them. Each one still forwards to the base
 * member. The group can be selected only in design mode.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Xceed.SmartUI.Controls.MenuBar;
using Xceed.SmartUI.UIStyle;

namespace Xceed.SmartUI.Controls.OfficeTaskPane
{
  [Description( "Represents a SmartItem designed to be used as a group for the SmartOfficeTaskPane SmartControl." )]
  public class Group : SmartItem
  {
    // Constructors
    public Group()
    {
      this.Initialize();
    }

    public Group( string text )
      : base( text )
    {
      this.Initialize();
    }

    public Group( int imageIndex )
      : base( imageIndex )
    {
      this.Initialize();
    }

    public Group( string text, int imageIndex )
      : base( text, imageIndex )
    {
      this.Initialize();
    }

    private void Initialize()
    {
      // A 12-pixel left margin indents child items under the header.
      this.Items.InnerMargins = new Margins( 12, 0, 0, 0 );
    }

    // Properties
    public override bool CanBeSelected
    {
      get
      {
        // Selectable only while SmartDesignMode is true, so at run time the group cannot take
        // selection.
        return this.SmartDesignMode;
      }
    }

    protected override bool DefaultFitWidthToLayout
    {
      get
      {
        return true;
      }
    }

    // Hide members from SmartItem
    [EditorBrowsable( EditorBrowsableState.Never )]
    [Browsable( false )]
    public new event EventHandler DisabledImageIndexChanged
    {
      // Accessors forward to the base event, so handlers added through Group still fire when
      // SmartItem raises it.
      add { base.DisabledImageIndexChanged += value; }
      remove { base.DisabledImageIndexChanged -= value; }
    }

    [EditorBrowsable( EditorBrowsableState.Never )]
    [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
    [Browsable( false )]
    public new int DisabledImageIndex
    {
      get
      {
        return base.DisabledImageIndex;
      }

      set
      {
        base.DisabledImageIndex = value;
      }
    }

    [EditorBrowsable( EditorBrowsableState.Never )]
    protected override void OnDisabledImageIndexChanged( EventArgs e )
    {
      base.OnDisabledImageIndexChanged( e );
    }

    [EditorBrowsable( EditorBrowsableState.Never )]
    [Browsable( false )]
    public new event EventHandler DownImageIndexChanged
    {
      add { base.DownImageIndexChanged += value; }
      remove { base.DownImageIndexChanged -= value; }
    }

    [Browsable( false )]
    [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
    [EditorBrowsable( EditorBrowsableState.Never )]
    public new int DownImageIndex
    {
      get
      {
        return base.DownImageIndex;
      }

      set
      {
        base.DownImageIndex = value;
      }
    }

    [EditorBrowsable( EditorBrowsableState.Never )]
    protected override void OnDownImageIndexChanged( EventArgs e )
    {
      base.OnDownImageIndexChanged( e );
    }

    [Browsable( false )]
    [EditorBrowsable( EditorBrowsableState.Never )]
    public new event EventHandler ImageChanged
    {
      add { base.ImageChanged += value; }
      remove { base.ImageChanged -= value; }
    }

    [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
    [EditorBrowsable( EditorBrowsableState.Never )]
    [Browsable( false )]
    public new Image Image
    {
      get
      {
        return base.Image;
      }

      set
      {
        base.Image = value;
      }
    }

    [EditorBrowsable( EditorBrowsableState.Never )]
    protected override void OnImageChanged( EventArgs e )
    {
      base.OnImageChanged( e );
    }

    [Browsable( false )]
    [EditorBrowsable( EditorBrowsableState.Never )]
    public new event EventHandler ImageIndexChanged
    {
      add { base.ImageIndexChanged += value; }
      remove { base.ImageIndexChanged -= value; }
    }

    [Browsable( false )]
    [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
    [EditorBrowsable( EditorBrowsableState.Never )]
    public new int ImageIndex
    {
      get
      {
        return base.ImageIndex;
      }

      set
      {
        base.ImageIndex = value;
      }
    }

    [EditorBrowsable( EditorBrowsableState.Never )]
    protected override void OnImageIndexChanged( EventArgs e )
    {
      base.OnImageIndexChanged( e );
    }

    [Browsable( false )]
    [EditorBrowsable( EditorBrowsableState.Never )]
    public new event EventHandler OverImageIndexChanged
    {
      add { base.OverImageIndexChanged += value; }
      remove { base.OverImageIndexChanged -= value; }
    }

    [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
    [EditorBrowsable( EditorBrowsableState.Never )]
    [Browsable( false )]
    public new int OverImageIndex
    {
      get
      {
        return base.OverImageIndex;
      }

      set
      {
        base.OverImageIndex = value;
      }
    }

    [EditorBrowsable( EditorBrowsableState.Never )]
    protected override void OnOverImageIndexChanged( EventArgs e )
    {
      base.OnOverImageIndexChanged( e );
    }

    // METHODS: overridables
    [EditorBrowsable( EditorBrowsableState.Never )]
    protected override SmartItemAccessibleObject CreateAccessibilityInstance()
    {
      return new GroupAccessibleObject( this );
    }

    protected override SmartLayout CreateDefaultLayout()
    {
      return new GroupLayout();
    }

    protected override Type[] PreferredSmartItemTypes
    {
      get
      {
        return new Type[] { typeof( Task ) };
      }
    }

    protected override Type[] ExcludedSmartItemTypes
    {
      get
      {
        // No item types are excluded here.
        return null;
      }
    }

    protected override Color DefaultForeColor
    {
      get
      {
        // Until the group is inside a SmartControl there is no theme to ask, so Color.Empty is
        // returned. After that, the parent's DarkShadow theme color is used.
        SmartControl parentSmartControl = this.ParentSmartControl;

        if( parentSmartControl == null )
          return Color.Empty;

        return SmartPaint.GetColorFromTheme( ThemeColor.DarkShadow, parentSmartControl );
      }
    }

    // METHODS:
    protected override void OnMouseEnter( EventArgs e )
    {
      // Repaints the group whenever the pointer enters or leaves it.
      this.Invalidate();
      base.OnMouseEnter( e );
    }

    protected override void OnMouseLeave( EventArgs e )
    {
      this.Invalidate();
      base.OnMouseLeave( e );
    }

    protected override void PaintForeground( SmartItemPaintEventArgs e )
    {
      // Text area inset 4 pixels on the left and right and 5 pixels from the top. Example: bounds
      // of 200 by 30 give (4, 5, 192, 25).
      Rectangle textRect = new Rectangle( 4, 5, e.Bounds.Width - 8, e.Bounds.Height - 5 );

      // Draw bottom horizontal line
      e.SmartPaint.DrawLine( e.SmartPaint.GetColorFromTheme( ThemeColor.LightShadow ), new Point( 6, e.Bounds.Bottom - 1 ), new Point( e.Bounds.Right - 7, e.Bounds.Bottom - 1 ) );

      // Draw Text
      Font boldFont = null;
      // The current font is kept so it can be restored after drawing in bold.
      Font oldFont = e.SmartPaint.Font;

      try
      {
        boldFont = new Font( e.SmartPaint.Font, e.SmartPaint.Font.Style | FontStyle.Bold );
        e.SmartPaint.Font = boldFont;

        e.SmartPaint.DrawString( this.Text, textRect, ContentAlignment.MiddleLeft );
      }
      catch( ArithmeticException )
      {
        // On ArithmeticException, the bold font and draw steps are tried once more. An exception
        // from this retry still passes through the finally block.
        boldFont = new Font( e.SmartPaint.Font, e.SmartPaint.Font.Style | FontStyle.Bold );
        e.SmartPaint.Font = boldFont;

        e.SmartPaint.DrawString( this.Text, textRect, ContentAlignment.MiddleLeft );
      }
      finally
      {
        // The font is restored, and the bold copy disposed, only if a bold font was created.
        if( boldFont != null )
        {
          e.SmartPaint.Font = oldFont;
          boldFont.Dispose();
        }
      }
    }

    protected override Size CalculateSize( Graphics graphics, Font font, StringFormat format )
    {
      Size idealSize = Size.Empty;

      using( Font boldFont = new Font( font, font.Style | FontStyle.Bold ) )
      {
        // Measures the bold text, adds 11 pixels of width capped at ContainerSize.Width, and adds
        // 6 pixels of height. Example: a measure of 80.3 by 15.2 rounds up to 81 by 16, giving a
        // width of min(container, 92) and a height of 22.
        idealSize = Size.Ceiling( graphics.MeasureString( this.Text, boldFont, 0, format ) );
        idealSize.Width = Math.Min( this.ContainerSize.Width, idealSize.Width + 11 );
        idealSize.Height = idealSize.Height + 6;
      }

      return idealSize;
    }
  }

  internal class GroupAccessibleObject : SmartItemAccessibleObject
  {
    public GroupAccessibleObject( Group owner )
      : base( owner )
    {
    }

    protected override AccessibleRole GetRoleCore()
    {
      return AccessibleRole.Grouping;
    }
  }
}
