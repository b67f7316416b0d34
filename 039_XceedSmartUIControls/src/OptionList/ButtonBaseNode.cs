/*
 * Base class for option-list nodes that draw a button glyph in a strip at their left edge. The
 * strip's width comes from CheckBoxWidth, the measured size is widened by that width, and the
 * node's own content is painted to the right of it. Derived nodes draw their glyph first and then
 * call PaintForeground here. Space and Return become keyboard clicks unless an earlier handler has
 * already marked the key handled.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Xceed.SmartUI;

namespace Xceed.SmartUI.Controls.OptionList
{
  [Description( "Represents any button type SmartItem and exposes properties and methods that allow their manipulations." )]
  public abstract class ButtonBaseNode : Node
  {
    #region Constructors

    protected ButtonBaseNode() : base()
    {
    }

    protected ButtonBaseNode( string text ) : base( text )
    {
    }

    protected ButtonBaseNode( int imageIndex ) : base( imageIndex )
    {
    }

    protected ButtonBaseNode( string text, int imageIndex ) : base( text, imageIndex )
    {
    }

    #endregion

    #region Protected methods

    protected override string DefaultAccessibleDefaultActionDescription
    {
      get
      {
        return ( this.Expanded ) ? "Collapse" : "Expand";
      }
    }

    [EditorBrowsable( EditorBrowsableState.Never )]
    protected override SmartItemAccessibleObject CreateAccessibilityInstance()
    {
      return new ButtonBaseNodeAccessibleObject( this );
    }

    protected override void OnKeyDown( KeyEventArgs e )
    {
      base.OnKeyDown( e );

      // Base key handling runs first; if it consumed the key, no click is raised.
      if( e.Handled )
        return;

      // Handles the Space and Return keys when the node has the focus.
      switch( e.KeyData )
      {
        case Keys.Space:
          this.DoClick( ClickSource.Keyboard );
          return;

        case Keys.Return:
          this.DoClick( ClickSource.Keyboard );
          return;
      }      
    }

    #endregion

    #region Internal properties

    internal int CheckBoxWidth
    {
      get
      {
        // The strip is at least 15 pixels wide. For example, a 16-pixel-wide image gives 20 and an
        // 8-pixel one gives 15.
        return Math.Max( 15, this.ImageSize.Width + 4 );
      }
    }

    #endregion

    #region Protected methods

    protected override void PaintForeground( SmartItemPaintEventArgs e )
    {
      // The content starts after the glyph strip, so the derived glyph and the text never overlap.
      this.PaintNode( e.SmartPaint, new Rectangle( this.CheckBoxWidth, 0, e.Bounds.Width - this.CheckBoxWidth, e.Bounds.Height ) );
    }

    protected override Size CalculateSize( Graphics graphics, Font font, StringFormat format )
    {
      Size s = base.CalculateSize( graphics, font, format );
      s.Width += this.CheckBoxWidth;

      return s;
    }

    #endregion
  }
}
