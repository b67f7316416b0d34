/*
 * A toolbar tool with a checked state. A click toggles it, or, when the tool is grouped, checks it
 * like a radio button among the adjacent grouped CheckTools in its containing collection. Checked
 * and Grouped are kept in the base class's keyed property store. Each raises its change event only
 * when its value actually changes. Checking a grouped tool walks outward from its index and
 * unchecks each neighbor, stopping at the first item that is not a grouped CheckTool.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Xceed.SmartUI.Controls.ToolBar {
  /// <summary>
  /// Represents a SmartItem designed to be used as a checkable tool for the SmartToolBar SmartControl.
  /// </summary>
  [Description( "Represents a SmartItem designed to be used as a checkable tool for the SmartToolBar SmartControl." )]
  public class CheckTool : Tool {
    /// <summary>
    /// These keys are compared only by reference in GetPropertyValue and SetPropertyValue. A
    /// property that was never set reads back as the supplied default, false.
    /// </summary>
    private static readonly object CheckedPropertyKey = new object();
    private static readonly object GroupedPropertyKey = new object();

    public CheckTool() {
    }

    public CheckTool( string text ) : base( text ) {
    }

    public CheckTool( int imageIndex ) : base( imageIndex ) {
    }

    public CheckTool( string text, int imageIndex ) : base( text, imageIndex ) {
    }


    #region Events

    #region CheckedChanged Event

    [Browsable( true )]
    [Category( "Property Changed" )]
    [Description( "Raised when the value of the Checked property is changed." )]
    public event EventHandler CheckedChanged;

    /// <summary>
    /// Handles the CheckedChanged event.
    /// </summary>
    protected virtual void OnCheckedChanged( EventArgs e )
    {
      if( this.CheckedChanged != null )
        this.CheckedChanged( this, e );
    }

    #endregion CheckedChanged Event

    #endregion Events

    #region Public Properties

    #region Checked Property

    /// <summary>
    /// Indicates whether the SmartItem is in a checked state.
    /// </summary>
    [Category( "Appearance" )]
    [DefaultValue( false )]
    [Localizable( false )]
    [Description( "Indicates whether the SmartItem is in a checked state." )]
    [Browsable( true )]
    [MergableProperty( true )]
    public bool Checked {
      get {
        return (bool)this.GetPropertyValue( CheckedPropertyKey, false );
      }
      set {
        // This equality check keeps group unchecking from going further: a neighbor that is
        // already unchecked does nothing and raises no event.
        if( this.Checked != value ) {
          this.SetPropertyValue( CheckedPropertyKey, value );

          // The new value is stored before the group is walked. CheckedChanged then fires only
          // after the neighbors are unchecked, so handlers see the group's final state. Unchecking
          // a grouped tool leaves the other tools alone.
          if( this.Grouped == true ) {
            if( value == true )
              this.UncheckGroup( this );
          }

          OnCheckedChanged( EventArgs.Empty );

          // Invalidate the inside paint manager draw so that it could be updated to draw the check state
          this.Invalidate();
        }
      }
    }

    #endregion Checked Property

    #region Grouped Property

    [Browsable( true )]
    [Category( "Property Changed" )]
    [Description( "Raised when the value of the Grouped property is changed." )]
    public event EventHandler GroupedChanged;

    protected virtual void OnGroupedChanged( EventArgs e )
    {
      if( this.GroupedChanged != null )
        this.GroupedChanged( this, e );
    }


    /// <summary>
    /// Indicated if the tool is part of a group
    /// </summary>
    [Category( "Behavior" )]
    [DefaultValue( false )]
    [Localizable( false )]
    [Description( "Indicated if the tool is part of a group" )]
    [Browsable( true )]
    [MergableProperty( true )]
    public bool Grouped {
      get {
        return (bool)this.GetPropertyValue( GroupedPropertyKey, false );
      }
      set {
        if( value != this.Grouped ) {
          // Changing Grouped neither checks nor unchecks other tools. Only a later Checked = true
          // on a grouped tool does that.
          this.SetPropertyValue( GroupedPropertyKey, value );
          OnGroupedChanged( EventArgs.Empty );
        }
      }
    }

    #endregion Grouped Property

    #endregion Public Properties

    #region Public methods
    [EditorBrowsable( EditorBrowsableState.Never )]
    protected override SmartItemAccessibleObject CreateAccessibilityInstance()
    {
      // Screen readers get a CheckToolAccessibleObject that wraps this tool, not the base tool's
      // object.
      return new CheckToolAccessibleObject( this );
    }

    /// <summary>
    /// Responds to the user clicking the item
    /// </summary>
    protected override void OnClick( SmartItemClickEventArgs e )
    {
      // A click never unchecks a grouped tool, so one tool in the group stays checked. Without a
      // parent control, or in design mode, the state is left as it is, but base.OnClick still
      // runs.
      if( this.ParentSmartControl != null && this.SmartDesignMode == false ) {
        if( this.Grouped == true )
          this.Checked = true;
        else
          this.Checked = !this.Checked;
      }

      base.OnClick( e );
    }

    #endregion Public Methods

    #region Private Methods

    private void UncheckGroup( SmartItem itemChecked )
    {
      SmartItemCollection collection = this.ContainingCollection;
      if( collection == null )
        return;

      // We're going backward first
      CheckTool toolChecked = null;
      // The walk uses itemChecked's index in this tool's collection. For example, with [Tool,
      // CheckTool g, this (index 2), CheckTool g, CheckTool]: backward, index 1 is unchecked and
      // index 0 stops the loop. Forward, index 3 is unchecked and index 4, which is not grouped,
      // ends the method.
      for( int i = itemChecked.Index - 1; i >= 0; i-- ) {
        toolChecked = collection[ i ] as CheckTool;
        if( toolChecked == null || toolChecked.Grouped == false )
          break;

        toolChecked.Checked = false;
      }

      // Then going forward
      for( int i = itemChecked.Index + 1; i < collection.Count; i++ ) {
        toolChecked = collection[ i ] as CheckTool;
        // Here break and return have the same effect, because the forward loop is the last step of
        // the method.
        if( toolChecked == null )
          break;

        if( toolChecked.Grouped == false )
          return;

        toolChecked.Checked = false;
      }
    }

    #endregion
  }
}
