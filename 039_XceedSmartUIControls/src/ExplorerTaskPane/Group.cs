using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Design;
using System.ComponentModel;
using Xceed.SmartUI;
using Xceed.SmartUI.UIStyle;

namespace Xceed.SmartUI.Controls.ExplorerTaskPane
{
  /// <summary>
  /// Represents a SmartItem designed to be used as a group for the SmartExplorerTaskPane SmartControl.
  /// </summary>
  [Description( "Represents a SmartItem designed to be used as a group for the SmartExplorerTaskPane SmartControl." )]
  public class Group : SmartItem, IExpandable
  {
    #region Member Variables

    /// <summary>
    /// Default gap in pixels between the tasks of a group; also the fallback spacing used by
    /// GroupLayout when the layout's parent item is not a Group.
    /// </summary>
    internal const int DefaultItemSpacing = 2;

    #endregion

    #region Constructors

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

    #endregion

    /// <summary>
    /// A group header always stretches to the full width of its containing layout instead of
    /// keeping its ideal width.
    /// </summary>
    protected override bool DefaultFitWidthToLayout
    {
      get
      {
        return true;
      }
    }

    #region ItemSpacing Property

    static private readonly object ItemSpacingPropertyKey = new object();

    /// <summary>
    /// Raised when the value of the ItemSpacing property is changed.
    /// </summary>
    [Browsable( true )]
    [Category( "Property Changed" )]
    [Description( "Raised when the value of the ItemSpacing property is changed." )]
    public event EventHandler ItemSpacingChanged;

    /// <summary>
    /// The spacing between the items in a group.
    /// </summary>
    [Category( "Layout" )]
    [MergableProperty( true )]
    [Browsable( true )]
    [Description( "The spacing between the items in a group." )]
    [DefaultValue( DefaultItemSpacing )]
    [Localizable( false )]
    public int ItemSpacing
    {
      get
      {
        // Only values differing from the default are stored; an unset key reads back as
        // DefaultItemSpacing.
        return ( int )this.GetPropertyValue( ItemSpacingPropertyKey, DefaultItemSpacing );
      }
      set
      {
        if( this.ItemSpacing != value )
        {
          this.SetPropertyValue( ItemSpacingPropertyKey, value );
          this.OnItemSpacingChanged( EventArgs.Empty );

          // The layout is refreshed after the event is raised, so handlers see the new value
          // before the items are repositioned.
          if( this.Items.Layout != null )
            this.Items.Layout.Refresh();

        }
      }
    }

    /// <summary>
    /// Raises the ItemSpacingChanged event.
    /// </summary>
    /// <param name="e">The arguments of the event.</param>
    protected virtual void OnItemSpacingChanged( EventArgs e )
    {
      if( ItemSpacingChanged != null )
        ItemSpacingChanged( this, e );
    }

    #endregion //eof ItemSpacing

    #region SpecialGroup Property

    static private readonly object SpecialGroupPropertyKey = new object();

    /// <summary>
    /// Raised when the value of the SpecialGroup property is changed.
    /// </summary>
    [Description( "Raised when the value of the SpecialGroup property is changed." )]
    [Browsable( true )]
    [Category( "Property Changed" )]
    public event EventHandler SpecialGroupChanged;

    /// <summary>
    /// Indicates if the group is a special group.
    /// </summary>
    [Description( "Indicates if the group is a special group." )]
    [MergableProperty( true )]
    [Localizable( false )]
    [Browsable( true )]
    [Category( "Appearance" )]
    [DefaultValue( false )]
    public bool SpecialGroup
    {
      get
      {
        return ( bool )this.GetPropertyValue( SpecialGroupPropertyKey, false );
      }
      set
      {
        if( this.SpecialGroup != value )
        {
          this.SetPropertyValue( SpecialGroupPropertyKey, value );
          this.OnSpecialGroupChanged( EventArgs.Empty );
          // The special flag changes the header and background colors of the whole group, so child
          // items are repainted too.
          this.Invalidate( true );
        }
      }
    }

    protected virtual void OnSpecialGroupChanged( EventArgs e )
    {
      if( this.SpecialGroupChanged != null )
        this.SpecialGroupChanged( this, e );
    }

    #endregion //eof Special

    #region Expanded Property

    static private readonly object ExpandedPropertyKey = new object();

    /// <summary>
    /// Raised when the value of the Expanded property is changed.
    /// </summary>
    [Description( "Raised when the value of the Expanded property is changed." )]
    [Browsable( true )]
    [Category( "Property Changed" )]
    public event System.EventHandler ExpandedChanged;
    protected virtual void OnExpandedChanged( EventArgs e )
    {
      if( this.ExpandedChanged != null )
        this.ExpandedChanged( this, e );
    }

    /// <summary>
    /// Indicates if the group is expanded.
    /// </summary>
    [Description( "Indicates if the group is expanded." )]
    [Localizable( false )]
    [DefaultValue( true )]
    [Browsable( true )]
    [Category( "Appearance" )]
    [MergableProperty( true )]
    public bool Expanded
    {
      get
      {
        return ( bool )this.GetPropertyValue( ExpandedPropertyKey, true );
      }
      set
      {
        if( this.Expanded != value )
        {
          // The value is stored before the layout refresh, because the containing layout reads
          // Expanded to decide whether the tasks take space.
          this.SetPropertyValue( ExpandedPropertyKey, value );

          // A group not yet added to a collection has no layout to refresh; the value is still
          // stored and painted.
          if( this.ContainingCollection != null )
            this.ContainingCollection.Layout.Refresh();

          this.OnExpandedChanged( EventArgs.Empty );
          this.Invalidate();
        }
      }
    }

    /// <summary>
    /// The action text reported to assistive tools is the opposite of the current state, matching
    /// what a click will do.
    /// </summary>
    protected override string DefaultAccessibleDefaultActionDescription
    {
      get
      {
        if( this.Expanded )
          return "Collapse";

        return "Expand";
      }
    }

    [EditorBrowsable( EditorBrowsableState.Never )]
    protected override SmartItemAccessibleObject CreateAccessibilityInstance()
    {
      return new GroupAccessibleObject( this );
    }

    /// <summary>
    /// Expanding first makes sure a task inside a collapsed group is laid out before the base call
    /// scrolls to it.
    /// </summary>
    protected override void MakeVisible()
    {
      this.Expanded = true;
      base.MakeVisible();
    }

    #endregion //eof Expanded

    protected override Cursor DefaultCursor
    {
      get
      {
        return Cursors.Hand;
      }
    }

    #region Initialization Code

    private void Initialize()
    {
      // Padding around the tasks in order left, right, top, bottom as Margins takes them; the left
      // value of 11 matches the text offset used in PaintForeground when there is no image.
      this.Items.InnerMargins = new Margins( 11, 11, 10, 9 );
    }

    #endregion //eof Initialization Code

    #region DefaultLayout Implementation


    /// <summary>
    /// Overrides the method CreateDefaultLayout.
    /// </summary>
    /// <return>Returns the default layout.</return>
    protected override SmartLayout CreateDefaultLayout()
    {
      return new GroupLayout();
    }

    #endregion //DefaultLayout Implementation

    #region PreferredChildrenTypes

    /// <summary>
    /// Overrides the property PreferredSmartItemTypes.
    /// </summary>
    /// <return>Returns the preferred item types.</return>
    protected override Type[] PreferredSmartItemTypes
    {
      get
      {
        return new Type[] { typeof( Task ) };
      }
    }

    /// <summary>
    /// Overrides the property ExcludedSmartItemTypes.
    /// </summary>
    /// <return>Returns null, as no types are excluded.</return>
    protected override Type[] ExcludedSmartItemTypes
    {
      get
      {
        return null;
      }
    }

    #endregion

    #region TabStops

    /// <summary>
    /// Overrides the method AllowTabStop.
    /// </summary>
    /// <return>Returns if the item can be a tab stop.</return>
    /// <param name="selectedSmartItem">The selected item.</param>
    /// <param name="forward">The direction for the tab stop.</param>
    protected override bool AllowTabStop( SmartItem selectedSmartItem, bool forward )
    {
      // Groups always take part in tab navigation, whatever the selected item or direction.
      return true;
    }

    #endregion //TabStops

    #region Input ( Mouse & Keyboard ) Event Handlers

    /// <summary>
    /// Overrides the method OnMouseEnter.
    /// </summary>
    /// <param name="e">The arguments of the event.</param>
    protected override void OnMouseEnter( EventArgs e )
    {
      this.Invalidate();
      base.OnMouseEnter( e );
    }

    /// <summary>
    /// Overrides the method OnMouseLeave.
    /// </summary>
    /// <param name="e">The arguments of the event.</param>
    protected override void OnMouseLeave( EventArgs e )
    {
      this.Invalidate();
      base.OnMouseLeave( e );
    }


    /// <summary>
    /// Overrides the method OnMouseDown.
    /// </summary>
    /// <param name="e">The arguments of the event.</param>
    protected override void OnMouseDown( MouseEventArgs e )
    {
      this.Invalidate();
      base.OnMouseDown( e );
    }

    /// <summary>
    /// Overrides the method OnMouseUp.
    /// </summary>
    /// <param name="e">The arguments of the event.</param>
    protected override void OnMouseUp( MouseEventArgs e )
    {
      this.Invalidate();
      base.OnMouseUp( e );
    }

    /// <summary>
    /// Overrides the method OnKeyDown.
    /// </summary>
    /// <param name="e">The arguments of the event.</param>
    protected override void OnKeyDown( KeyEventArgs e )
    {
      // The base handler runs first so a handler that sets Handled suppresses the default keys
      // below.
      base.OnKeyDown( e );

      if( e.Handled )
        return;

      // KeyData includes modifiers, so Shift+Space or Ctrl+Up fall through unhandled.
      switch( e.KeyData )
      {
        case Keys.Space:
          this.DoClick( ClickSource.Keyboard );
          break;

        case Keys.Return:
          this.DoClick( ClickSource.Keyboard );
          break;

        case Keys.Up:
          this.ParentSmartControl.SelectPreviousItem();
          break;

        case Keys.Down:
          this.ParentSmartControl.SelectNextItem();
          break;
      }
    }

    #endregion //Input ( Mouse & Keyboard ) Event Handlers

    #region Event Handlers

    /// <summary>
    /// Overrides the method OnClick.
    /// </summary>
    /// <param name="e">The arguments of the event.</param>
    protected override void OnClick( SmartItemClickEventArgs e )
    {
      base.OnClick( e );

      // At design time a click only selects the group, so designers can pick it without toggling
      // it.
      if( !this.DesignMode )
        this.Expanded = !this.Expanded;
    }

    #endregion //Event Handlers

    #region HitTest Implementation

    public override SmartItemSection HitTest( Point point )
    {
      //The design-time version of the SmartItem does not have collapse/expand button, therefore it needs to expand when any part of the item is clicked on in the environment 
      if( !this.DesignMode )
      {
        // Only the bottom 24 pixels of a tall header, where the caption bar is drawn, react to the
        // mouse; the image area above returns None. An ideal height of 40 makes points with Y
        // below 16 inert.
        if( this.IdealSize.Height > 24 )
        {
          if( point.Y < this.IdealSize.Height - 24 )
            return SmartItemSection.None;
        }
      }

      return SmartItemSection.Content;
    }

    #endregion //HitTest Implementation

    #region Drawing Code

    /// <summary>
    /// Overrides the method PaintForeground.
    /// </summary>
    /// <param name="e">The arguments of the event.</param>
    protected override void PaintForeground( SmartItemPaintEventArgs e )
    {
      Rectangle bounds = e.Bounds;
      if( this.HasImage )
      {
        // With a tall image, the caption bar is confined to the bottom 24 pixels, matching
        // HitTest.
        if( e.Bounds.Height > 24 )
          bounds = new Rectangle( 0, e.Bounds.Height - 24, e.Bounds.Width, 24 );
      }

      e.SmartPaint.StringFormat.Trimming = StringTrimming.EllipsisCharacter;

      // The glyph area sits at the right edge: for a 200-pixel-wide bar it starts at X 174 and is
      // 26 wide.
      Rectangle spinner = new Rectangle( bounds.Width - 24 - 2, bounds.Top + 3, 26, bounds.Height - 3 );
      if( this.SpecialGroup )
      {
        if( this.HasMouseOver )
          e.SmartPaint.ForeColor = e.SmartPaint.GetColorFromTheme( ThemeColor.SpecialGlyphForeColor );
        else
          e.SmartPaint.ForeColor = e.SmartPaint.GetColorFromTheme( ThemeColor.SpecialItemForeColor );
      }
      else
      {
        if( this.HasMouseOver )
          e.SmartPaint.ForeColor = e.SmartPaint.GetColorFromTheme( ThemeColor.GlyphForeColor );
        else
          e.SmartPaint.ForeColor = e.SmartPaint.GetColorFromTheme( ThemeColor.ItemInactiveForeColor );
      }

      // Paint a WindowsXP style spinner
      if( e.SmartPaint.UIStyle == UIStyle.UIStyle.Office2003 || e.SmartPaint.UIStyle == UIStyle.UIStyle.Office2007 )
      {
        ThemePart glyph = ThemePart.Base;
        if( this.SpecialGroup )
        {
          e.SmartPaint.DrawThemePart( ThemePart.GroupSpecialWindowsXP, bounds );

          if( this.HasMouseOver )
          {
            if( this.Expanded )
              glyph = ThemePart.GroupSpecialGlyphCollapseWindowsXPHot;
            else
              glyph = ThemePart.GroupSpecialGlyphExpandWindowsXPHot;
          }
          else
          {
            if( this.Expanded )
              glyph = ThemePart.GroupSpecialGlyphCollapseWindowsXP;
            else
              glyph = ThemePart.GroupSpecialGlyphExpandWindowsXP;
          }
        }
        else
        {
          e.SmartPaint.DrawThemePart( ThemePart.GroupWindowsXP, bounds );
          if( this.HasMouseOver )
          {
            if( this.Expanded )
              glyph = ThemePart.GroupGlyphCollapseWindowsXPHot;
            else
              glyph = ThemePart.GroupGlyphExpandWindowsXPHot;
          }
          else
          {
            if( this.Expanded )
              glyph = ThemePart.GroupGlyphCollapseWindowsXP;
            else
              glyph = ThemePart.GroupGlyphExpandWindowsXP;
          }
        }
        e.SmartPaint.DrawThemePart( glyph, spinner );
      }
      else
      {
        // The name picks an embedded bitmap resource next to the Group type, such as
        // "Collapse.png" or "SpecialExpand.png".
        String action = "Expand";

        if( this.Expanded )
          action = "Collapse";

        if( this.SpecialGroup )
        {
          e.SmartPaint.FillRectangle( SystemColors.Highlight, bounds );
          action = "Special" + action;
        }
        else
        {
          e.SmartPaint.FillRectangle( SystemColors.Control, bounds );
        }

        // The classic style uses a 17 by 16 button shifted by one pixel, smaller than the themed
        // glyph area.
        spinner.Offset( 1, 1 );
        spinner.Size = new Size( 17, 16 );

        Bitmap button = new Bitmap( typeof( Group ), action + ".png" );
        try
        {
          if( button != null )
            e.SmartPaint.DrawBitmap( button, spinner.Left + 1, spinner.Top + 1 );
        }
        finally
        {
          if( button != null )
            button.Dispose();
        }

        if( this.HasMouseOver )
          e.SmartPaint.DrawBorder( Color.White, Color.Gray, spinner );
      }

      if( e.SmartPaint.ShowFocusCues )
      {
        e.SmartPaint.DrawDottedRectangle( Color.Transparent, SystemColors.ControlText, new Rectangle( bounds.Left + 2, bounds.Top + 2, bounds.Width - 4, bounds.Height - 2 ) );
      }

      Rectangle textRC = bounds;
      if( this.HasImage )
      {
        e.SmartPaint.DrawImage( e.Bounds, ContentAlignment.BottomLeft );
        // Text starts right after the image, which is drawn at the bottom left of the full bounds.
        textRC.X = this.ImageSize.Width;
      }
      else
      {
        // If there is no associated image
        textRC.X = 11;
      }

      textRC.Y += 2;
      // Text width is measured from the item's right edge, leaving 24 pixels for the glyph.
      textRC.Width = e.Bounds.Right - textRC.Left - 24;

      Font boldFont = null;
      Font oldFont = e.SmartPaint.Font;
      try
      {
        boldFont = new Font( e.SmartPaint.Font, e.SmartPaint.Font.Style | FontStyle.Bold );
        e.SmartPaint.Font = boldFont;

        e.SmartPaint.DrawString( this.Text, textRC, ContentAlignment.MiddleLeft );
      }
      catch( ArithmeticException )
      {
        // On ArithmeticException the bold font and drawing are retried once; a second failure
        // propagates, and the finally block still restores the font.
        boldFont = new Font( e.SmartPaint.Font, e.SmartPaint.Font.Style | FontStyle.Bold );
        e.SmartPaint.Font = boldFont;

        e.SmartPaint.DrawString( this.Text, textRC, ContentAlignment.MiddleLeft );
      }
      finally
      {
        // The original font is restored only if a bold font was created, so it is never left
        // pointing at the disposed font.
        if( boldFont != null )
        {
          e.SmartPaint.Font = oldFont;
          boldFont.Dispose();
        }
      }
    }

    /// <summary>
    /// Overrides the method PaintItemsBackground.
    /// </summary>
    /// <param name="e">The arguments of the event.</param>
    protected override void PaintItemsBackground( SmartPaintEventArgs e )
    {
      if( e.SmartPaint.UIStyle == UIStyle.UIStyle.Office2003 || e.SmartPaint.UIStyle == UIStyle.UIStyle.Office2007 )
      {
        if( this.SpecialGroup )
          e.SmartPaint.DrawThemePart( ThemePart.GroupBackgroundSpecialWindowsXP, e.Bounds );
        else
          e.SmartPaint.DrawThemePart( ThemePart.GroupBackgroundWindowsXP, e.Bounds );
      }
      else
      {
        Color borderColor = SystemColors.Control;
        if( this.SpecialGroup )
          borderColor = SystemColors.Highlight;

        // Classic style draws left, right and bottom borders only, with the top left open beneath
        // the caption bar.
        e.SmartPaint.DrawLine( borderColor, e.Bounds.Location, new Point( e.Bounds.Left, e.Bounds.Bottom - 2 ) );
        e.SmartPaint.DrawLine( borderColor, new Point( e.Bounds.Right - 1, e.Bounds.Top ), new Point( e.Bounds.Right - 1, e.Bounds.Bottom - 2 ) );
        e.SmartPaint.DrawLine( borderColor, new Point( e.Bounds.Left, e.Bounds.Bottom - 1 ), new Point( e.Bounds.Right - 1, e.Bounds.Bottom - 1 ) );

        e.SmartPaint.FillRectangle( this.Items.BackColor, new Rectangle( e.Bounds.Left + 1, e.Bounds.Top, e.Bounds.Width - 2, e.Bounds.Height - 1 ) );
      }

      base.PaintItemsBackground( e );
    }

    #endregion //Drawing Code

    #region Size Calculation

    /// <summary>
    /// Overrides the method CalculateSize.
    /// </summary>
    /// <param name="graphics">A reference to the Graphics object.</param>
    /// <param name="font">The default font.</param>
    /// <param name="format">The format of the StringFormat object.</param>
    protected override Size CalculateSize( Graphics graphics, Font font, StringFormat format )
    {
      Size stringSize = Size.Ceiling( graphics.MeasureString( this.Text, font, 0, format ) );
      // The caption bar is always 24 high; 40 pixels are added for the left text offset and the
      // glyph area.
      Size size = new Size( stringSize.Width + 40, 24 );

      if( this.HasImage )
      {
        // An image replaces the default 11-pixel left offset, so only its excess width is added; a
        // taller image raises the height.
        size.Width += ( this.ImageSize.Width - 11 );
        size.Height = Math.Max( this.ImageSize.Height, size.Height );
      }

      return size;
    }

    #endregion //Size Calculation
  }
}
