using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Xceed.UI;

namespace Xceed.Grid.Controls
{
  /// <summary>
  /// A CheckBox control which can be themed.
  /// </summary>
  [ToolboxItem( false )]
  public class ThemedCheckBox : CheckBox
  {
    /// <summary>
    /// Double buffering avoids flicker, since each paint fully redraws the box over the base
    /// rendering.
    /// </summary>
    internal ThemedCheckBox()
    {
      this.SetStyle( ControlStyles.DoubleBuffer, true );
    }

    #region Protected Properties

    ///<summary>
    ///Gets the theme being used by the editor.
    ///</summary>
    internal Theme Theme
    {
      get
      {
        return this.AmbientTheme;
      }
    }

    #endregion

    #region Internal Properties

    /// <summary>
    /// Gets the Theme the control is using or inheriting
    /// </summary>
    internal Xceed.UI.Theme AmbientTheme
    {
      get
      {
        // Inside an EditorContainer the container's theme wins, so all editors in it look the
        // same.
        if( this.Parent != null && this.Parent is EditorContainer )
          return ( ( EditorContainer )this.Parent ).Theme;

        return this.DefaultTheme;
      }
    }

    /// <summary>
    /// Gets the default theme to be used with this editor if none is provided
    /// </summary>
    internal Xceed.UI.Theme DefaultTheme
    {
      get
      {
        return ThemeCache.System;
      }
    }

    #endregion //Internal Properties


    #region Overriden Methods

    /// <summary>
    /// Handles the Paint event
    /// </summary>
    /// <param name="e">Event arguments</param>
    protected override void OnPaint( PaintEventArgs e )
    {
      // The base paint draws text and focus; the themed box is then drawn over the system box.
      base.OnPaint( e );

      // Paint our check box
      this.PaintCheckBox( e.Graphics, false, this.Theme );
    }

    /// <summary>
    /// Helper method to paint the check box.
    /// </summary>
    /// <param name="graphics">Graphics of the control</param>
    /// <param name="paintBackColor">Whether the client area is first filled with the back color</param>
    /// <param name="theme">Theme</param>
    internal void PaintCheckBox( Graphics graphics, bool paintBackColor, Theme theme )
    {
      // Built as flags: a check value (Checked or Mixed) combined with at most one interaction
      // state (Disabled, Down or Hot).
      int state = 0;

      // do the initial state
      if( !this.Enabled )
      {
        switch( this.CheckState )
        {
          case CheckState.Checked:
            state = CheckBoxUIState.Checked | CheckBoxUIState.Disabled;
            break;
          case CheckState.Indeterminate:
            state = CheckBoxUIState.Mixed | CheckBoxUIState.Disabled;
            break;
          case CheckState.Unchecked:
          default:
            state = CheckBoxUIState.Disabled;
            break;
        }
      }
      else if( !this.ClientRectangle.Contains( this.PointToClient( Control.MousePosition ) ) )
      {
        // Outside the control with no press the state has no interaction flag; Unchecked stays 0.
        switch( this.CheckState )
        {
          case CheckState.Unchecked:
            break;
          case CheckState.Checked:
            state = CheckBoxUIState.Checked;
            break;
          case CheckState.Indeterminate:
            state = CheckBoxUIState.Mixed;
            break;
        }
      }
      else if( ( Control.MouseButtons == MouseButtons.Left ) && ( this.Capture == true ) )
      {
        switch( this.CheckState )
        {
          case CheckState.Checked:
            state = CheckBoxUIState.Checked | CheckBoxUIState.Down;
            break;
          case CheckState.Indeterminate:
            state = CheckBoxUIState.Mixed | CheckBoxUIState.Down;
            break;
          case CheckState.Unchecked:
          default:
            state = CheckBoxUIState.Down;
            break;
        }
      }
      else
      {
        switch( this.CheckState )
        {
          case CheckState.Checked:
            state = CheckBoxUIState.Checked | CheckBoxUIState.Hot;
            break;
          case CheckState.Indeterminate:
            state = CheckBoxUIState.Mixed | CheckBoxUIState.Hot;
            break;
          case CheckState.Unchecked:
          default:
            state = CheckBoxUIState.Hot;
            break;
        }
      }

      Rectangle checkBoxRectangle = Rectangle.Empty;
      FlatStyle flatStyle = this.FlatStyle;
      Color backColor = this.BackColor;
      Rectangle clientRectangle = this.ClientRectangle;

      if( paintBackColor )
      {
        // Draw the client area with the back color
        using( SolidBrush backColorBrush = new SolidBrush( backColor ) )
          graphics.FillRectangle( backColorBrush, clientRectangle );
      }

      // Modify the state according to FlatStyle
      switch( flatStyle )
      {
        case FlatStyle.Flat:
          state |= CheckBoxUIState.Flat;
          break;
        case FlatStyle.Popup:
          state |= CheckBoxUIState.Popup;
          break;
      }

      CheckBoxUIState testState = new CheckBoxUIState( state );

      // Get the image and text rectangle based upon
      // non-themed settings
      theme.CalculateCheckBoxRectangles( clientRectangle, testState, this.CheckAlign,
        ( this.RightToLeft == RightToLeft.Yes ), out checkBoxRectangle, out Rectangle textRectangle );

      // Paint the CheckBox with what we have given back
      theme.PaintCheckBox( graphics, checkBoxRectangle, testState,
        this.ForeColor, backColor, this.BackgroundImage,
        ContentAlignment.MiddleCenter, Xceed.UI.ImageStyle.Stretch, 1d );
    }

    #endregion
  }
}
