/*
 * Radio button node built like CheckBoxNode but with its own static property keys. Grouped
 * defaults to true, so each contiguous run of grouped RadioButtonNode siblings acts as one
 * exclusive set: a click checks the node, and the Checked setter clears the others in that run. An
 * ungrouped node toggles on click instead. Changes raise CheckedChanged and repaint the node. The
 * glyph is drawn by the paint helper in the left strip before the base paints the content.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.ComponentModel;
using Xceed.SmartUI;

namespace Xceed.SmartUI.Controls.OptionList
{
  [Description( "Represents a SmartItem designed to be used as a radio button node for the SmartOptionList SmartControl." )]
  public class RadioButtonNode : ButtonBaseNode
  {
    #region Static Fields

    private static readonly object CheckedPropertyKey = new object();
    private static readonly object GroupedPropertyKey = new object();

    #endregion

    #region Constructors

    public RadioButtonNode()
      : base()
    {
    }

    public RadioButtonNode( string text )
      : base( text )
    {
    }

    public RadioButtonNode( int imageIndex )
      : base( imageIndex )
    {
    }

    public RadioButtonNode( string text, int imageIndex )
      : base( text, imageIndex )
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

    [Description( "Indicates whether the SmartItem is in a checked state." )]
    [Browsable( true )]
    [DefaultValue( false )]
    [Category( "Appearance" )]
    [Localizable( false )]
    [MergableProperty( true )]
    public bool Checked
    {
      get
      {
        return (bool)this.GetPropertyValue( RadioButtonNode.CheckedPropertyKey, false );
      }
      set
      {
        if( this.Checked != value )
        {
          this.SetPropertyValue( RadioButtonNode.CheckedPropertyKey, value );

          // Only checking a grouped node clears the run; setting false touches no other node.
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
    [Localizable( false )]
    [MergableProperty( true )]
    [DefaultValue( true )]
    [Category( "Behavior" )]
    [Description( "Indicates if the node is part of a group." )]
    public bool Grouped
    {
      get
      {
        // An unset value reads as true, matching the DefaultValue attribute, unlike CheckBoxNode.
        return (bool)this.GetPropertyValue( RadioButtonNode.GroupedPropertyKey, true );
      }
      set
      {
        if( value != this.Grouped )
        {
          this.SetPropertyValue( RadioButtonNode.GroupedPropertyKey, value );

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
        // Always reports Check, even for a checked ungrouped node that a click would toggle off.
        return "Check";
      }
    }

    [EditorBrowsable( EditorBrowsableState.Never )]
    protected override SmartItemAccessibleObject CreateAccessibilityInstance()
    {
      return new RadioButtonNodeAccessibleObject( this );
    }

    protected override void PaintForeground( SmartItemPaintEventArgs e )
    {
      // There is no flat-style branch; every UI style uses the helper's radio glyph.
      e.SmartPaint.DrawRadioButton( new Rectangle( 1, 0, this.CheckBoxWidth - 1, e.Bounds.Height ), this.Checked );

      base.PaintForeground( e );
    }

    protected override void OnClick( SmartItemClickEventArgs e )
    {
      // Clicks are ignored until the node has a parent control, and in design mode.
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
      if( items == null )
        return;

      RadioButtonNode check = null;

      // look for previous items
      for( int i = itemChecked.Index - 1; i >= 0; i-- )
      {
        check = items[ i ] as RadioButtonNode;
        if( ( check == null ) || ( check.Grouped == false ) )
          break;

        check.Checked = false;
      }

      // Same stopping rule going forward. For example, with [R1, R2, R3] all grouped, checking R2
      // clears R1 and then R3.
      for( int i = itemChecked.Index + 1; i < items.Count; i++ )
      {
        check = items[ i ] as RadioButtonNode;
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
