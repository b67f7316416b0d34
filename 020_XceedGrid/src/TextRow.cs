/*
 * Defines a row that draws one string across its display rectangle using the row's display style.
 * The string is kept in the inherited property store and falls back to DefaultText when unset.
 * Each change invalidates the row and raises TextChanged. Height is one font line plus 2 pixels of
 * padding, and painting draws the text inset by one pixel.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Xceed.Grid.Reporting;

namespace Xceed.Grid
{
  [DefaultProperty( "Text" )]
  public class TextRow : Row
  {
    [ApplyToDesigner( true )]
    [AmbientValue( null )]
    [Localizable( true )]
    [Description( "The text of the TextRow object." )]
    [Category( "Appearance" )]
    public string Text
    {
      get
      {
        object storedValue = this.GetPropertyValue( TextPropertyKey );
        if( storedValue != PropertyNotSetObject )
          return ( string )storedValue;

        return this.DefaultText;
      }
      set
      {
        // Null resets to DefaultText instead of being stored; assigning the string already stored
        // does nothing and raises no event.
        if( value == null )
        {
          this.ResetText();
          return;
        }

        if( this.IsPropertyDefined( TextPropertyKey ) && value.Equals( this.GetPropertyValue( TextPropertyKey ) ) )
          return;

        this.SetPropertyValue( TextPropertyKey, value );
        this.SmartInvalidate( false, true );
        this.OnTextChanged( EventArgs.Empty );
      }
    }
    /// <summary>
    /// Private key into the inherited property store; the event uses a separate key.
    /// </summary>
    private static readonly object TextPropertyKey  = new object();

    protected virtual string DefaultText
    {
      get
      {
        return string.Empty;
      }
    }

    public void ResetText()
    {
      if( this.IsPropertyDefined( TextPropertyKey ) )
      {
        this.RemovePropertyValue( TextPropertyKey );
        this.SmartInvalidate( false, true );
        this.OnTextChanged( EventArgs.Empty );      
      }
    }

    private bool ShouldSerializeText()
    {
      return this.IsPropertyDefined( TextPropertyKey );
    }

    [Description( "Raised when the value of the Text property is changed" )]
    [Category( "Property Changed" )]
    public event EventHandler TextChanged
    {
      add
      {
        this.AddHandler( TextChangedEventKey, value );
      }

      remove
      {
        this.RemoveHandler( TextChangedEventKey, value );
      }
    }
    private static readonly object TextChangedEventKey = new object();
    protected virtual void OnTextChanged( EventArgs e )
    {
      base.RaiseEvent( TextChangedEventKey, e );
    }

    public TextRow()
    {
    }

    public TextRow( string text )
    {
      // Rejects null here even though the Text setter would treat null as a reset.
      if( text == null )
        throw new ArgumentNullException( "text" );

      this.Text = text;
    }

    public TextRow( RowSelector rowSelector )
      : base( rowSelector )
    {
    }

    protected TextRow( TextRow template )
      : base( template )
    {
    }

    protected internal override Row CreateInstance()
    {
      return new TextRow( this );
    }

    /// <summary>
    /// Uses only the font height, so wrapping text does not enlarge the row: a 13.2-pixel font line
    /// gives 14 + 2 = 16.
    /// </summary>
    protected internal override int GetFittedDisplayHeight( AutoHeightMode mode, Graphics graphics, bool printing )
    {
      // Preferred height will be the fonts height . . . add 2 for some padding.
      if( mode == AutoHeightMode.None )
        throw new ArgumentException( "GetFittedHeight cannot be called with AutoHeightMode.None.", "mode" );

      float height = this.Font.GetHeight( graphics );
      return ( ( int )Math.Ceiling( height ) ) + 2;
    }

    protected internal override void PaintForeground( GridPaintEventArgs e )
    {
      // Intentionally omit base implementation.
      String text = this.Text;
      // An empty text draws nothing, so no brush or StringFormat is created.
      if( text.Length != 0 )
      {
        using( Brush textBrush = new SolidBrush( e.DisplayVisualStyle.ForeColor ) )
        {
          StatelessVisualGridElementStyle displayStyle = e.DisplayVisualStyle;

          using( StringFormat stringFormat = this.GetStringFormat(
            displayStyle.HorizontalAlignment,
            displayStyle.VerticalAlignment,
            displayStyle.WordWrap,
            displayStyle.ClipPartialLine,
            displayStyle.Trimming ) )
          {
            Rectangle textRect = e.DisplayRectangle;

            // One-pixel inset on each side, the same as SummaryRow uses for its text.
            textRect.Width -= 2;
            textRect.X += 1;
            textRect.Height -= 2;
            textRect.Y += 1;

            e.Graphics.DrawString( text, displayStyle.Font, textBrush, textRect, stringFormat );
          }
        }
      }
    }
  }
}
