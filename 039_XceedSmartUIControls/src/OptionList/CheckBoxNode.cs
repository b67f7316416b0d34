/*
 * Check box node whose Checked and Grouped values live in the base property store under private
 * static keys, and read as false when unset. A click at run time toggles Checked, but on a grouped
 * node it only sets it. Setting a grouped node to true clears the adjoining grouped CheckBoxNode
 * siblings in the same collection, so each such run behaves like a radio set. Each real change
 * raises CheckedChanged and repaints the node. The box is drawn by hand in the flat style and by
 * the paint helper otherwise, before the base paints the text.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.ComponentModel;
using Xceed.SmartUI;

namespace Xceed.SmartUI.Controls.OptionList
{
  [Description( "Represents a SmartItem designed to be used as a checkbox node for the SmartOptionList SmartControl." )]
  public class CheckBoxNode : ButtonBaseNode
  {
    #region Static Fields

    private static readonly object CheckedPropertyKey = new object();
    private static readonly object GroupedPropertyKey = new object();

    #endregion

    #region Constructors

    public CheckBoxNode() : base()
    {
    }

    public CheckBoxNode( string text ) : base( text )
    {
    }

    public CheckBoxNode( int imageIndex ) : base( imageIndex )
    {
    }

    public CheckBoxNode( string text, int imageIndex ) : base( text, imageIndex )
    {
    }

    #endregion

    #region Public Events

    [Description( "Raised when the value of the Checked property is changed." )]
    [Category( "Property Changed" )]
    [Browsable( true )]
    public event EventHandler CheckedChanged;

    protected virtual void OnCheckedChanged( EventArgs e )
    {
      if( this.CheckedChanged != null )
        this.CheckedChanged( this, e );
    }

    #endregion

    #region Public Properties

    [Browsable( true )]
    [MergableProperty( true )]
    [Localizable( false )]
    [Category( "Appearance" )]
    [DefaultValue( false )]
    [Description( "Indicates whether the SmartItem is in a checked state." )]
    public bool Checked
    {
      get
      {
        return (bool)this.GetPropertyValue( CheckBoxNode.CheckedPropertyKey, false );
      }
      set
      {
        // Assigning the current value does nothing: no event, no group pass and no repaint.
        if( this.Checked != value )
        {
          this.SetPropertyValue( CheckBoxNode.CheckedPropertyKey, value );

          // Only a grouped node turning true clears its neighbours. Unchecking one leaves the rest
          // alone, so a group can end up with none checked.
          if( this.Grouped == true )
          {
            if( value == true )
              this.UncheckGroup( this );
          }

          this.OnCheckedChanged( EventArgs.Empty );

          this.Invalidate();
        }
      }
    }

    [Description( "Raised when the value of the Grouped property is changed." )]
    [Category( "Property Changed" )]
    [Browsable( true )]
    public event EventHandler GroupedChanged;

    protected virtual void OnGroupedChanged( EventArgs e )
    {
      if( this.GroupedChanged != null )
        this.GroupedChanged( this, e );
    }

    [Browsable( true )]
    [MergableProperty( true )]
    [Description( "Indicates if the node is part of a group." )]
    [Localizable( false )]
    [Category( "Behavior" )]
    [DefaultValue( false )]
    public bool Grouped
    {
      get
      {
        return (bool)this.GetPropertyValue( CheckBoxNode.GroupedPropertyKey, false );
      }
      set
      {
        if( value != this.Grouped )
        {
          this.SetPropertyValue( CheckBoxNode.GroupedPropertyKey, value );

          this.OnGroupedChanged( EventArgs.Empty );
        }
      }
    }

    #endregion

    #region Protected methods

    protected override string DefaultAccessibleDefaultActionDescription
    {
      get
      {
        return ( this.Checked ) ? "Uncheck" : "Check";
      }
    }

    [EditorBrowsable( EditorBrowsableState.Never )]
    protected override SmartItemAccessibleObject CreateAccessibilityInstance()
    {
      return new CheckBoxNodeAccessibleObject( this );
    }

    protected override void PaintForeground( SmartItemPaintEventArgs e )
    {
      if( e.SmartPaint.UIStyle == Xceed.SmartUI.UIStyle.UIStyle.FlatControl )
      {
        // The box is a fixed 13-pixel cell, centred vertically. For a 21-pixel-high item, the
        // 11x11 outline starts at y = 2 + (21 - 13) / 2 = 6.
        int height = 13;

        e.SmartPaint.DrawRectangle( SystemColors.ControlText, new Rectangle( 2, 2 + ( e.Bounds.Height - height ) / 2, height - 2, height - 2 ) );

        if( this.Checked )
        {
          // The check mark is an embedded resource found relative to the SmartItem type and
          // recoloured to the control text colour. Both bitmaps are disposed after drawing.
          using( Bitmap bitmap = new Bitmap( typeof( SmartItem ), "CheckMark.ico" ) )
          using( Bitmap mask = e.SmartPaint.CreateBitmapMask( SystemColors.ControlText, bitmap ) )
          {
            e.SmartPaint.DrawBitmap( mask, 1 + ( height - 7 ) / 2, e.Bounds.Height / 2 - 3 );
          }
        }
      }
      else
      {
        e.SmartPaint.DrawCheckBox( new Rectangle( 1, 0, this.CheckBoxWidth - 1, e.Bounds.Height ), this.Checked ? CheckState.Checked : CheckState.Unchecked );
      }

      base.PaintForeground( e );
    }

    protected override void OnClick( SmartItemClickEventArgs e )
    {
      // Clicks change state only once the node belongs to a control and outside design mode.
      // Clicking a checked grouped node keeps it checked.
      if( ( this.ParentSmartControl != null ) && ( this.SmartDesignMode == false ) )
      {
        if( this.Grouped == true )
        {
          this.Checked = true;
        }
        else
        {
          this.Checked = !this.Checked;
        }
      }

      base.OnClick( e );
    }

    #endregion

    #region Private methods

    private void UncheckGroup( SmartItem itemChecked )
    {
      SmartItemCollection items = this.ContainingCollection;
      // A node outside any collection has no group to clear.
      if( items == null )
        return;

      CheckBoxNode check = null;

      // look for previous items
      for( int i = itemChecked.Index - 1; i >= 0; i-- )
      {
        check = items[ i ] as CheckBoxNode;
        if( ( check == null ) || ( check.Grouped == false ) )
          break;

        check.Checked = false;
      }

      // Forward walk with the same stopping rule; break and return both end the method here.
      for( int i = itemChecked.Index + 1; i < items.Count; i++ )
      {
        check = items[ i ] as CheckBoxNode;
        if( check == null )
          break;

        if( check.Grouped == false )
          return;

        check.Checked = false;
      }
    }

    #endregion
  }
}
